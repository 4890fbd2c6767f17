/*
 * Runs the main form's work-session actions: choosing, creating or reloading a work through a
 * selection dialog, plus the touch handlers for dose, speed, application map, regulator, sections
 * and tank level. OnOpenWorkClick reads the dialog's three results (job, application map, range)
 * and hands the job result to StartNewWork or LoadWork. LoadWork always sets IsWorkOpen, and
 * StartNewWork sets it once the map file is created. Either may call OpenSyncDialog to push
 * compute data to the sections module over its serial port. CheckPreconditions is the shared gate:
 * each caller passes flags naming the checks to skip, and a message is shown for a failing check.
 * Most state lives in static holders such as BackInfoSect, MapJob, CurvaClass and GlobalState, so
 * the order of writes matters; for example, FileToJob is set before any loader reads it.
 */
using CMensajesFP;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TypesPoint;
using _BackInfoSect;
using _Banderas;
using _Curvas;
using _GestionWorksSectEx;
using _SectClassAux;
using _SyncDeviceToModuloEE;
using _TeclaSimTxt;
using _VirtualAntenna;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Refused while a run is started. From the point where ports are disabled onward, no branch
    /// returns early, so every path reaches the final SetPortsEnabled(true). The job, range and
    /// application-map results are each handled in their own switch, in that order.
    /// </summary>
    private void OnOpenWorkClick(object sender, EventArgs e)
    {
        if (GlobalState.IsStarted)
        {
            messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 16, 59);
            return;
        }
        // Read before anything else runs. StartNewWork and LoadWork set IsWorkOpen to true, and the
        // NoSelected branches below must see the value from before the dialog.
        bool workWasOpen = GlobalState.IsWorkOpen;
        this.mapDrawReady = false;
        this.mapDrawDelay = 2;
        this.SetPortsEnabled(false);
        this.ResetApplicationState();
        // The dialog is told whether a work was open before. All six results are copied into
        // locals before Close is called, and only those copies are used afterwards.
        GestionWorksSectEx gestionWorksSectEx = new GestionWorksSectEx(TextLookup.cq(283610932), TextLookup.cq(283610914), workWasOpen);
        gestionWorksSectEx.ShowDialog();
        GestionMapStates resuKeyGestionJob = gestionWorksSectEx.ResuKeyGestionJob;
        GestionMapStates resuKeyGestionApp = gestionWorksSectEx.ResuKeyGestionApp;
        GestionMapStates resuKeyGestionRange = gestionWorksSectEx.ResuKeyGestionRange;
        string resuItemSelectedJob = gestionWorksSectEx.ResuItemSelectedJob;
        string resuItemSelectedApp = gestionWorksSectEx.ResuItemSelectedApp;
        string resuItemSelectedRange = gestionWorksSectEx.ResuItemSelectedRange;
        gestionWorksSectEx.Close();
        // Configuration is applied after the dialog and before any job is created or loaded, so
        // the loaders below run with it in place.
        this.ApplyConfiguration();
        _MapJob.MapJob.EnableAllScreen = false;
        _MapJob.MapJob.ZoomGeneral = this.mapZoom;
        // New and Load both run only the capacity, clock and GPS checks, because the work, port,
        // antenna and app checks are passed true. NoSelected with a prior work reloads the file
        // already in FileToJob; with no prior work it clears all lists. Any other result leaves
        // the job as it is.
        switch (resuKeyGestionJob)
        {
            case  GestionMapStates.GestionMapStatesNewJob:
                if (this.CheckPreconditions(false, false, true, true, true, true))
                {
                    this.StartNewWork(resuItemSelectedJob);
                }
                break;
            case  GestionMapStates.GestionMapStatesLoadJob:
                if (this.CheckPreconditions(false, false, true, true, true, true))
                {
                    // The guide type comes from the file (keepGuideType false), and the module is
                    // synced because syncModule is true.
                    this.LoadWork(resuItemSelectedJob, false, true);
                }
                break;
            case  GestionMapStates.GestionMapStatesNoSelected:
                if (workWasOpen)
                {
                    if (this.CheckPreconditions(false, false, true, true, true, true))
                    {
                        // Reloads the same file that was open, with the guide type from the file
                        // and no module sync. The dialog is not shown again for an unchanged work.
                        this.LoadWork(_BackInfoSect.BackInfoSect.FileToJob, false, false);
                    }
                }
                else
                {
                    this.ClearAllLists();
                }
                break;
        }
        // This is copied only after the job branch has run, so the position from any load is the one
        // used.
        _MapJob.MapJob.PointCurrentRelative = MachineState.Position;
        CurvaClass.PointCurrentRelative = MachineState.Position;
        CurvaClass.Grados = MachineState.Heading;
        // Only LoadRange acts; every other range result keeps the current range name in seriInfo.
        switch (resuKeyGestionRange)
        {
            case  GestionMapStates.GestionMapStatesLoadRange:
                this.seriInfo.SetNameRange(resuItemSelectedRange);
                break;
        }
        switch (resuKeyGestionApp)
        {
            case  GestionMapStates.GestionMapStatesNoSelected:
                // The previous application map is reloaded only if one had been loaded before,
                // shown by IsAppMapLoaded.
                if (workWasOpen)
                {
                    if (this.CheckPreconditions(false, false, true, true, true, true))
                    {
                        if (GlobalState.IsAppMapLoaded)
                        {
                            // Passes true as the second argument, which is the same value
                            // OnReferenceToggle passes when it turns ToReferenceToGps on. A fresh
                            // load in the LoadApp case passes false.
                            _ShpApp.ShpApp.LoadListsFromFile(_BackInfoSect.BackInfoSect.MapAppFile, true, _Gps.Gps.PointReferenceGrade);
                        }
                    }
                }
                break;
            case  GestionMapStates.GestionMapStatesLoadApp:
                if (this.CheckPreconditions(false, false, true, true, true, true))
                {
                    // MapAppFile is stored before loading, so later reloads in OnReferenceToggle
                    // and in the NoSelected branch read this file.
                    _BackInfoSect.BackInfoSect.MapAppFile = resuItemSelectedApp;
                    _ShpApp.ShpApp.LoadListsFromFile(_BackInfoSect.BackInfoSect.MapAppFile, false, _Gps.Gps.PointReferenceGrade);
                    // IsAppMapLoaded is what later lets CheckPreconditions pass its app check.
                    GlobalState.IsAppMapLoaded = true;
                }
                break;
        }
        _BackInfoShpApp.BackInfoShpApp.GetInfoFromRegistry();
        this.menuKey.ImageBack0 = ImageResources.ArrowExpandImage();
        // The GPS reference icon is chosen after any application-map load above, so it matches the
        // final ToReferenceToGps value.
        if (_ShpApp.ShpApp.ToReferenceToGps)
        {
            this.gpsImage.Image = ImageResources.GpsReferenceOnImage();
        }
        else
        {
            this.gpsImage.Image = ImageResources.GpsReferenceOffImage();
        }
        GlobalState.RefreshImagesRequested = true;
        // Sections visibility is updated while ports are still disabled; ports come back on only
        // as the last step.
        this.UpdateSectionsVisibility();
        this.SetPortsEnabled(true);
    }

    /// <summary>
    /// Order matters here. The GPS reference is fixed at the current position before
    /// MapJob.CreateNewWork receives it. If that call returns false, AreaM2 is already zero and
    /// FileToJob and the reference are already set, but no curve, flag or CSV data is created and
    /// IsWorkOpen is left unchanged.
    /// </summary>
    private void StartNewWork(string fileName)
    {
        _MapJob.MapJob.AreaM2 = 0.0f;
        _BackInfoSect.BackInfoSect.FileToJob = fileName;
        _Gps.Gps.SetPointReference();
        if (!_MapJob.MapJob.CreateNewWork(_BackInfoSect.BackInfoSect.FileToJob, _Gps.Gps.PointReferenceGrade))
        {
            return;
        }
        // Curves, flags and the CSV log are created under the same FileToJob name as the map.
        CurvaClass.CreateNewWork(_BackInfoSect.BackInfoSect.FileToJob);
        Bandera.CreateNewWork(_BackInfoSect.BackInfoSect.FileToJob);
        _Malla.Malla.CheckPoint(MachineState.Position, true);
        _MapCsv.MapCsv.CreateNewWork(_BackInfoSect.BackInfoSect.FileToJob);
        // Two header lines go into the new CSV before any data rows.
        _MapCsv.MapCsv.AddLine(TextLookup.cq(283610924));
        _MapCsv.MapCsv.AddLine(TextLookup.cq(283611003));
        // Map and compute info are reset and saved into the new file before OpenSyncDialog, so the
        // module receives the reset values.
        this.seriInfo.ResetInfoMap();
        this.seriInfo.ResetInfoCompu();
        this.seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
        if (this.sectionsControl.UEnableModulo)
        {
            this.OpenSyncDialog();
            this.dosisKey1.KeyActive = false;
            this.dosisKey2.KeyActive = false;
            this.dosisKey3.KeyActive = false;
            // Restores the dose key that was selected last. Values 1 to 3 set that key's text and
            // DosisManual and activate it. Any other value leaves all three keys inactive and
            // DosisManual at its reset value. This runs after OpenSyncDialog, so the dose set here
            // is not part of what that dialog was given.
            switch (_BackInfoSect.BackInfoSect.VariDosisManualKeySelected)
            {
                case 1:
                    this.dosisKey1.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual1.ToString(TextLookup.cq(283609459));
                    this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual1;
                    this.dosisKey1.KeyActive = true;
                    break;
                case 2:
                    this.dosisKey2.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual2.ToString(TextLookup.cq(283609459));
                    this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual2;
                    this.dosisKey2.KeyActive = true;
                    break;
                case 3:
                    this.dosisKey3.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual3.ToString(TextLookup.cq(283609459));
                    this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual3;
                    this.dosisKey3.KeyActive = true;
                    break;
            }
        }
        else
        {
            // With no module, a flow controller in use has its applied totals reset instead.
            if (this.masterFlowCom.EnableUseFlow)
            {
                this.masterFlowCom.UpdateResetApllied();
            }
        }
        // A new work starts with no head points; LoadWork refills this list from CurvaClass
        // instead.
        _MapJob.MapJob.ListPointsHead.Clear();
        GlobalState.IsWorkOpen = true;
    }

    /// <summary>
    /// keepGuideType true writes the current guide type into the loaded header; false takes the
    /// type from the file. Every call in this file passes false. syncModule decides whether an
    /// enabled module gets the sync dialog. isAuthorized keeps the result of the map loader.
    /// </summary>
    private void LoadWork(string fileName, bool keepGuideType, bool syncModule)
    {
        _BackInfoSect.BackInfoSect.FileToJob = fileName;
        this.isAuthorized = _MapJob.MapJob.LoadListsFromFileV1(_BackInfoSect.BackInfoSect.FileToJob);
        // The GPS reference point is replaced by the one read with the map. This happens before
        // curves and flags are loaded.
        _Gps.Gps.PointReferenceGrade = _MapJob.MapJob.PointReference;
        if (keepGuideType)
        {
            _MapJob.MapJob.MainFileHeader.TypeGuie = (int)_BackInfoSect.BackInfoSect.TypeOfGuie;
        }
        else
        {
            _BackInfoSect.BackInfoSect.TypeOfGuie = (TypeCuves)_MapJob.MapJob.MainFileHeader.TypeGuie;
        }
        CurvaClass.LoadListsFromFile(_BackInfoSect.BackInfoSect.FileToJob);
        CurvaClass.ModoGuia = _BackInfoSect.BackInfoSect.TypeOfGuie;
        // Curve and identified line-curve guides share LoadCurveGuie, and a straight line uses
        // LoadLineGuie(0, 0). Any other guide type loads no guide.
        switch (_BackInfoSect.BackInfoSect.TypeOfGuie)
        {
            case TypeCuves.TypeCurve:
            case TypeCuves.TypeLineCurveIdenty:
                CurvaClass.LoadCurveGuie();
                break;
            case TypeCuves.TypeLine:
                CurvaClass.LoadLineGuie(0f, 0f);
                break;
        }
        // seriInfo must be read from the file before the reads of MainInfoCompu that follow: sync,
        // flow, GPS correction and hectares.
        this.seriInfo.GetFromFile(_BackInfoSect.BackInfoSect.FileToJob);
        if (this.sectionsControl.UEnableModulo && syncModule != false)
        {
            this.OpenSyncDialog();
        }
        else
        {
            if (this.masterFlowCom.EnableUseFlow)
            {
                this.masterFlowCom.UpdateInfoApllied(this.seriInfo.MainInfoCompu.LoteMap.Fertilizante);
                // The flow controller gets the fertiliser from the loaded lot and the tank level
                // currently held in backInfoSync.
                this.masterFlowCom.UpdateLevelTank(backInfoSync.LevelTank);
            }
        }
        _Gps.Gps.CorrectionAcum = this.seriInfo.MainInfoCompu.Varios.CorrectionAcum;
        _Gps.Gps.PointSpeedEdgeDelta = this.seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta;
        // The stored area is in hectares and MapJob takes square metres, so 1.5 ha becomes 15000.
        _MapJob.MapJob.SetHectares(this.seriInfo.MainInfoCompu.LoteMap.Hectareas * 10000f);
        Bandera.LoadFromFile1(_BackInfoSect.BackInfoSect.FileToJob);
        _Malla.Malla.CheckPoint(MachineState.Position, true);
        _MapCsv.MapCsv.OpenFile(_BackInfoSect.BackInfoSect.FileToJob);
        GlobalState.IsWorkOpen = true;
        if (isSimulatorLoaded)
        {
            // The simulator is run up to the offset stored in the loaded header.
            this.RunSimulatorToCount(_MapJob.MapJob.MainFileHeader.OffsetSimulator);
        }
        _MapJob.MapJob.UpdateDiscriminate();
        _MapJob.MapJob.ListPointsHead.Clear();
        // Head points are copied from CurvaClass as an array snapshot after the list is cleared,
        // so earlier points do not stay.
        _MapJob.MapJob.ListPointsHead.AddRange(CurvaClass.ListPointsHead.ToArray());
        // After a load, the virtual antenna counts as invalid. Callers that do not skip the
        // antenna check fail it until something sets IsValid again.
        VirtualAntenna.Status.IsValid = false;
    }

    private void OpenSyncDialog()
    {
        // LoteMap must be copied into the compute info before GetArrayCompuModule builds the array
        // handed to the dialog.
        this.seriInfo.CopyLoteMapToInfoCompu();
        // The sections control's port is closed while the dialog, which receives the same port
        // number and speed, is shown. It is reopened only if it was open before.
        bool portWasOpen = this.sectionsControl.IsPortOpen();
        if (portWasOpen)
        {
            this.sectionsControl.ClosePort();
        }
        SyncDeviceToModuleEE syncArrayToModule = new SyncDeviceToModuleEE(_BackInfoSect.BackInfoSect.PortModuleNumber, _BackInfoSect.BackInfoSect.PortModuleSpeed, _BackInfoSect.BackInfoSect.Idioma, TextLookup.cq(283610963), TextLookup.cq(283610970), this.seriInfo.GetArrayCompuModule());
        syncArrayToModule.ShowDialog();
        syncArrayToModule.Close();
        if (portWasOpen)
        {
            this.sectionsControl.OpenPort();
        }
    }

    /// <summary>
    /// A true flag skips the matching check. Capacity is tested on its own; the rest form a chain
    /// (clock, GPS, work, port, antenna, app) where only the first failing check shows its message
    /// and the later ones are not looked at. At most two messages appear, and the result is true
    /// only when nothing failed. Example: flags (false, false, true, true, true, false) with no GPS
    /// signal show the GPS message, return false and never test the app map.
    /// </summary>
    private bool CheckPreconditions(bool ignoreClock, bool ignoreGps, bool ignoreWork, bool ignorePort, bool ignoreAntenna, bool ignoreApp)
    {
        bool result = true;
        if (_MapJob.MapJob.LimitCapacityReached)
        {
            this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 20, 132);
            result = false;
        }
        // When the clock check is skipped by its flag, control still falls into the else branch,
        // so the GPS check and the checks after it still run.
        if (!nmeaInput.IsActive && !ignoreClock)
        {
            this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 20, 21);
            result = false;
        }
        else
        {
            if (!_Gps.Gps.IsSignAvailable && !ignoreGps)
            {
                this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 20, 22);
                result = false;
            }
            else
            {
                // IsWorkOpen true is what counts here as having a work open. StartNewWork and
                // LoadWork are the places that set it.
                if (!GlobalState.IsWorkOpen && !ignoreWork)
                {
                    this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 16, 63);
                    result = false;
                }
                else
                {
                    if (this.sectionsControl.StatusRs232.Fail && !ignorePort)
                    {
                        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 217, 218);
                        result = false;
                    }
                    else
                    {
                        if (!VirtualAntenna.Status.IsValid && !ignoreAntenna)
                        {
                            this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 16, 223);
                            result = false;
                        }
                        else
                        {
                            if (!GlobalState.IsAppMapLoaded && !ignoreApp)
                            {
                                this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 16, 228);
                                result = false;
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// At item 0, the first click only turns display mode on and later clicks rotate. At any other
    /// item, display mode is turned off and the key rotates. OnSpeedDisplayClick follows the same
    /// rule for the speed key.
    /// </summary>
    private void OnDisplayRotateClick(object sender, EventArgs e)
    {
        if (this.doseKey.ItemIndex == 0)
        {
            if (!this.doseKey.ModoDisplay)
            {
                this.doseKey.ModoDisplay = true;
            }
            else
            {
                this.doseKey.RotateItem();
            }
        }
        else
        {
            this.doseKey.ModoDisplay = false;
            this.doseKey.RotateItem();
        }
        this.RefreshDisplays(true);
    }

    private void OnDoseEnterClick(object sender, EventArgs e)
    {
        // In speed-manual mode the clock, GPS and work checks are skipped. The port, antenna and
        // app checks are always skipped here.
        if (this.CheckPreconditions(_BackInfoSect.BackInfoSect.SpeedManualMode, _BackInfoSect.BackInfoSect.SpeedManualMode, _BackInfoSect.BackInfoSect.SpeedManualMode, true, true, true))
        {
            CEnterValue resultEnterValue = new CEnterValue(TextLookup.cq(283610949), this.seriInfo.MainInfoCompu.LoteMap.DosisManual.ToString());
            resultEnterValue.ShowDialog();
            if (resultEnterValue.Resu)
            {
                try
                {
                    // Set before the conversion, so a typed value that Convert.ToSingle rejects
                    // still leaves the mode at Manual, with DosisManual unchanged and the error
                    // message shown.
                    _BackInfoSect.BackInfoSect.VariModeConsigna = ModeConsigna.Manual;
                    this.seriInfo.MainInfoCompu.LoteMap.DosisManual = Convert.ToSingle(resultEnterValue.ResuValue);
                    // The info file is saved only outside speed-manual mode; in that mode the new
                    // dose is held in memory only.
                    if (!_BackInfoSect.BackInfoSect.SpeedManualMode)
                    {
                        this.seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
                    }
                }
                catch
                {
                    this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 6, 7);
                }
            }
            resultEnterValue.Close();
        }
    }

    private void OnSpeedDisplayClick(object sender, EventArgs e)
    {
        if (this.speedKey.ItemIndex == 0)
        {
            if (!this.speedKey.ModoDisplay)
            {
                this.speedKey.ModoDisplay = true;
            }
            else
            {
                this.speedKey.RotateItem();
            }
        }
        else
        {
            this.speedKey.ModoDisplay = false;
            this.speedKey.RotateItem();
        }
        this.RefreshDisplays(true);
    }

    /// <summary>
    /// When the function is enabled, each call flips speed-manual mode, shows a message and shows
    /// or hides the up and down keys with it. When disabled, the mode and keys are forced off
    /// without a message.
    /// </summary>
    private void OnSpeedManualToggle(object sender, EventArgs e)
    {
        if (_BackInfoSect.BackInfoSect.SpeedManualEnableFuntion)
        {
            if (_BackInfoSect.BackInfoSect.SpeedManualMode)
            {
                this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 58, 221);
                _BackInfoSect.BackInfoSect.SpeedManualMode = false;
                this.speedDownKey.Visible = false;
                this.speedUpKey.Visible = false;
                this.speedKey.SelectImage = false;
                return;
            }
            this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 58, 222);
            _BackInfoSect.BackInfoSect.SpeedManualMode = true;
            this.speedDownKey.Visible = true;
            this.speedUpKey.Visible = true;
            this.speedKey.SelectImage = true;
            this.speedDownKey.BringToFront();
            this.speedUpKey.BringToFront();
            return;
        }
        else
        {
            _BackInfoSect.BackInfoSect.SpeedManualMode = false;
            this.speedDownKey.Visible = false;
            this.speedUpKey.Visible = false;
            this.speedKey.SelectImage = false;
        }
    }

    private void OnSpeedIncrease(object sender, EventArgs e)
    {
        // Steps of 0.5 with no upper limit.
        _BackInfoSect.BackInfoSect.SpeedManualValue += 0.5f;
        this.RefreshDisplays(true);
    }

    private void OnSpeedDecrease(object sender, EventArgs e)
    {
        // Steps down only from 0.5 or more, so this handler never takes the value below zero. For
        // example, 0.3 stays 0.3 and 1.0 goes to 0.5.
        if (_BackInfoSect.BackInfoSect.SpeedManualValue >= 0.5f)
        {
            _BackInfoSect.BackInfoSect.SpeedManualValue -= 0.5f;
            this.RefreshDisplays(true);
        }
    }

    private void OnAppMapPanelShow(object sender, EventArgs e)
    {
        // Besides the capacity check, needs the clock, GPS and a loaded application map (ignoreApp
        // false). The work check is skipped.
        if (this.CheckPreconditions(false, false, true, true, true, false))
        {
            this.appMapPanel.Visible = true;
            this.appMapPanel.BringToFront();
        }
    }

    private void OnAppMapPanelHide(object sender, EventArgs e)
    {
        this.appMapPanel.Visible = false;
    }

    /// <summary>
    /// Refused while mapping. Turning the GPS reference off needs no checks; turning it on also
    /// needs an open work and an application map. In both cases the map is reloaded with the new
    /// reference setting.
    /// </summary>
    private void OnReferenceToggle(object sender, EventArgs e)
    {
        if (!GlobalState.IsMapping)
        {
            if (_ShpApp.ShpApp.ToReferenceToGps)
            {
                _ShpApp.ShpApp.ToReferenceToGps = false;
                _ShpApp.ShpApp.LoadListsFromFile(_BackInfoSect.BackInfoSect.MapAppFile, false, _Gps.Gps.PointReferenceGrade);
            }
            else
            {
                if (this.CheckPreconditions(false, false, false, true, true, false))
                {
                    _ShpApp.ShpApp.ToReferenceToGps = true;
                    _ShpApp.ShpApp.LoadListsFromFile(_BackInfoSect.BackInfoSect.MapAppFile, true, _Gps.Gps.PointReferenceGrade);
                }
            }
            // RefreshImagesRequested is set after either direction.
            GlobalState.RefreshImagesRequested = true;
            return;
        }
        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 225, 227);
    }

    private void OnAppMapZoomIn(object sender, EventArgs e)
    {
        if (_ShpApp.ShpApp.ToReferenceToGps)
        {
            // Zoom in multiplies by 1.3 and zoom out divides by it, so one of each returns the
            // same value up to float rounding (1.0 to 1.3 and back to 1.0). Both do nothing unless
            // the map is referenced to GPS.
            _BackInfoSect.BackInfoSect.MapAppZoomGrf *= 1.3f;
            _ShpApp.ShpApp.ZoomGrf = _BackInfoSect.BackInfoSect.MapAppZoomGrf;
        }
    }

    private void OnAppMapZoomOut(object sender, EventArgs e)
    {
        if (_ShpApp.ShpApp.ToReferenceToGps)
        {
            _BackInfoSect.BackInfoSect.MapAppZoomGrf /= 1.3f;
            _ShpApp.ShpApp.ZoomGrf = _BackInfoSect.BackInfoSect.MapAppZoomGrf;
        }
    }

    /// <summary>
    /// The sender's Tag picks key 1, 2 or 3. All three keys are deactivated first, so a cancelled
    /// dialog, a rejected value or any other tag leaves none active. The registry is saved at the
    /// end in every case.
    /// </summary>
    private void OnDoseKeyLongPress(object sender, EventArgs e)
    {
        CEnterValue resultEnterValue;
        string tmpMsn = TextLookup.cq(283610949);
        this.dosisKey1.KeyActive = false;
        this.dosisKey2.KeyActive = false;
        this.dosisKey3.KeyActive = false;
        switch (Convert.ToInt32(((TeclaSimTxt)sender).Tag))
        {
            case 1:
                resultEnterValue = new CEnterValue(tmpMsn, _BackInfoSect.BackInfoSect.VariDosisManual1.ToString());
                resultEnterValue.ShowDialog();
                if (resultEnterValue.Resu)
                {
                    try
                    {
                        _BackInfoSect.BackInfoSect.VariDosisManual1 = Convert.ToSingle(resultEnterValue.ResuValue);
                        // The key text is written with the same format string as in StartNewWork,
                        // which is the text OnDoseKeyMouseUp later reads back as a number.
                        this.dosisKey1.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual1.ToString(TextLookup.cq(283609459));
                        this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual1;
                        _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 1;
                        this.dosisKey1.KeyActive = true;
                    }
                    catch
                    {
                        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 6, 7);
                    }
                }
                resultEnterValue.Close();
                break;
            case 2:
                resultEnterValue = new CEnterValue(tmpMsn, _BackInfoSect.BackInfoSect.VariDosisManual2.ToString());
                resultEnterValue.ShowDialog();
                if (resultEnterValue.Resu)
                {
                    try
                    {
                        _BackInfoSect.BackInfoSect.VariDosisManual2 = Convert.ToSingle(resultEnterValue.ResuValue);
                        this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual2;
                        this.dosisKey2.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual2.ToString(TextLookup.cq(283609459));
                        _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 2;
                        this.dosisKey2.KeyActive = true;
                    }
                    catch
                    {
                        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 6, 7);
                    }
                }
                resultEnterValue.Close();
                break;
            case 3:
                resultEnterValue = new CEnterValue(tmpMsn, _BackInfoSect.BackInfoSect.VariDosisManual3.ToString());
                resultEnterValue.ShowDialog();
                if (resultEnterValue.Resu)
                {
                    try
                    {
                        _BackInfoSect.BackInfoSect.VariDosisManual3 = Convert.ToSingle(resultEnterValue.ResuValue);
                        this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual3;
                        this.dosisKey3.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual3.ToString(TextLookup.cq(283609459));
                        _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 3;
                        this.dosisKey3.KeyActive = true;
                    }
                    catch
                    {
                        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 6, 7);
                    }
                }
                resultEnterValue.Close();
                break;
        }
        _BackInfoSect.BackInfoSect.SaveToRegistry();
    }

    /// <summary>
    /// A short tap selects a dose key. It takes the value from the key's displayed text, sets
    /// DosisManual and remembers the selection. Any tag other than 1 to 3 leaves all keys inactive.
    /// </summary>
    private void OnDoseKeyMouseUp(object sender, MouseEventArgs e)
    {
        this.sidePanelKey.Visible = true;
        // sidePanelCountdown is set back to 5 whenever the side panel is shown by a touch.
        this.sidePanelCountdown = 5;
        this.dosisKey1.KeyActive = false;
        this.dosisKey2.KeyActive = false;
        this.dosisKey3.KeyActive = false;
        switch (Convert.ToInt32(((TeclaSimTxt)sender).Tag))
        {
            case 1:
                this.dosisKey1.KeyActive = true;
                _BackInfoSect.BackInfoSect.VariDosisManual1 = Convert.ToSingle(this.dosisKey1.TextKey);
                this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual1;
                _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 1;
                break;
            case 2:
                this.dosisKey2.KeyActive = true;
                _BackInfoSect.BackInfoSect.VariDosisManual2 = Convert.ToSingle(this.dosisKey2.TextKey);
                this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual2;
                _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 2;
                break;
            case 3:
                this.dosisKey3.KeyActive = true;
                _BackInfoSect.BackInfoSect.VariDosisManual3 = Convert.ToSingle(this.dosisKey3.TextKey);
                this.seriInfo.MainInfoCompu.LoteMap.DosisManual = _BackInfoSect.BackInfoSect.VariDosisManual3;
                _BackInfoSect.BackInfoSect.VariDosisManualKeySelected = 3;
                break;
        }
        // With SpeedManualMode true, the save is skipped whatever the checks return, although the
        // capacity message can still appear. Otherwise the clock, GPS and work checks must pass.
        if (this.CheckPreconditions(_BackInfoSect.BackInfoSect.SpeedManualMode, _BackInfoSect.BackInfoSect.SpeedManualMode, _BackInfoSect.BackInfoSect.SpeedManualMode, true, true, true) && !_BackInfoSect.BackInfoSect.SpeedManualMode)
        {
            this.seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
        }
    }

    /// <summary>
    /// Both structures are filled from the registry, and one is chosen by IsFirmwareNew. It is
    /// marshalled into unmanaged memory and copied into a byte array of exactly its size. The
    /// finally block frees that memory even when marshalling throws.
    /// </summary>
    public byte[] ToBytes()
    {
        _BackInfoSectSyncro.BackInfoSectSyncro backInfoSectSyncro = default(_BackInfoSectSyncro.BackInfoSectSyncro);
        _BackInfoSectSyncro1024.BackInfoSectSyncro backInfoSectSyncro1024 = default(_BackInfoSectSyncro1024.BackInfoSectSyncro);
        backInfoSectSyncro.GetInfoFromRegistry();
        backInfoSectSyncro1024.GetInfoFromRegistry();
        int length;
        // IsFirmwareNew picks which structure layout is serialized. The byte length always comes from
        // that same structure.
        if (GlobalState.IsFirmwareNew)
        {
            length = Marshal.SizeOf(backInfoSectSyncro);
        }
        else
        {
            length = Marshal.SizeOf(backInfoSectSyncro1024);
        }
        byte[] array = new byte[length];
        IntPtr intPtr = Marshal.AllocHGlobal(length);
        try
        {
            if (GlobalState.IsFirmwareNew)
            {
                // fDeleteOld is false because the buffer was just allocated and holds no earlier
                // structure.
                Marshal.StructureToPtr(backInfoSectSyncro, intPtr, false);
            }
            else
            {
                Marshal.StructureToPtr(backInfoSectSyncro1024, intPtr, false);
            }
            Marshal.Copy(intPtr, array, 0, length);
        }
        finally
        {
            Marshal.FreeHGlobal(intPtr);
        }
        return array;
    }

    /// <summary>
    /// IsRegulatorUp stays true only while the key is held down. Showing the side panel and setting
    /// the countdown to 5 happens on press here, but on release for the down key.
    /// </summary>
    private void OnRegulatorUpPressed(object sender, MouseEventArgs e)
    {
        GlobalState.IsRegulatorUp = true;
        this.sidePanelKey.Visible = true;
        this.sidePanelCountdown = 5;
    }

    private void OnRegulatorUpReleased(object sender, MouseEventArgs e)
    {
        GlobalState.IsRegulatorUp = false;
    }

    private void OnRegulatorDownPressed(object sender, MouseEventArgs e)
    {
        GlobalState.IsRegulatorDown = true;
    }

    private void OnRegulatorDownReleased(object sender, MouseEventArgs e)
    {
        GlobalState.IsRegulatorDown = false;
        this.sidePanelKey.Visible = true;
        this.sidePanelCountdown = 5;
    }

    private void OnPlayExternPressed(object sender, EventArgs e)
    {
        // Only raises PlayRequested and starts nothing itself. It is ignored while already started
        // or when external play/stop is disabled.
        if (!GlobalState.IsStarted && _BackInfoSect.BackInfoSect.PlayStopExternEnable)
        {
            GlobalState.PlayRequested = true;
        }
    }

    private void OnStopExternPressed(object sender, EventArgs e)
    {
        // Acts only while started and with external play/stop enabled; StopAndSaveSections does
        // the stop.
        if (GlobalState.IsStarted && _BackInfoSect.BackInfoSect.PlayStopExternEnable)
        {
            this.StopAndSaveSections();
        }
    }

    private void OnRefreshPanels(object sender, EventArgs e)
    {
        this.ApplyPanelVisibility();
    }

    /// <summary>
    /// Switching Manual to Map needs the clock, GPS and an open work, with the app check skipped.
    /// Switching Map to Manual has no checks. The manual consigna panel is shown only when it is
    /// enabled. Both directions ask for an image refresh and hide the main controls.
    /// </summary>
    private void OnConsignaModeClick(object sender, MouseEventArgs e)
    {
        if (_BackInfoSect.BackInfoSect.VariModeConsigna == ModeConsigna.Manual)
        {
            if (this.CheckPreconditions(false, false, false, true, true, true))
            {
                _BackInfoSect.BackInfoSect.VariModeConsigna = ModeConsigna.Map;
                this.consignaPanel.Visible = false;
            }
        }
        else
        {
            _BackInfoSect.BackInfoSect.VariModeConsigna = ModeConsigna.Manual;
            if (_BackInfoSect.BackInfoSect.VariPanelConsignaManualEnable)
            {
                this.appMapPanel.Visible = false;
                this.consignaPanel.Visible = true;
                this.consignaPanel.BringToFront();
            }
        }
        GlobalState.RefreshImagesRequested = true;
        this.SetMainControlsVisible(false);
    }

    /// <summary>
    /// Each control is flipped on its own, so if their visibility differs beforehand it stays
    /// different after the flip.
    /// </summary>
    private void OnToggleKeysClick(object sender, MouseEventArgs e)
    {
        this.lotResetKey.Visible = !this.lotResetKey.Visible;
        this.lotResetKey.BringToFront();
        this.consignaModeKey.Visible = !this.consignaModeKey.Visible;
        this.consignaModeKey.BringToFront();
        this.tankLevelPicture.Visible = !this.tankLevelPicture.Visible;
        this.tankLevelPicture.BringToFront();
    }

    /// <summary>
    /// After a yes, this follows the same reset, save and sync-or-flow-reset sequence as
    /// StartNewWork. The main controls are hidden whether or not the user confirms.
    /// </summary>
    private void OnResetClick(object sender, MouseEventArgs e)
    {
        if (this.messages.MostrarSiNo(_BackInfoSect.BackInfoSect.Idioma, 25, 210))
        {
            this.seriInfo.ResetInfoMap();
            this.seriInfo.ResetInfoCompu();
            this.seriInfo.Save(_BackInfoSect.BackInfoSect.FileToJob);
            if (this.sectionsControl.UEnableModulo)
            {
                this.OpenSyncDialog();
            }
            else
            {
                if (this.masterFlowCom.EnableUseFlow)
                {
                    this.masterFlowCom.UpdateResetApllied();
                }
            }
        }
        this.SetMainControlsVisible(false);
    }

    private void OnBlankClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Only raises a flag; this handler sends nothing to the module.
    /// </summary>
    private void OnRegulatorModeChanged(object sender, EventArgs e)
    {
        GlobalState.RegulatorModeChanged = true;
    }

    private void OnSectionsModeChanged(object sender, EventArgs e)
    {
        GlobalState.SectionsModeChanged = true;
    }

    /// <summary>
    /// Any regulator mode other than automatic shows the manual valve image; likewise, any sections
    /// mode other than automatic shows the manual sections image.
    /// </summary>
    private void UpdateModeImages()
    {
        if (this.backInfoSync.ValvuleRegModeWork1 == ValvuleRegModeWork.ModeAutomatic)
        {
            this.regulatorModeIcon.Image = ImageResources.ValveAutoImage();
        }
        else
        {
            this.regulatorModeIcon.Image = ImageResources.ValveManualImage();
        }
        if (this.backInfoSync.SectionsModeWork1 == SectionsModeWork.ModeAutomatic)
        {
            this.sectionsModeIcon.Image = ImageResources.SectionsAutoImage();
            return;
        }
        this.sectionsModeIcon.Image = ImageResources.SectionsManualImage();
    }

    /// <summary>
    /// Automatic becomes manual, and any other mode becomes automatic. The icons and panels are
    /// updated before the module is told.
    /// </summary>
    private void OnValveModeClick(object sender, MouseEventArgs e)
    {
        if (this.backInfoSync.ValvuleRegModeWork1 == ValvuleRegModeWork.ModeAutomatic)
        {
            this.backInfoSync.ValvuleRegModeWork1 = ValvuleRegModeWork.ModeManually;
        }
        else
        {
            this.backInfoSync.ValvuleRegModeWork1 = ValvuleRegModeWork.ModeAutomatic;
        }
        this.UpdateModeImages();
        this.ApplyPanelVisibility();
        // A module with new firmware gets only the regulator mode. Otherwise both modes are sent together.
        if (GlobalState.IsFirmwareNew)
        {
            this.sectionsControl.SendMsnSetModesWorkRegulator(this.backInfoSync.ValvuleRegModeWork1);
            return;
        }
        this.sectionsControl.SendMsnSetModesWork(this.backInfoSync.ValvuleRegModeWork1, this.backInfoSync.SectionsModeWork1);
    }

    /// <summary>
    /// A manual regulator always shows the regulator keys panel. An automatic regulator shows the
    /// consigna panel in Manual consigna mode and the application map panel in Map mode. Any other
    /// combination changes no panel.
    /// </summary>
    private void ApplyPanelVisibility()
    {
        switch (_BackInfoSect.BackInfoSect.VariModeConsigna)
        {
            case ModeConsigna.Manual:
                switch (this.backInfoSync.ValvuleRegModeWork1)
                {
                    case ValvuleRegModeWork.ModeAutomatic:
                        this.regulatorKeysPanel.Visible = false;
                        this.appMapPanel.Visible = false;
                        this.consignaPanel.Visible = true;
                        return;

                    case ValvuleRegModeWork.ModeManually:
                        this.appMapPanel.Visible = false;
                        this.consignaPanel.Visible = false;
                        this.regulatorKeysPanel.Visible = true;
                        return;
                    default:
                        return;
                }
            case ModeConsigna.Map:
                switch (this.backInfoSync.ValvuleRegModeWork1)
                {
                    case ValvuleRegModeWork.ModeAutomatic:
                        this.regulatorKeysPanel.Visible = false;
                        this.appMapPanel.Visible = true;
                        this.consignaPanel.Visible = false;
                        return;

                    case ValvuleRegModeWork.ModeManually:
                        this.appMapPanel.Visible = false;
                        this.consignaPanel.Visible = false;
                        this.regulatorKeysPanel.Visible = true;
                        return;
                    default:
                        return;
                }
        }
    }

    /// <summary>
    /// Toggles between automatic and off, and any non-automatic mode becomes automatic.
    /// ProcessSects.ModeAuto and sectionsControl.UModeWork are updated before the mode is sent, so
    /// local processing and the module agree.
    /// </summary>
    private void OnSectionsModeClick(object sender, MouseEventArgs e)
    {
        if (this.backInfoSync.SectionsModeWork1 == SectionsModeWork.ModeAutomatic)
        {
            this.backInfoSync.SectionsModeWork1 = SectionsModeWork.ModeOff;
            _MapJob.MapJob.ProcessSects.ModeAuto = false;
        }
        else
        {
            this.backInfoSync.SectionsModeWork1 = SectionsModeWork.ModeAutomatic;
            _MapJob.MapJob.ProcessSects.ModeAuto = true;
        }
        this.sectionsControl.UModeWork = this.backInfoSync.SectionsModeWork1;
        this.UpdateModeImages();
        if (GlobalState.IsFirmwareNew)
        {
            this.sectionsControl.SendMsnSetModesWorkSections(this.backInfoSync.SectionsModeWork1);
            return;
        }
        this.sectionsControl.SendMsnSetModesWork(this.backInfoSync.ValvuleRegModeWork1, this.backInfoSync.SectionsModeWork1);
    }

    private void OnMapButtonClick(object sender, MouseEventArgs e)
    {
        // The port check runs only when the module is enabled, and the antenna check only when the
        // virtual antenna is in use. The app check is always skipped.
        if (this.CheckPreconditions(false, false, false, !this.sectionsControl.UEnableModulo, !GlobalState.UseVirtualAntenna, true))
        {
            // The shift bar appears only when a guide of the current type is loaded and
            // allowMapButton is set. A missing guide shows a message, and other guide types do
            // nothing.
            if (_BackInfoSect.BackInfoSect.TypeOfGuie == TypeCuves.TypeLine)
            {
                if (CurvaClass.IsLineABLoad())
                {
                    if (this.allowMapButton)
                    {
                        this.guideShiftBar.Enabled = true;
                        this.guideShiftBar.Visible = true;
                        this.guideShiftBar.BringToFront();
                        return;
                    }
                }
                else
                {
                    this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 198, 199);
                    return;
                }
            }
            else
            {
                if (_BackInfoSect.BackInfoSect.TypeOfGuie == TypeCuves.TypeCurve || _BackInfoSect.BackInfoSect.TypeOfGuie == TypeCuves.TypeLineCurveIdenty)
                {
                    if (CurvaClass.IsLineCurveLoad() || CurvaClass.IsLineCurveIdentyLoad())
                    {
                        if (this.allowMapButton)
                        {
                            this.guideShiftBar.Enabled = true;
                            this.guideShiftBar.Visible = true;
                            this.guideShiftBar.BringToFront();
                            return;
                        }
                    }
                    else
                    {
                        this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 198, 199);
                        return;
                    }
                }
            }
        }
    }

    private void OnLevelTankClick(object sender, MouseEventArgs e)
    {
        // Needs either the module or the flow controller. The prompt is pre-filled with the
        // registry tank capacity, not the current level.
        if (this.sectionsControl.UEnableModulo || this.masterFlowCom.EnableUseFlow)
        {
            CEnterValue resultEnterValue = new CEnterValue(TextLookup.cq(283611045), _BackInfoSect.BackInfoSect.RegCapacityTank.ToString());
            resultEnterValue.ShowDialog();
            if (resultEnterValue.Resu)
            {
                try
                {
                    // Convert.ToUInt16 accepts whole numbers from 0 to 65535. Text such as 12.5 or
                    // -3 throws and shows the message instead. When both the module and the flow
                    // controller are present, the module is the one updated.
                    this.backInfoSync.LevelTank = Convert.ToUInt16(resultEnterValue.ResuValue);
                    if (this.sectionsControl.UEnableModulo)
                    {
                        this.sectionsControl.SendMsnSetLevelTank(this.backInfoSync.LevelTank);
                    }
                    else
                    {
                        this.masterFlowCom.UpdateLevelTank(this.backInfoSync.LevelTank);
                    }
                }
                catch
                {
                    this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 25, 152);
                }
            }
            // These flags are set whether the entry was accepted, cancelled or rejected.
            ReloadFlags.LevelSoundEnabled = true;
            ReloadFlags.LevelNoticePending = true;
        }
        else
        {
            this.messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 25, 362);
        }
        this.SetMainControlsVisible(false);
    }

    private void OnMasterFlowMasterChanged(object sender, EventArgs e)
    {
        // Master on requests play, and master off stops and saves. Each acts only with master use
        // enabled and only when the run state is the opposite of the request.
        if (_MasterFlowRs232Com.MasterFlowRs232Com.Status.Master)
        {
            if (!GlobalState.IsStarted && this.masterFlowCom.EnableUseMaster)
            {
                GlobalState.PlayRequested = true;
                return;
            }
        }
        else
        {
            if (GlobalState.IsStarted && this.masterFlowCom.EnableUseMaster)
            {
                this.StopAndSaveSections();
            }
        }
    }
}
