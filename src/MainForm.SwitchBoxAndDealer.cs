using System;
using System.Windows.Forms;

using _SectClassAux;
using _SectConfMain;
using _SwicherRs232Com;

public sealed partial class MainForm : System.Windows.Forms.Form 
{
    //Eventos En SwicherRS232
    private void HandleMasterStatus(object sender, System.EventArgs e)
    {
        //Tengo que hacer el master que esta elejido como tal
        if (_SwicherRs232Com.SwicherRs232Com.Status.Master == true)
        {
            //Si ya tenia el master no hago ninguna operacion 
            if (GlobalState.IsStarted == false)
            {
                // A started state keeps the switch box's master signal from requesting a
                // play.
                GlobalState.PlayRequested = true;
            }
        }
        else
        {//Si quiero que se termine el máster sin terminar la aplicación por ejemplo para conectarme a otro dispositivo no ser master
            //para no tener problemas con el lan del otro disp 
            if (GlobalState.IsStarted == true)
            {
                // Sections are stopped and saved only when the state is started as the master
                // turns off.
                StopAndSaveSections();
            }
        }
    }


    /// <summary>
    /// The switch box changes the mode only while sections are in simple auto or simple manual; any
    /// other mode ignores it.
    /// </summary>
    private void HandleSectionsModeChanged(object sender, System.EventArgs e)
    {
        //Comprobar que el controlCorte Esta en un Mode que se puede cambiar el Mode 
        if ((backInfoSync.SectionsModeWork1 ==SectionsModeWork.AutoSimple)||(backInfoSync.SectionsModeWork1 ==SectionsModeWork.ManualSimple))
        {
            //Depende de la info Ponemos
            if (_SwicherRs232Com.SwicherRs232Com.Status.ModeSect == true)
            {
                // Control, stored settings and job processing are set together so the three never
                // disagree on auto or manual.
                sectionsControl.UModeWork=SectionsModeWork.AutoSimple;
                backInfoSync.SectionsModeWork1=SectionsModeWork.AutoSimple;
                _MapJob.MapJob.ProcessSects.ModeAuto=true ;
            }
            else
            {
                sectionsControl.UModeWork=SectionsModeWork.ManualSimple ;
                backInfoSync.SectionsModeWork1=SectionsModeWork.ManualSimple;
                _MapJob.MapJob.ProcessSects.ModeAuto=false ;
            }
            UpdateModeImages();
        }

    }
   

    private void CopyPlasMinusStatus(object sender, System.EventArgs e)
    {
        GlobalState.IsRegulatorUp=_SwicherRs232Com.SwicherRs232Com.Status.Plas;
        GlobalState.IsRegulatorDown=_SwicherRs232Com.SwicherRs232Com.Status.Minus;
    }

    private void SyncSectionsManualState(object sender, System.EventArgs e)
    {
        for (int i1=0;i1<sectionsControl.ListSections.Count;i1++)
        {
            // Section i1 takes bit i1 of the switch box's section word, so only as many bits as
            // there are sections are read.
            sectionsControl.ListSections[i1].UStateSimpleManual=_FuncionesRS232.CFuncionesRS232.IsBitSet(SwicherRs232Com.Status.Sections,i1);
        }

    }


    private void ShowGuideTypeKeys(object sender, System.EventArgs e)
    {
        lineGuideKey.Visible=true;
        curveGuideKey.Visible=true;
            

    }

    private void SelectCurveGuide(object sender, System.EventArgs e)
    {
        lineGuideKey.Visible=false;
        curveGuideKey.Visible=false;
        guideRecordKey.ImageBack0=ImageResources.ImageToControlSectionReverseAuto1;
        _BackInfoSect.BackInfoSect.TypeOfGuie=TypesPoint.TypeCuves.CURVE_AB;
    }

    private void SelectLineGuide(object sender, System.EventArgs e)
    {
        lineGuideKey.Visible=false;
        curveGuideKey.Visible=false;
        guideRecordKey.ImageBack0=ImageResources.ImageToControlSectionAuto1 ;
        _BackInfoSect.BackInfoSect.TypeOfGuie=TypesPoint.TypeCuves.Line ;
    }

