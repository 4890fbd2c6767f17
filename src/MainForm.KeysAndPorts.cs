/*
 * Runs the main form's key handlers, serial port lifecycle, NMEA reception, simulator file
 * playback, map zoom, guide shifting and the save-and-exit paths. Live GPS bytes arrive in
 * OnSerialDataReceived, are joined into whole sentences, checked against their checksum and stored
 * in nmeaInput under a lock. The simulator readers instead pass file lines straight to the
 * Gps.ProcessMsn methods. Most handlers read and write shared static state in BackInfoSect,
 * MapJob, CurvaClass, Gps and GlobalState, so the order of calls matters. Configuration closes the
 * ports, saves to the registry, reloads it and reopens them, and exit saves the work before
 * ResetApplicationState and Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Text;
using Microsoft.Win32;

using _ShpApp;
using _Gps;
using FlechaGuiasFP;
using _ControlCorteSections;
using _MasterFlowRs232Com;
using _SwicherRs232Com;
using VirtualCorrection;
using _SectClassAux;
using _OpenGL;
using _GetID;
using _Banderas;
using _AreaPerimetral;
using _TeclasFPRo;
using _BackInfoSect;
using _Curvas;
using _MapJob;
using _MachinesFP;

using _GarlaRel;

using _BackInfoShpApp;


using _SyncDeviceToModuloEE;


using _GeometryWelvobex;


using _TeclaSimTxt;
using _BackInfoSectSyncro;
using _GetStringIdioma;
using _SelectDSK;
using _LicenseMaxDll;

using _SeriInfoSect;
using _GestionWorksSectEx;
using _BackInfoSectSyncro1024;
using _OtherConfigurationsSect;


using _FuncionesRS232;

using _SectConfMain;

using _TeclaFP;

using CMensajesFP;


using _GetVersionModuloForm;

using _Tecla3Seg;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Writes each of the seven section widths as a ushort in hundredths, so a width of 1.5 becomes
    /// 150; the cast drops any fraction left after the multiply. It then may recompute the total
    /// AnchoLabor, depending on the sections mode.
    /// </summary>
    private void UpdateSectionWidths()
    {
        //actualizar datos de algunas variables
        backInfoSync.AnchoLaborSect0 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[0]) * 100);
        backInfoSync.AnchoLaborSect1 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[1]) * 100);
        backInfoSync.AnchoLaborSect2 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[2]) * 100);
        backInfoSync.AnchoLaborSect3 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[3]) * 100);
        backInfoSync.AnchoLaborSect4 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[4]) * 100);
        backInfoSync.AnchoLaborSect5 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[5]) * 100);
        backInfoSync.AnchoLaborSect6 = (ushort)((_BackInfoSect.BackInfoSect.SectionsLength[6]) * 100);
        // Slot 7 is always written as 0, whatever SectionsLength holds.
        backInfoSync.AnchoLaborSect7 = 0;

        bool isTotalWorking = false;
        // Any mode not among the three that set the flag leaves isTotalWorking false, including
        // values this switch does not list.
        switch (sectionsControl.UModeWork)
        {
            case SectionsModeWork.True_GNSS:
                isTotalWorking = true;
                break;
            case SectionsModeWork.Full_OFF:
                isTotalWorking = true;
                break;
            case SectionsModeWork.Regulador:
                isTotalWorking = true;
                break;
            case SectionsModeWork.AutoSimple:
                break;
            case SectionsModeWork.ManualSimple:
                break;
            case SectionsModeWork.ManualFull:
                break;
        }

        // AnchoLabor becomes the sum of the first SectionsCount widths only in True_GNSS, Full_OFF and
        // Regulador. For example, 1.5 + 2.0 + 1.5 gives 5.0. In the other modes AnchoLabor keeps its
        // previous value.
        if (isTotalWorking)
        {
            // modo total
            _BackInfoSect.BackInfoSect.AnchoLabor = 0;
            // If SectionsCount is 0 the loop never runs and AnchoLabor stays at the 0 just
            // assigned.
            for (int i = 0; i < _BackInfoSect.BackInfoSect.SectionsCount; i++)
            {
                _BackInfoSect.BackInfoSect.AnchoLabor = _BackInfoSect.BackInfoSect.AnchoLabor + _BackInfoSect.BackInfoSect.SectionsLength[i];
            }
        }
    }

    /// <summary>
    /// Only flips the flag; unlike the area and time keys, no RefreshDisplays call follows here.
    /// </summary>
    private void ToggleDisplayMode(object sender, EventArgs e)
    {
        //conmutar estado de display
        curveKey.ModoDisplay = !curveKey.ModoDisplay;
    }


    /// <summary>
    /// Two-step cycle on the area key: on item 0, the first click only switches display mode on and
    /// the next click rotates to another item; on any other item, a click switches display mode off
    /// and rotates. For example, item 0 with ModoDisplay false becomes item 0 with ModoDisplay
    /// true.
    /// </summary>
    private void OnAreaKeyClick(object sender, EventArgs e)
    {
        // determinar cual item esta viendo
        if (areaKey.ItemIndex == 0)
        {
            // avance
            if (areaKey.ModoDisplay == false)
            {
                areaKey.ModoDisplay = true;
            }
            else
            {
                areaKey.RotateItem();
            }
        }
        else
        {
            areaKey.ModoDisplay = false;
            areaKey.RotateItem();
        }

        // The displays are refreshed after every click, whichever branch ran.
        RefreshDisplays(true);
    }

    /// <summary>
    /// Same two-step cycle as OnAreaKeyClick, applied to timeKey.
    /// </summary>
    private void OnTimeKeyClick(object sender, EventArgs e)
    {
        // determinar cual item esta viendo
        if (timeKey.ItemIndex == 0)
        {
            // avance
            if (timeKey.ModoDisplay == false)
            {
                timeKey.ModoDisplay = true;
            }
            else
            {
                timeKey.RotateItem();
            }
        }
        else
        {
            timeKey.ModoDisplay = false;
            timeKey.RotateItem();
        }

        RefreshDisplays(true);
    }



    // funcion que visualiza o no los paneles de teclas
    private void SetMainControlsVisible(bool YesNo)
    {
        // Touches only these three controls; dealerKey, moreKeysKey and exitKey keep their
        // visibility.
        lotResetKey.Visible = YesNo;
        consignaModeKey.Visible = YesNo;
        tankLevelPicture.Visible = YesNo;
    }


    // oculta los botones de control
    private void HideMainControls()
    {
        // Hides all six control widgets, including the three that ShowMainControls never shows
        // again.
        dealerKey.Visible = false;
        moreKeysKey.Visible = false;
        exitKey.Visible = false;
        lotResetKey.Visible = false;
        consignaModeKey.Visible = false;
        tankLevelPicture.Visible = false;
    }


    // muestra los botones de control
    private void ShowMainControls()
    {
        // Only the dealer, more-keys and exit keys come back; lotResetKey, consignaModeKey and
        // tankLevelPicture stay hidden until SetMainControlsVisible(true) is called. BringToFront
        // keeps each key above the map.
        dealerKey.Visible = true;
        dealerKey.BringToFront();
        moreKeysKey.Visible = true;
        moreKeysKey.BringToFront();
        exitKey.Visible = true;
        exitKey.BringToFront();
    }


    private void ClearAllLists()
    {
        // reinciar listas
        MapJob.ClearAllLists();
        //borrar las listas de curvas
        _Curvas.CurvaClass.ClearAllList();
        // borrar la lista de banderas
        _Banderas.Bandera.ClearListBanderas();
    }


    // funcion que genera un nombre de work
    private string GetNextJobFileName()
    {
        // generar un nuevo nombre de archivo
        // WORK00.JOB
        // WORK01.JOB
        string name = "WORK00.JOB";
        // StateFile never changes, so the loop ends only through the break, on the first number
        // whose .JOB file does not exist.
        bool StateFile = true;
        int i = 0;
        while (StateFile)
        {
            // The returned name has no extension. If WORK00.JOB and WORK01.JOB exist in
            // PathWorksJob, the result is "WORK02"; past 99 the format gives three digits, as in
            // "WORK100".
            name = "WORK" + i.ToString("00");
            if (!System.IO.File.Exists(BackInfoSect.PathWorksJob + @"\" + name + ".JOB") == true)
            {
                break;
            }
            else
            {
                // siguiente nombre
                i++;
            }
        }

        return name;
    }

    private void OnReferenceToGpsToggled(object sender, EventArgs e)
    {
        // The persisted flag is flipped first and then copied into MapJob, so both keep the same
        // value.
        _BackInfoSect.BackInfoSect.ShpJobToReferenceToGps = !_BackInfoSect.BackInfoSect.ShpJobToReferenceToGps;
        _MapJob.MapJob.ToReferenceToGps = _BackInfoSect.BackInfoSect.ShpJobToReferenceToGps;
    }

    // evento que minimiza o maximiza los botones de control de mapeo
    private void OnMenuKeyClick(object sender, EventArgs e)
    {
        //conmuta el estado de acuerdo con lo que visualiza actualmente
        if (exitKey.Visible == true)
        {
            //ocultar
            HideMainControls();
            // exitKey.Visible is what this handler reads as the expanded state, so the arrow image
            // must stay in step with it.
            menuKey.ImageBack0 = ImageResources.ArrowExpandImage();
        }
        else
        {
            //visualizar
            ShowMainControls();
            menuKey.ImageBack0 = ImageResources.ArrowCollapseImage();
        }
    }

    /// <summary>
    /// Order: save the open work's map lists, copy the Gps correction values into seriInfo, save it
    /// to the job file, save the three registry stores, then ask before closing.
    /// </summary>
    private void SaveAllData(object sender, EventArgs e)
    {
        if (GlobalState.IsWorkOpen == true)
        {
            // si hay sesion de trabajo guardarla
            MapJob.SaveListsToFileV1(true);

            // restaurar campos ha evaluar en el work actual
            seriInfo.MainInfoCompu.Varios.CorrectionAcum = Gps.CorrectionAcum;
            // These fields are copied before seriInfo.Save so the job file holds the current Gps
            // values.
            seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta = Gps.PointSpeedEdgeDelta;

            // siempre grabar el work seleccionado
            seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
        }

        // The registry is saved whether or not the user confirms the exit. This path saves
        // BackInfoShpApp as well, which HandleCornerClose does not.
        _BackInfoSect.BackInfoSect.SaveToRegistry();
        backInfoSync.SaveToRegistry();
        _BackInfoShpApp.BackInfoShpApp.SaveToRegistry();

        // salir, preguntando primero
        if (messages.MostrarSiNo(_BackInfoSect.BackInfoSect.Idioma, 58, 8))
        {
            //cerrar todo
            ResetApplicationState();
            // ResetApplicationState saves the registry again and clears the lists before the form
            // closes.
            this.Close();
        }
    }

    // boton que marca una bandera en el work
    private void OnSaveFlagClicked(object sender, EventArgs e)
    {
        // Nothing is placed or written unless CheckPreconditions returns true.
        if (CheckPreconditions(false, false, false, true, !GlobalState.UseVirtualAntenna, true))
        {
            // The flag is placed at the current position, and the whole flag list is written to the
            // job file at once.
            Bandera.SumarBandera(MachineState.Position);
            // guardar banderas
            Bandera.SaveToFile1(_BackInfoSect.BackInfoSect.FileToJob);
        }
    }

    // boton salir del modo edicion de guias
    private void ResetGuideView(object sender, EventArgs e)
    {
        //ocultar el boton de inicio
        cancelGuideKey.Visible = false;

        // Restores the indicator image for the current guide type; any other type leaves
        // guideRecordKey's image unchanged.
        switch (BackInfoSect.TypeOfGuie)
        {
            case TypesPoint.TypeCuves.CURVE_AB:
                guideRecordKey.ImageBack0 = ImageResources.CurveABIndicatorImage();
                break;
            case TypesPoint.TypeCuves.CURVE_ID:
                guideRecordKey.ImageBack0 = ImageResources.CurveIDIndicatorImage();
                break;
            case TypesPoint.TypeCuves.LINE_AB:
                guideRecordKey.ImageBack0 = ImageResources.LineABIndicatorImage();
                break;
        }

        // borrar guias actuales
        CurvaClass.CancelProcessLoadCurve();
    }


    // zona de cierre en la esquina
    private void HandleCornerClose(object sender, MouseEventArgs e)
    {
        // The comparisons are strict, so only points with X from 21 to 39 and Y from 1 to 19
        // count; a click at (30, 10) closes, one at (20, 5) does not.
        Rectangle closeZone = new Rectangle(20, 0, 20, 20);
        if (e.X > closeZone.X && e.X < closeZone.X + closeZone.Width && e.Y > closeZone.Y && e.Y < closeZone.Y + closeZone.Height)
        {
            //guardar estado previo para salir
            if (GlobalState.IsWorkOpen)
            {
                // si hay sesion de trabajo guardarla
                MapJob.SaveListsToFileV1(true);

                // restaurar campos ha evaluar en el work actual
                seriInfo.MainInfoCompu.Varios.CorrectionAcum = Gps.CorrectionAcum;
                seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta = Gps.PointSpeedEdgeDelta;

                // siempre grabar el work seleccionado
                seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
            }

            _BackInfoSect.BackInfoSect.SaveToRegistry();
            backInfoSync.SaveToRegistry();

            // salir, preguntando primero
            if (messages.MostrarSiNo(_BackInfoSect.BackInfoSect.Idioma, 58, 8))
            {
                //cerrar todo
                ResetApplicationState();

                // isFirstRun is cleared only on this exit path, not in SaveAllData.
                isFirstRun = false;
                this.Close();
            }
        }
    }

    private void OnMainFormClosed(object sender, EventArgs e)
    {
    }

    // abrir la camara si existe el archivo
    private void TryOpenCamera(object sender, EventArgs e)
    {
        try
        {
            // The same path is checked and then opened. A missing file shows one message, and any
            // exception thrown while opening shows another.
            if (File.Exists(_BackInfoSect.BackInfoSect.PathRunApplication + TextLookup.Get(283610313)))
            {
                talkBar.CamaraOpen(_BackInfoSect.BackInfoSect.PathRunApplication + TextLookup.Get(283610313));
                // cameraMovePending and cameraPanel change only after CamaraOpen returns without throwing.
                cameraMovePending = true;
                cameraPanel.Visible = true;
            }
            else
            {
                messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 59, 54);
            }
        }
        catch
        {
            messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 69, 70);
        }
    }

    // cancelar la carga de cabecera
    private void OnCancelHeadLoad(object sender, EventArgs e)
    {
        // Cancels the head in progress in CurvaClass, hides the cancel key and puts back the
        // normal head image.
        CurvaClass.CancelProcessLoadHead();
        cancelHeadKey.Visible = false;
        headKey.ImageBack0 = ImageResources.HeadKeyImage();
    }

    // generar o terminar la cabecera
    private void OnGenerateCurve(object sender, EventArgs e)
    {
        // Three outcomes: if the perimeter area is showing, it is closed; if no head is in
        // progress, a yes starts one and a no shows the perimeter area; if a head is in progress,
        // it is ended and its area and perimeter are shown.
        string question;
        string title;
        string areaText;
        string perimeterText;
        // CENTER stays the reference when the head is ended, because typeRefer is only changed on
        // the branch that starts a head.
        TypesPoint.TypeReferToGenerateCurve typeRefer = TypesPoint.TypeReferToGenerateCurve.CENTER;

        if (CheckPreconditions(false, false, false, !sectionsControl.UEnableModulo, !GlobalState.UseVirtualAntenna, true))
        {
            // Closing the perimeter area returns at once, so this click neither starts nor ends a
            // head.
            if (areaPerimetral.Visible)
            {
                // cerrar el area perimetral
                areaPerimetral.Visible = false;
                areaPerimetral.Reset();
                headKey.ImageBack0 = ImageResources.HeadKeyDoneImage();
                return;
            }

            if (!CurvaClass.IsProcessHead)
            {
                if (messages.MostrarSiNo(_BackInfoSect.BackInfoSect.Idioma, 58, 62))
                {
                    question = string.Empty;

                    // Only languages 0 to 3 set a question; any other value leaves it empty.
                    switch (_BackInfoSect.BackInfoSect.Idioma)
                    {
                        case 0:
                            question = TextLookup.Get(283610427);
                            break;
                        case 1:
                            question = TextLookup.Get(283610399);
                            break;
                        case 2:
                            question = TextLookup.Get(283610466);
                            break;
                        case 3:
                            question = TextLookup.Get(283610433);
                            break;
                    }

                    // preguntar por el lado de referencia
                    InputDialog sideDialog = new InputDialog(question);
                    sideDialog.ShowDialog();
                    // A YesNo of true picks LEFT; any other result picks RIGHT.
                    if (sideDialog.YesNo)
                    {
                        typeRefer = TypesPoint.TypeReferToGenerateCurve.LEFT;
                    }
                    else
                    {
                        typeRefer = TypesPoint.TypeReferToGenerateCurve.RIGHT;
                    }

                    sideDialog.Dispose();

                    // iniciar la cabecera
                    MapJob.ListPointsHead.Clear();
                    // The cancel key stays visible while the head is in progress, until
                    // OnCancelHeadLoad or the ending click hides it.
                    cancelHeadKey.Visible = true;
                    // The head starts at the machine's current position with the chosen side;
                    // MapJob's head list was emptied just before.
                    CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.HEAD_BEGIN, typeRefer);
                    return;
                }

                // mostrar el area perimetral
                areaPerimetral.Visible = true;
                // Declining the question opens the perimeter area instead of starting a head.
                headKey.ImageBack0 = ImageResources.HeadKeyImage();
                return;
            }

            // terminar la cabecera
            CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.HEAD_END, typeRefer);
            // The image and cancel key are reset right after HEAD_END, before the summary dialog.
            headKey.ImageBack0 = ImageResources.HeadKeyDoneImage();
            cancelHeadKey.Visible = false;

            title = string.Empty;
            areaText = string.Empty;
            perimeterText = string.Empty;
            // Each text is a prefix, the Hectareas or Perimetro value formatted with the shared
            // format string, and a suffix, picked by language; any other language leaves all three
            // empty.
            switch (_BackInfoSect.BackInfoSect.Idioma)
            {
                case 0:
                    title = TextLookup.Get(283610514);
                    areaText = TextLookup.Get(283610609) + CurvaClass.Hectareas.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610595);
                    perimeterText = TextLookup.Get(283610605) + CurvaClass.Perimetro.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610591);
                    break;
                case 1:
                    title = TextLookup.Get(283610566);
                    areaText = TextLookup.Get(283610661) + CurvaClass.Hectareas.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610595);
                    perimeterText = TextLookup.Get(283610644) + CurvaClass.Perimetro.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610591);
                    break;
                case 2:
                    title = TextLookup.Get(283610630);
                    areaText = TextLookup.Get(283610661) + CurvaClass.Hectareas.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610595);
                    perimeterText = TextLookup.Get(283610725) + CurvaClass.Perimetro.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610591);
                    break;
                case 3:
                    title = TextLookup.Get(283610711);
                    areaText = TextLookup.Get(283610796) + CurvaClass.Hectareas.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610781);
                    perimeterText = TextLookup.Get(283610760) + CurvaClass.Perimetro.ToString(TextLookup.Get(283609772)) + TextLookup.Get(283610853);
                    break;
            }

            // mostrar informacion de la cabecera
            CurveInfoDialog infoDialog = new CurveInfoDialog(title, areaText, perimeterText);
            infoDialog.ShowDialog();
            infoDialog.Dispose();

            // MapJob's head list is emptied and then filled with the points CurvaClass holds after
            // HEAD_END.
            MapJob.ListPointsHead.Clear();
            MapJob.ListPointsHead.AddRange(CurvaClass.ListPointsHead.ToArray());
        }
    }

    // iniciar o terminar la guia segun el tipo
    private void OnProcessGuideMode(object sender, EventArgs e)
    {
        // Each guide type takes two clicks: curves go begin then end, lines go point A then point
        // B. cancelGuideKey is visible only between the two clicks.
        if (CheckPreconditions(false, false, false, !sectionsControl.UEnableModulo, !GlobalState.UseVirtualAntenna, true))
        {
            switch (_BackInfoSect.BackInfoSect.TypeOfGuie)
            {
                case TypesPoint.TypeCuves.CURVE_AB:
                case TypesPoint.TypeCuves.CURVE_ID:
                    if (!CurvaClass.IsProcessCurve)
                    {
                        cancelGuideKey.Visible = true;
                        CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.CURVE_BEGIN, TypesPoint.TypeReferToGenerateCurve.CENTER);
                    }
                    else
                    {
                        cancelGuideKey.Visible = false;
                        CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.CURVE_END, TypesPoint.TypeReferToGenerateCurve.CENTER);
                    }
                    break;
                case TypesPoint.TypeCuves.LINE_AB:
                    if (!CurvaClass.IsProcessLine)
                    {
                        cancelGuideKey.Visible = true;
                        CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.LINE_POINT_A, TypesPoint.TypeReferToGenerateCurve.CENTER);
                    }
                    else
                    {
                        CurvaClass.ProcessTypePoint(MachineState.Position, TypesPoint.TypePointCuves.LINE_POINT_B, TypesPoint.TypeReferToGenerateCurve.CENTER);
                        cancelGuideKey.Visible = false;
                    }
                    break;
            }

            // The guide type goes into the map file header only when the preconditions pass.
            MapJob.MainFileHeader.TypeGuie = (int)_BackInfoSect.BackInfoSect.TypeOfGuie;
        }

        // RefreshImagesRequested is set even when the preconditions fail.
        GlobalState.RefreshImagesRequested = true;
    }

    // funcion para aumentar el zoom del mapeo
    private void OnZoomIn(object sender, EventArgs e)
    {
        //se esta generando un perimetro
        if (areaPerimetral.Visible == true)
        {
            // In the perimeter view, zooming in multiplies ZoomPerimetro by 1.3 with no bound; the
            // map view below divides Zoom instead.
            BackInfoSect.ZoomPerimetro *= 1.3;
            areaPerimetral.ZoomGeneral = BackInfoSect.ZoomPerimetro;
        }
        else
        {
            //generacion del mapeo con gps
            BackInfoSect.Zoom /= 1.3;
            // Values below 46 are set to 46.8. For example, Zoom 60 / 1.3 is about 46.15 and is
            // kept, and the next press gives about 35.5, which becomes 46.8.
            if (BackInfoSect.Zoom < 46)
            {
                BackInfoSect.Zoom = 46.8;
            }

            // The map scale follows the total work width: with AnchoLabor 5.0 and Zoom 60, mapZoom
            // is 5.0 / 20 * 60 = 15.
            mapZoom = (float)(BackInfoSect.AnchoLabor / 20 * BackInfoSect.Zoom);
            MapJob.ZoomGeneral = mapZoom;
        }
    }

    // funcion para disminuir el zoom del mapeo
    private void OnZoomOut(object sender, EventArgs e)
    {
        //se esta generando un perimetro
        if (areaPerimetral.Visible == true)
        {
            BackInfoSect.ZoomPerimetro /= 1.3;
            areaPerimetral.ZoomGeneral = BackInfoSect.ZoomPerimetro;
        }
        else
        {
            //generacion del mapeo con gps
            BackInfoSect.Zoom *= 1.3;
            // Zoom grows by 1.3 per press and is capped at 80; for example, 70 * 1.3 = 91 becomes
            // 80.
            if (BackInfoSect.Zoom > 80)
            {
                BackInfoSect.Zoom = 80;
            }

            // Same scale formula as OnZoomIn, so both directions leave MapJob.ZoomGeneral in step
            // with AnchoLabor.
            mapZoom = (float)(BackInfoSect.AnchoLabor / 20 * BackInfoSect.Zoom);
            MapJob.ZoomGeneral = mapZoom;
        }
    }

    //funcion que lee como texto un archivo de la tarjeta SD
    private string ReadTextFromSd(string name)
    {
        // proceso de lectura de data del binario
        string sresul = string.Empty;
        // Reads the file on DriveSD one byte at a time and maps each byte to the char with the
        // same code, with no text decoding. An empty file gives an empty string, and any exception
        // returns the text "false".
        try
        {
            byte byteSRead;

            using (BinaryReader reader = new BinaryReader(System.IO.File.OpenRead(BackInfoSect.DriveSD + @"\" + name)))
            {
                while (reader.BaseStream.Position != reader.BaseStream.Length)
                {
                    byteSRead = reader.ReadByte();
                    sresul += (char)byteSRead;
                }
                reader.Close();
                return sresul;
            }
        }
        catch
        {
            return "false";
        }
    }

    /// <summary>
    /// Works only while GlobalState.IsStarted is false. The ports and poll timer are shut first,
    /// the registry is saved so the dialog sees the current values, and after the dialog the
    /// registry is read back and the settings are applied again.
    /// </summary>
    private void OpenConfiguration(object sender, EventArgs e)
    {
        if (!GlobalState.IsStarted)
        {
            SetPortsEnabled(false);

            // guardar la informacion que este cambiando en ese momento
            _BackInfoSect.BackInfoSect.SaveToRegistry();
            backInfoSync.SaveToRegistry();

            ConfigurationMain ConfigMain = new ConfigurationMain();
            ConfigMain.ShowDialog();
            ConfigMain.Close();
            ConfigMain.Dispose();

            // cargar nueva informacion
            _BackInfoSect.BackInfoSect.GetInfoFromRegistry();
            backInfoSync.GetInfoFromRegistry();

            UpdateSectionsVisibility();
            ApplyConfiguration();
            // An open work is reloaded from its job file so it picks up the new settings; without
            // one, the lists are cleared.
            if (GlobalState.IsWorkOpen)
            {
                // si hay work cargado
                // ahora se cargan de nuevo
                LoadWork(BackInfoSect.FileToJob, false, false);
            }
            else
            {
                // no hay nada cargado
                ClearAllLists();
            }

            // reabrir los puertos
            SetPortsEnabled(true);
        }
        else
        {
            // While started, configuration is refused with a message and the ports are left
            // untouched.
            messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 16, 59);
        }
    }

    /// <summary>
    /// Enables or disables the poll timer along with every serial link. Each device has its own
    /// try, so a failure on one shows its own message and does not stop the others.
    /// </summary>
    private void SetPortsEnabled(bool yesNo)
    {
        // principal navegacion
        pollTimer.Enabled = yesNo;
        if (yesNo)
        {
            //open
            try
            {
                // Makes up to 10 attempts, but an exception from Open leaves the loop for the
                // catch. More attempts happen only when Open returns and the port still reports
                // closed.
                for (int i = 0; i < 10; i++)
                {
                    if (antennaPort.IsOpen == false)
                    {
                        antennaPort.Open();
                        // Bytes queued before this open are thrown away, so the first sentence
                        // parsed is fresh.
                        antennaPort.DiscardInBuffer();
                    }
                    if (antennaPort.IsOpen)
                    {
                        break;
                    }
                }
            }
            catch
            {
                messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 36, 37);
            }

            try
            {
                // The sections, master-flow and switcher ports are opened only when their module
                // is enabled.
                if (sectionsControl.UEnableModulo == true)
                {
                    sectionsControl.OpenPort();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 149, 37); }

            try
            {
                if (masterFlowCom.EnableModulo == true)
                {
                    masterFlowCom.serialPort1.Open();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 409, 37); }

            try
            {
                if (_SwicherRs232Com.SwicherRs232Com.EnableModulo)
                {
                    swicherPort.serialPort1.Open();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 408, 37); }
        }
        else
        {
            //close
            try
            {
                if (antennaPort.IsOpen)
                {
                    // Pending input is dropped before closing the antenna port.
                    antennaPort.DiscardInBuffer();
                    antennaPort.Close();
                }
            }
            catch
            {
                messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 36, 150);
            }


            try
            {
                // The close path checks the same enable flags as the open path, so it only touches
                // ports the open path would have opened.
                if (sectionsControl.UEnableModulo == true)
                {
                    sectionsControl.ClosePort();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 149, 37); }

            try
            {
                if (masterFlowCom.EnableModulo == true)
                {
                    masterFlowCom.serialPort1.Close();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 409, 37); }


            try
            {
                if (_SwicherRs232Com.SwicherRs232Com.EnableModulo)
                {
                    swicherPort.serialPort1.Close();
                }
            }
            catch { messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 408, 37); }
        }
    }

    private void OnShowCamera(object sender, EventArgs e)
    {
        talkBar.CamaraShow();
    }

    private void OnHideCamera(object sender, EventArgs e)
    {
        // When the camera is not visible, a message is shown instead of hiding it.
        if (talkBar.IsCamaraVisible())
        {
            talkBar.CamaraHide();
        }
        else
        {
            messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 69, 73);
        }
    }

    //salir de la camara
    private void OnCloseCamera(object sender, EventArgs e)
    {
        talkBar.CamaraClose();
        // The panel is hidden after CamaraClose, undoing what TryOpenCamera showed.
        cameraPanel.Visible = false;
    }

    // reiniciar el estado de la aplicacion
    private void OnResetRequested(object sender, EventArgs e)
    {
        ResetApplicationState();
    }

    // funcion para cargar el mapeo
    private void OnLoadListsFromFile(object sender, EventArgs e)
    {
        // isAuthorized takes whatever LoadListsFromFileV1 returns for the current job file.
        isAuthorized = MapJob.LoadListsFromFileV1(_BackInfoSect.BackInfoSect.FileToJob);
    }


    private void OnPlaceholderClick(object sender, EventArgs e)
    {
    }

    // funcion para habilitar el mapeo
    private void TogglePlayback(object sender, EventArgs e)
    {
        // The button label follows the new state: "Stop" while playing, "Play" otherwise.
        Gps.PlayMapeo = !Gps.PlayMapeo;
        if (Gps.PlayMapeo)
        {
            playbackButton.Text = "Stop";
        }
        else
        {
            playbackButton.Text = "Play";
        }
    }

    // funcion para resetiar log
    private void OnResetSimulator(object sender, EventArgs e)
    {
        // After the simulator is reset, the label goes back to "Play".
        Gps.ResetSimulator();
        playbackButton.Text = "Play";
    }


    // funcion para cerrar el mapeo
    private void OnCloseMap(object sender, EventArgs e)
    {
        // Closes the map and zeroes the lot totals in seriInfo, then clears the mapping and
        // started flags and asks for an image refresh.
        MapJob.CloseMap();
        MapJob.AreaM2 = 0;
        seriInfo.MainInfoCompu.LoteMap.Hectareas = 0;
        seriInfo.MainInfoCompu.LoteMap.SpeedMaxima = 0;
        seriInfo.MainInfoCompu.LoteMap.Fertilizante = 0;
        seriInfo.MainInfoCompu.LoteMap.Tiempo = 0;
        if (sectionsControl.UEnableModulo == true)
        {
            // The mode images are refreshed only when the sections module is enabled.
            UpdateModeImages();
        }

        MapJob.PlayMapeo = false;
        GlobalState.IsMapping = false;
        GlobalState.IsStarted = false;
        GlobalState.RefreshImagesRequested = true;
    }

    // funcion para habilitar la simulacion
    private void OnSimulatorContinueChanged(object sender, EventArgs e)
    {

        // The checkbox value is kept in BackInfoSect, where ProcessSimulatorFile reads it at end
        // of file.
        BackInfoSect.SimulatorContinue = simulatorContinueCheckBox.Checked;
    }

    // funcion para habilitar el movimiento automatico
    private void OnSimulatorAutoRefChanged(object sender, EventArgs e)
    {
        Gps.SimulatorAutoRef = autoRefCheckBox.Checked;
        // Gps uses the value live and BackInfoSect keeps a copy; ProcessSimulatorFile reads the
        // BackInfoSect copy.
        BackInfoSect.SimulatorAutoRef = Gps.SimulatorAutoRef;
    }

    // funcion para cerrar ventana de simulacion
    private void HideSimulatorPanel(object sender, EventArgs e)
    {
        simulatorPanel.Visible = false;
    }



    // funcion para habilitar o no parte log
    private void OnLogButtonsToggled(object sender, EventArgs e)
    {
        //mostrar o no parte de reproducir log
        playbackButton.Visible = logButtonsCheckBox.Checked;
        // The three log playback buttons are shown or hidden together with the checkbox.
        resetSimulatorButton.Visible = logButtonsCheckBox.Checked;
        closeMapButton.Visible = logButtonsCheckBox.Checked;

    }

    // funcion se salye de la aplicacion
    private void ResetApplicationState()
    {

        // Both flags are cleared before the registry save, so the saved state never shows a
        // running job.
        GlobalState.IsMapping = false;
        GlobalState.IsStarted = false;
        // guardar la informacion que este cambiando en ese momento
        _BackInfoSect.BackInfoSect.SaveToRegistry();
        backInfoSync.SaveToRegistry();

        // IsWorkOpen is cleared before the job is saved, so a second call does not save seriInfo
        // again.
        if (GlobalState.IsWorkOpen)
        {
            //cerrar los archivos anteriores
            GlobalState.IsWorkOpen = false;
            _Gps.Gps.ReferenceActive = false;
            _MapJob.MapJob.CloseMap();

            // restaurar campos ha evaluar en el work actual
            seriInfo.MainInfoCompu.Varios.CorrectionAcum = Gps.CorrectionAcum;
            seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta = Gps.PointSpeedEdgeDelta;

            // siempre grabar el work seleccionado
            seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
        }

        // The lists are cleared whether or not a work was open.
        ClearAllLists();
        // The control keys end hidden with the expand arrow shown, matching the state
        // OnMenuKeyClick expects.
        HideMainControls();
        menuKey.ImageBack0 = ImageResources.ArrowExpandImage();
        GlobalState.RefreshImagesRequested = true;
    }

    /// <summary>
    /// The empty override skips the default background painting done by the base Form.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        
    }

    // evento de recepcion por puerto serial 
    private void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        //leer el dato
        try
        {
            // Runs on the SerialPort worker thread. Any exception, from the read, the decoding or
            // the checksum parsing, only increments nmeaInput.ReceiveErrors.
            string tramaGPS = string.Empty;
            byte[] bytes;
            string received = string.Empty;

            int iBytesToRead = 0;

            //cuantos bytes hay para recibir
            iBytesToRead = antennaPort.BytesToRead;

            // The array is sized from BytesToRead taken just before; with 0 bytes, the read and
            // the decoding give an empty string.
            bytes = new byte[iBytesToRead];

            //leer arreglo de bytes
            antennaPort.Read(bytes, 0, iBytesToRead);
            //convertir a string
            received = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            // Incoming bytes are appended to nmeaBuffer so that a sentence split across two
            // receive events is joined before parsing.
            nmeaBuffer += received;
            
            //verificar hay almenos un \n
            string[] lines = nmeaBuffer.Split('\n');
            if (lines.Length > 1)
            {
                // Whatever follows the last '\n' is an unfinished sentence and stays in nmeaBuffer
                // for the next event. For example, "$GPGGA,...*5A\r\n$GPRMC,12" processes the GGA
                // line and keeps "$GPRMC,12".
                nmeaBuffer = lines[lines.Length - 1];
                //tengo cadenas listas para ser procesadas
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    // Lines of 10 characters or fewer are dropped without counting any error.
                    if (lines[i].Length > 10)
                    {
                        // Only sentences whose stated checksum matches the computed one reach
                        // nmeaInput; a mismatch only increments nmeaInput.ChecksumErrors.
                        byte ChecksumReception = _FuncionesRS232.CFuncionesRS232.ChecksumNMEAExtract(lines[i]);
                        // ChecksumNMEAGenerar returns hex text that is parsed into a byte and
                        // compared with the checksum taken from the line.
                        if (ChecksumReception == (byte.Parse(_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar(lines[i]), System.Globalization.NumberStyles.HexNumber)))
                        {
                            // The sentence fields are written while the lock on nmeaInput is
                            // held. SerialPort raises DataReceived on a worker thread, not the UI
                            // thread.
                            Monitor.Enter(nmeaInput);
                            // IsActive and HasNewData are set for every sentence that passes the
                            // checksum, even a type not stored below.
                            nmeaInput.IsActive = true;
                            nmeaInput.HasNewData = true;
                            // Characters 3 to 5 name the sentence, so "$GPGGA" gives "GGA". The
                            // two talker letters before them are not checked, so "$GNRMC" counts
                            // as RMC too.
                            tramaGPS = lines[i].Substring(3, 3);
                            if (tramaGPS == "GGA")
                            {
                                nmeaInput.Gga = lines[i];
                                nmeaInput.IsGgaNew = true;
                            }
                            if (tramaGPS == "RMC")
                            {
                                nmeaInput.Rmc = lines[i];
                                nmeaInput.IsRmcNew = true;
                            }
                            if (tramaGPS == "GSA")
                            {
                                nmeaInput.Gsa = lines[i];
                                nmeaInput.IsGsaNew = true;
                            }
                            if (tramaGPS == "VTG")
                            {
                                nmeaInput.Vtg = lines[i];
                                nmeaInput.IsVtgNew = true;
                            }
                            Monitor.Exit(nmeaInput);
                        }
                        else
                        {
                            nmeaInput.ChecksumErrors++;
                        }
                    }
                }
            }
        }
        catch
        {
            // incremantar los errores del GPS
            nmeaInput.ReceiveErrors++;
        }


    }

    // evento que salva la lista de manchas de un lote mapeado
    private void OnSaveListsToFile(object sender, EventArgs ea)
    {
        MapJob.SaveListsToFileV1(true);
    }

    //avanzar el simulador hasta la cantidad de mensajes indicada
    private void RunSimulatorToCount(int cant)
    {
        // Restarts through ResetSimulator and then reads until SimulatorMsnCount reaches cant or
        // the file ends. Only valid RMC lines are processed and counted; other sentence types are
        // read past.
        if (Gps.StreamReaderSimulator != null)
        {
            Gps.ResetSimulator();
            string line = string.Empty;
            string tramaGPS = string.Empty;


            while ((line != null) && (Gps.SimulatorMsnCount < cant))
            {
                line = Gps.StreamReaderSimulator.ReadLine();
                // Empty lines are skipped, and a null line ends the loop at end of file.
                if ((line != string.Empty) && ((line != null)))
                {
                    // verificar checksum
                    byte checksum = _FuncionesRS232.CFuncionesRS232.ChecksumNMEAExtract(line);
                    if (checksum == (byte.Parse(_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar(line), System.Globalization.NumberStyles.HexNumber)))
                    {
                        tramaGPS = line.Substring(3, 3);
                        if (tramaGPS == "RMC")
                        {
                            nmeaInput.Rmc = line;
                            Gps.ProcessMsnRMC(nmeaInput.Rmc);
                            Gps.SimulatorMsnCount += 1;
                        }
                    }
                }
                // forceGridCheck is set on every pass through the loop, including passes that read
                // nothing usable.
                forceGridCheck = true;
            }
        }
    }

    // funcion que lee hasta el primer RMC y fija la referencia
    private void ProcessSimulatorUntilRmc()
    {
        // Reads forward to the first valid RMC sentence, processes it and sets the reference point
        // from it. SimulatorMsnCount is not changed here.
        if (Gps.StreamReaderSimulator != null)
        {
            string line = string.Empty;
            string tramaGPS = string.Empty;
            
            // The loop stops once an RMC has been handled, or at end of file when line becomes
            // null.
            while ((line != null) && ("RMC" != tramaGPS))
            {
                line = Gps.StreamReaderSimulator.ReadLine();
                if ((line != string.Empty) && ((line != null)))
                {
                    // verificar checksum
                    byte checksum = _FuncionesRS232.CFuncionesRS232.ChecksumNMEAExtract(line);
                    if (checksum == (byte.Parse(_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar(line), System.Globalization.NumberStyles.HexNumber)))
                    {
                        tramaGPS = line.Substring(3, 3);
                        if (tramaGPS == "RMC")
                        {
                            nmeaInput.Rmc = line;
                            Gps.ProcessMsnRMC(nmeaInput.Rmc);
                            Gps.SetPointReference();
                            forceGridCheck = true;
                        }
                    }
                }
            }
        }

    }

    // funcion para ir hacia el archivo de simulacion y leer el data
    private void ProcessSimulatorFile()
    {
        // Each call plays one step: it reads forward through GGA and GSA lines, processing each
        // one, and stops after the next RMC. Calling it once per timer tick gives one RMC per
        // tick.
        if (Gps.StreamReaderSimulator != null)
        {
            string line = string.Empty;
            string tramaGPS = string.Empty;
            
            while ((line != null) && ("RMC" != tramaGPS))
            {
                line = Gps.StreamReaderSimulator.ReadLine();
                if ((line != string.Empty) && ((line != null)))
                {
                    // verificar checksum
                    byte checksum = _FuncionesRS232.CFuncionesRS232.ChecksumNMEAExtract(line);
                    if (checksum == (byte.Parse(_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar(line), System.Globalization.NumberStyles.HexNumber)))
                    {
                        tramaGPS = line.Substring(3, 3);
                        if (tramaGPS == "GGA")
                        {
                            nmeaInput.Gga = line;
                            Gps.ProcessMsnGGA(nmeaInput.Gga);
                        }
                        if (tramaGPS == "RMC")
                        {
                            nmeaInput.Rmc = line;
                            Gps.ProcessMsnRMC(nmeaInput.Rmc);
                            // With automatic reference on, the first RMC after a start or a rewind
                            // (count 0) also sets the reference point.
                            if (_BackInfoSect.BackInfoSect.SimulatorAutoRef == true && Gps.SimulatorMsnCount == 0)
                            {
                                Gps.SetPointReference();
                                forceGridCheck = true;
                            }
                            Gps.SimulatorMsnCount += 1;
                        }
                        if (tramaGPS == "GSA")
                        {
                            nmeaInput.Gsa = line;
                            Gps.ProcessMsnGSA(nmeaInput.Gsa);
                        }
                    }
                }
            }
            //si la ultima linea fue null y hay contiunuidad automatica
            //mandar la senal de fin de archivo
            if (line == null && _BackInfoSect.BackInfoSect.SimulatorContinue)
            {
                Gps.SimulatorEventEndFile = true;
                // At end of file with continue enabled, the stream goes back to the start and the
                // count returns to 0, so the next call replays the log and can set the reference
                // again.
                Gps.StreamReaderSimulator.BaseStream.Position = 0;
                Gps.SimulatorMsnCount = 0;
            }
        }
    }


    // evento que maximiza la ventana principal
    private void OnMaximizeWindow(object sender, EventArgs e)
    {
        // Maximizes the form and shows talkBar as well.
        this.WindowState = FormWindowState.Maximized;
        talkBar.Show();

    }

    // funcion que desplaza la guia la distancia indicada
    private void SetGuideCorrection(float distance)
    {

        // The shift is applied perpendicular to the guide: 0.5π is added to the heading of A to B.
        // With a heading of 0 and distance 2, angleC is π/2, giving X = 2 and Y ≈ 0.
        if (BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.LINE_AB)
        {
            //linea
            double angleC = GeometryGua.GetRadianFromTwoPoint(CurvaClass.GetPointA(), CurvaClass.GetPointB()) + 0.5f * Math.PI;

            //calcualar distancia a inyectar
            float distInyecX = (float)(distance * Math.Sin(angleC));
            // For a LINE_AB guide the heading comes from CurvaClass's points A and B; for curves
            // it comes from Gps.GuiePointA and GuiePointB. Any other guide type leaves
            // Gps.Correction unchanged.
            float distInyecY = (float)(distance * Math.Cos(angleC));
            Gps.Correction = new TypesPoint.CPointF(distInyecX, distInyecY);
        }
        else
        if (BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.CURVE_ID || BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.CURVE_AB)
        {
            //curva
            double angleC = GeometryGua.GetRadianFromTwoPoint(Gps.GuiePointA, Gps.GuiePointB) + 0.5f * Math.PI;

            //calcualar distancia a inyectar
            float distInyecX = (float)(distance * Math.Sin(angleC));
            float distInyecY = (float)(distance * Math.Cos(angleC));

            Gps.Correction = new TypesPoint.CPointF(distInyecX, distInyecY);
        }
    }

    private void HandleGuideAreaClick(object sender, MouseEventArgs e)
    {
        // Strict bounds make the active zone X 288 to 516 and Y 197 to 336.
        Rectangle hitZone = new Rectangle(287, 196, 230, 141);
        if (e.X > hitZone.X && e.X < hitZone.X + hitZone.Width && e.Y > hitZone.Y && e.Y < hitZone.Y + hitZone.Height)
        {
            if (CheckPreconditions(false, false, false, !sectionsControl.UEnableModulo, !GlobalState.UseVirtualAntenna, true))
            {
                if (BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.LINE_AB)
                {
                    if (_Curvas.CurvaClass.IsLineABLoad())
                    {
                        // The shift bar opens only while allowMapButton is set; otherwise a click
                        // on a loaded guide does nothing.
                        if (allowMapButton)
                        {
                            guideShiftBar.Enabled = true;
                            guideShiftBar.Visible = true;
                            guideShiftBar.BringToFront();
                        }
                    }
                    else
                    {
                        // la linea no esta cargada
                        messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 198, 199);
                    }
                }
                else
                {
                    // Guide types other than LINE_AB, CURVE_AB and CURVE_ID get neither the bar
                    // nor a message.
                    if (BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.CURVE_AB ||
                        BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.CURVE_ID
                        )
                    {
                        if (_Curvas.CurvaClass.IsLineCurveLoad() ||
                            _Curvas.CurvaClass.IsLineCurveIdentyLoad()
                            )
                        {
                            if (allowMapButton)
                            {
                                guideShiftBar.Enabled = true;
                                guideShiftBar.Visible = true;
                                guideShiftBar.BringToFront();
                            }
                        }
                        else
                        {
                            // la curva no esta cargada
                            messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 198, 199);
                        }
                    }
                }
            }
        }
    }

    private void HandleGuideBarRelease(object sender, MouseEventArgs e)
    {
        // Releasing on the right half applies the shift and the left half cancels it. With a bar
        // width of 200, a release at X 150 applies and one at X 100 does not.
        if (e.X > guideShiftBar.Width / 2)
        {
            //ejecutar el deslazamiento
            SetGuideCorrection((float)Gps.DistanciaBar);
        }
        guideShiftBar.Enabled = false;
        guideShiftBar.Visible = false;
        // The bar is hidden and disarmed after every release, so allowMapButton must be set again
        // before it can reopen.
        mapButtonArmTicks = 0;
        allowMapButton = false;
    }

    private void ShowSimulatorPanel(object sender, EventArgs e)
    {
        if (isSimulatorLoaded)
        {
            // The panel opens only once a simulator file has been loaded; otherwise the click does
            // nothing.
            simulatorPanel.Visible = true;
        }
    }
}