    private void OpenClientConfig(object sender, System.EventArgs e)
    {
        try
        {
            if (GlobalState.IsStarted == false)
            {  

                //Salvamos en un auxiliar el estado del trabjo si esta anadiendo puntos para no cancelar 
                bool workWasOpen = GlobalState.IsWorkOpen ;

                SetPortsEnabled(false);
                ResetApplicationState();
                    
                antennaType=_BackInfoSect.BackInfoSect .TypeAntena ;

                Reventa clientForm=new Reventa (TextLookup.Get( 283611035),GlobalState.IsReversed ,GlobalState.IsSilent ,GlobalState.IsFirmwareNew );
                clientForm.ShowDialog();
                // A failed sync leaves SyncRequested as it was; it is never cleared here.
                if (clientForm.ResuSyncro==true )
                {
                    GlobalState.SyncRequested =true ;
                }
                // The dialog's results are read before Close.
                bool aux6=clientForm.ResuCreateLicense ;
                GlobalState.VersionRequested =clientForm.ResuGetVersion ;
                clientForm.Close();
                clientForm.Dispose();
                if (aux6==true)
                {
                    _LicenseMaxDll.LicenseMax frm1 = new _LicenseMaxDll.LicenseMax(_BackInfoSect.BackInfoSect.Idioma) ;
                    frm1.ShowDialog();
                    frm1.Close();

                    //Coger la info del GPS registrado si haya añadido
                    if (idProvider.CheckIDValided (_BackInfoSect.BackInfoSect.DSK ))
                    {
                        // Without a valid DSK id, IsReversed and IsSilent keep their previous
                        // values.
                        GlobalState.IsReversed =CheckKeySecondary ();
                    }
                    if (idProvider.CheckIDValided (_BackInfoSect.BackInfoSect.DSK ))
                    {
                        GlobalState.IsSilent =CheckKeyTertiary ();
                    }
                }

                // Settings are read again from the registry so the section count below reflects
                // what the dialogs stored.
                _BackInfoSect.BackInfoSect.GetInfoFromRegistry();
                //Me recupero la información no traspasable
                backInfoSync.GetInfoFromRegistry();
                // The count is cast to Byte, so a value above 255 wraps, for example 256 becomes
                // 0.
                backInfoSync.cCountSections=(Byte) _BackInfoSect.BackInfoSect.SectionsCount;

                //Miramos si necesitamos Crear Secciones nuevas en la aplicacion
                //De igual forma Miro el tema de que harain cuando haya cambios en el numero de secciones 

                UpdateSectionsVisibility ();
                ApplyConfiguration ();
                

                // The value saved before ResetApplicationState is put back here, so the choice
                // below between reloading the job and clearing lists uses the state from before
                // the dialog.
                GlobalState.IsWorkOpen=workWasOpen ;

                if (GlobalState.IsWorkOpen ==true )
                {
                    this.LoadWork (_BackInfoSect.BackInfoSect.FileToJob ,true,false );
                }
                else
                {
                    ClearAllLists();
                }
           

                GlobalState.RefreshImagesRequested =true;
                HideMainControls();

                if (_BackInfoSect.BackInfoSect.ToUpdateApplication==true )
                {
                    _BackInfoSect.BackInfoSect.SaveToRegistry ();
                    // With both flags set, the block below saves and closes once for both.
                    if (_BackInfoSect.BackInfoSect.ToRunGpsCar==false)
                    {
                        Close ();
                        return;
                    }
                }


                if (_BackInfoSect.BackInfoSect.ToRunGpsCar==true)
                {
                    // The flag is cleared before saving so it is not stored as set.
                    _BackInfoSect.BackInfoSect.ToRunGpsCar =false;
                    _BackInfoSect.BackInfoSect.SaveToRegistry ();
                    backInfoSync.SaveToRegistry();
                    isFirstRun=false ;
                    // The ports stay closed on a form that is closing.
                    Close ();
                    return;
                }


                SetPortsEnabled(true);
            }
            else
            {
                // While started, the client dialog is not opened and only a message is shown.
                messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma ,16, 59);
            }
        }
        catch (Exception ex)
        {
            // A failure while the settings are applied again is shown, and the ports are opened
            // again so the screen keeps working.
            SetPortsEnabled(true);
            messages.MostrarOK("Error", ex.Message);
        }
    }

    protected override void Dispose(bool disposing )
    {
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing );
    }
}
