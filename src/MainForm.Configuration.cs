/*
 * Copies stored settings into the static and instance settings of the map, GPS, guidance,
 * machine-drawing, flag, grid and serial-module classes, and sets which form controls are shown.
 * ApplyConfiguration reads mostly from BackInfoSect, and clamps the zoom and the vertical antenna
 * offset before other values are derived from them. UpdateSectionsVisibility first clears the
 * module and section state shared through GlobalState, MapJob, MachineFP and sectionsControl. It
 * then rebuilds that state from the work-system mode, the regulator mode and the section mode, in
 * that order. Several assignments depend on order: mapZoom before MapJob.ZoomGeneral,
 * UseVirtualAntenna before MapJob.ToUseCurveMachine, the NoLine replacement before
 * CurvaClass.ModoGuia, and MapJob.ColorNoOverlap before the perimeter line colour.
 */
using _MapCsv;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using _BackInfoSect;
using _OpenGL;
using _Gps;
using _ShpApp;
using _FuncionesRS232;
using _MapJob;
using _Malla;
using _MachinesFP;
using _Curvas;
using _Banderas;
using _VirtualAntenna;
using _GetStringIdioma;
using _SectClassAux;
using _MasterFlowRs232Com;
using _SwicherRs232Com;


public sealed partial class MainForm : Form
{
    /// <summary>
    /// Can be run more than once. Every value here is written again from the current settings, and
    /// the map bitmap and its canvas are replaced on each pass.
    /// </summary>
    private void ApplyConfiguration() //Configuración principal
    {
        UpdateSectionWidths();

        //Language form

        AlarmTexts.Regulation = GetStringIdioma.GetString(_BackInfoSect.BackInfoSect.Idioma, 400);
        AlarmTexts.Level = GetStringIdioma.GetString(_BackInfoSect.BackInfoSect.Idioma, 401);
        AlarmTexts.SectionFailure = GetStringIdioma.GetString(_BackInfoSect.BackInfoSect.Idioma, 420);

        // The zoom is clamped before mapZoom is derived from it, so the map scale never uses
        // a zoom above 80. A value below 46 becomes 46.8, while one from 46 up to 46.8 is kept as
        // it is. With AnchoLabor 10 and zoom 60, mapZoom is 10 / 20 * 60 = 30.
        if (_BackInfoSect.BackInfoSect.Zoom < 46)
        {
            _BackInfoSect.BackInfoSect.Zoom = 46.8; //Zoom mínimo
        }
        if (_BackInfoSect.BackInfoSect.Zoom > 80)
        {
            _BackInfoSect.BackInfoSect.Zoom = 80; //Zoom máximo
        }
        //Torna a convertir la variable: ANCHO DE LABOR. Esta es la escala cm por pixeles
        mapZoom = (float)(_BackInfoSect.BackInfoSect.AnchoLabor / 20.0 * _BackInfoSect.BackInfoSect.Zoom);

        // Only the magnitude of the vertical antenna offset is tested. A magnitude above 10 is
        // saved back as 10 with its sign kept, so -12 is stored as -10.
        float offsetMagnitude = (float)Math.Abs(_BackInfoSect.BackInfoSect.OffsetAntenaY);
        if (offsetMagnitude > 10)
        {
            offsetMagnitude = 10; //Máximo valor permitido
            _BackInfoSect.BackInfoSect.OffsetAntenaY = _BackInfoSect.BackInfoSect.OffsetAntenaY < 0 ? -10 : 10;
        }

        // UseVirtualAntenna is cleared first, so running this again with an offset of 0.1 or less turns
        // the curve model off. MapJob.ToUseCurveMachine copies this flag further down, so that
        // assignment must stay after this block.
        GlobalState.UseVirtualAntenna = false;
        if (offsetMagnitude > 0.1f) //Usar modelo con curva
        {
            GlobalState.UseVirtualAntenna = true;
            if (offsetMagnitude < 2.5f) //No siendo menor a 2.5
            {
                offsetMagnitude = 2.5f; //Menor valor permitido
            }
        }
        // VirtualAntenna takes the stored offset, with its sign and the cap of 10, not offsetMagnitude.
        VirtualAntenna.Setup.OffsetVertical = (float)_BackInfoSect.BackInfoSect.OffsetAntenaY;
        // The two averaging counts CuMaSpAnAverageCount and CuMaTrayectoryAverageCount also go to
        // MapJob.SpAnAverageCount and MapJob.TrajectoryAverageCount further down, so the virtual
        // antenna and the map job always average over the same counts.
        VirtualAntenna.Setup.SpeedAngularAverageCount = _BackInfoSect.BackInfoSect.CuMaSpAnAverageCount;
        VirtualAntenna.Setup.FactorAjustmentSpeedAngular = _BackInfoSect.BackInfoSect.CuMaFactorAjustmentSpeedAngular;
        VirtualAntenna.Setup.ResuAzimutRadAverageCount = _BackInfoSect.BackInfoSect.CuMaTrayectoryAverageCount;

        // modo normal. OpenGL Manual
        if (_BackInfoSect.BackInfoSect.ModeLightingMap == _BackInfoSect.ModeLighting.Day)
        {
            // Only Day picks the day colour. Every other lighting mode takes the night colour. The
            // stored value goes through Convert.ToInt32, and Color.FromArgb reads the resulting
            // int as one packed ARGB value, alpha included.
            OpenGl.OpenGlAux(this, Color.FromArgb(Convert.ToInt32(_BackInfoSect.BackInfoSect.ColorBackgroundDay)));
        }
        else //modo noche
        {
            OpenGl.OpenGlAux(this, Color.FromArgb(Convert.ToInt32(_BackInfoSect.BackInfoSect.ColorBackgroundNight)));
        }


        OpenGl.EstablecerTamañoPantalla(0, 39, 800, 340);
        OpenGl.OffsetMachineY = -7f;

        // Unlike the MFR and switch ports further down, the antenna port name is assigned with no
        // check for an empty setting.
        antennaPort.PortName = BackInfoSect.PortAntenaNumber;
        antennaPort.BaudRate = BackInfoSect.PortAntenaSpeed;

        configButton.Visible = BackInfoSect.EnableKeyOtherConf;

        // The one flag EnableInfoSaveFile shows or hides all four file buttons together.
        resetButton.Visible = BackInfoSect.EnableInfoSaveFile;
        loadListsButton.Visible = BackInfoSect.EnableInfoSaveFile;
        saveListsButton.Visible = BackInfoSect.EnableInfoSaveFile;
        buttonF.Visible = BackInfoSect.EnableInfoSaveFile;

        // The panel is placed at a fixed spot. BringToFront keeps it drawn above its sibling
        // controls there.
        manufacturerPanel.Location = new Point(3, 123);
        manufacturerPanel.Visible = BackInfoSect.EnableInfoFabricante;
        manufacturerPanel.BringToFront();

        cutTestPanel.Visible = BackInfoSect.EnablePanelCorteVirtualInfoTest;

        //=======================================================
        if (BackInfoSect.SpeedManualEnableFuntion == false)
        {
            // Only the disabled case is handled. When the manual speed function is enabled, this
            // method leaves SpeedManualMode and the visibility of both speed keys as they were.
            BackInfoSect.SpeedManualMode = false;
            speedDownKey.Visible = false;
            speedUpKey.Visible = false;
            speedKey.SelectImage = false;
        }

        MapCsv.PathWorks = _BackInfoSect.BackInfoSect.PathWorksJob;
        Gps.ReadGradesEnableWithSpeed = _BackInfoSect.BackInfoSect.ReadGradesEnableWithSpeed;
        Gps.ReadGradesConditionSpeed = _BackInfoSect.BackInfoSect.ReadGradesConditionSpeed;
        Gps.AnchoLabor = (float)_BackInfoSect.BackInfoSect.AnchoLabor;
        Gps.SpeedAverageCount = _BackInfoSect.BackInfoSect.SpeedAverageCount;
        Gps.GradesAverageCount = _BackInfoSect.BackInfoSect.GradesAverageCount;
        Gps.Apertura = _BackInfoSect.BackInfoSect.iApertura;
        Gps.PathWorks = _BackInfoSect.BackInfoSect.PathRunApplication;
        Gps.FiltroSpeedCeroEnable = _BackInfoSect.BackInfoSect.FilterSpeedZeroEnable;
        Gps.SpeedUmbralMin = (float)_BackInfoSect.BackInfoSect.SpeedUmbralMin;
        Gps.ToForceInitFvc = true;

        // TypeAntena values 0 to 4 are antenna models. Anything higher selects a simulator file.
        int bTempSimu = _BackInfoSect.BackInfoSect.TypeAntena;
        if (bTempSimu > 4) //Los primeros cuatro modelos son modelos para antenas
        {
            bool bRefresh = false;
            // The file is loaded again only when the stored antennaType differs from the
            // configured type. If they match, bRefresh stays false.
            if (antennaType != bTempSimu)//Recarga el csv si es necesario
            {
                bRefresh = true;
            }

            Gps.SimulatorAutoRef = _BackInfoSect.BackInfoSect.SimulatorAutoRef;
            simulatorContinueCheckBox.Checked = _BackInfoSect.BackInfoSect.SimulatorContinue;
            autoRefCheckBox.Checked = _BackInfoSect.BackInfoSect.SimulatorAutoRef;


            // The simulator number is the type less 4 and is appended to the looked-up file
            // prefix, so TypeAntena 6 loads the file ending in 2.
            bTempSimu = bTempSimu - 4;
            // On success the label is shown and ProcessSimulatorUntilRmc runs at once. On failure
            // a message is shown and the simulator is switched off.
            if (Gps.LoadFileForSimulator(TextLookup.Get(283610250) + bTempSimu.ToString(), bRefresh))
            {
                simulatorLabel.Visible = true;
                isSimulatorLoaded = true;
                ProcessSimulatorUntilRmc();
            }
            else
            {
                //==============================
                messages.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 15, 169);
                //==============================
                simulatorLabel.Visible = false;
                isSimulatorLoaded = false;
                Gps.SimulatorEnable = false;
            }
        }
        else
        {
            // Choosing an antenna model switches the simulator off and disposes any simulator
            // reader still held by Gps.
            simulatorLabel.Visible = false;
            isSimulatorLoaded = false;
            Gps.SimulatorEnable = false;
            if (Gps.StreamReaderSimulator != null)
            {
                Gps.StreamReaderSimulator.Dispose();
            }
        }

        Gps.DistanceOutReference = (float)_BackInfoSect.BackInfoSect.DistanceOutReference; //Distancia entre antenas y apero
        // Both antenna point offsets are reset to zero on every pass, whatever their earlier
        // values.
        Gps.PointOffsetAntenaX = 0;
        Gps.PointOffsetAntenaY = 0;
        Gps.CorrectionAcum = seriInfo.MainInfoCompu.Varios.CorrectionAcum;
        Gps.PointSpeedEdgeDelta = seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta;

        // NoLine is replaced by the two-point line, and this comes before CurvaClass.ModoGuia
        // reads TypeOfGuie. Guidance therefore never receives NoLine from this method, and the
        // replaced value is also written back to the settings.
        if (_BackInfoSect.BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.NoLine)
        {
            _BackInfoSect.BackInfoSect.TypeOfGuie = TypesPoint.TypeCuves.DosPuntosLinea;
        }

        MapJob.PathWorks = _BackInfoSect.BackInfoSect.PathWorksJob;
        MapJob.WidthWork = (float)_BackInfoSect.BackInfoSect.AnchoLabor;
        // Uses the mapZoom derived above from the clamped zoom. The clamp has to run before this
        // line.
        MapJob.ZoomGeneral = mapZoom;
        MapJob.ToReferenceToGps = _BackInfoSect.BackInfoSect.ShpJobToReferenceToGps;
        MapJob.DesDistanceRectToPoint = _BackInfoSect.BackInfoSect.DesDistanceRectToPoint;
        MapJob.DistanceMinimumTwoPoint = _BackInfoSect.BackInfoSect.DistanceMinimumTwoPoint;
        MapJob.DistanceMaximumTwoPoint = _BackInfoSect.BackInfoSect.DistanceMaximumTwoPoint;
        // Colours stored as strings are turned into packed ARGB ints by ConvertStringColorToInt
        // before Color.FromArgb. The same pattern is used for the guide and machine colours below.
        MapJob.ColorNoOverlap = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.ColorNoZolapado));
        MapJob.ColorPolygonInProcess = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.ColorPalygonInProcess));
        MapJob.FactorOverlap = _BackInfoSect.BackInfoSect.FactorSolapamiento;
        MapJob.FactorAjusteDiscriminacion = (float)_BackInfoSect.BackInfoSect.FactorAjusteDiscriminacion;
        // Inverted: when discrimination is enabled in the settings, MapJob.EnableAllScreen is
        // false.
        MapJob.EnableAllScreen = !_BackInfoSect.BackInfoSect.MapJobEnableDiscriminate;
        MapJob.Alfa = _BackInfoSect.BackInfoSect.MapShpAlfa;
        MapJob.TypeOfZolapamiento = _BackInfoSect.BackInfoSect.TypeOfZolapamiento;
        MapJob.DesAngular = (float)_BackInfoSect.BackInfoSect.DesAngular;

        MapJob.SectionsOverPorcent = _BackInfoSect.BackInfoSect.SectionsOverPorcent;
        MapJob.SectionsEnablePaint = _BackInfoSect.BackInfoSect.SectionsEnablePaint;

        MapJob.AnticipoOnTimerMs = _BackInfoSect.BackInfoSect.SectAnticipoOnTimerMs;
        MapJob.AnticipoOffTimerMs = _BackInfoSect.BackInfoSect.SectAnticipoOffTimerMs;
        MapJob.MapJobEnableMarkAnticipo = _BackInfoSect.BackInfoSect.MapJobEnableMarkAnticipo;
        //=============
        MapJob.EnableAngularComponent = _BackInfoSect.BackInfoSect.CorVirProEnableAngularComponent;
        MapJob.CorVirPro1.CountDivisionSeccion = _BackInfoSect.BackInfoSect.CorVirCountDivisionSeccion;
        //=============
        MapJob.ToUseCurveMachine = GlobalState.UseVirtualAntenna;//Ojo... si la maquina y el modelo a curva...

        MapJob.SpAnAverageCount = _BackInfoSect.BackInfoSect.CuMaSpAnAverageCount;
        MapJob.TrajectoryAverageCount = _BackInfoSect.BackInfoSect.CuMaTrayectoryAverageCount;

        // MapJob gets the section count and lengths in one call. MachineFP receives the same two
        // values further down, but as a count property and then a lists call.
        MapJob.SectionsUpdateLists(_BackInfoSect.BackInfoSect.SectionsCount, _BackInfoSect.BackInfoSect.SectionsLength);
        MapJob.FactorAjustmentSpeedAngular = _BackInfoSect.BackInfoSect.MapJobFactorAjustmentSpeedAngular;

        //
        appMapPanel.Location = new Point(0, 118);
        appMapPanel.Size = new Size(253, 264);
        // The bitmap takes the control's current size, which is also handed to ShpApp.SizeImage.
        // The canvas drawn on it becomes ShpApp.Grf. Those of an earlier pass are released first.
        if (canvas != null)
        {
            canvas.Dispose();
            mapPictureBox.Image.Dispose();
        }
        // The Bitmap constructor rejects a zero width or height, so mapPictureBox needs a non-zero
        // size when this runs.
        mapPictureBox.Image = new Bitmap(mapPictureBox.Width, mapPictureBox.Height);
        canvas = Graphics.FromImage(mapPictureBox.Image);
        canvas.Clear(Color.LightGray); //Configura el color de fondo
        ShpApp.Grf = canvas; //Gráficos del control 'mapPictureBox'
        ShpApp.PathWorks = _BackInfoSect.BackInfoSect.PathWorksApp; //Aplicacion
        ShpApp.SizeImage = mapPictureBox.Size;
        ShpApp.Alfa = 0.6f;
        ShpApp.DosisCol = _BackInfoShpApp.BackInfoShpApp.ColumnaDosis;
        ShpApp.ZoomGrf = _BackInfoSect.BackInfoSect.MapAppZoomGrf;
        //
        if (!GlobalState.IsAppMapLoaded)
        {
            // With no application map loaded, drawing is referenced to the centre and not to the
            // GPS. With a map loaded, both reference flags keep whatever values they had.
            ShpApp.ToReferenceToGps = false;
            ShpApp.ToReferenceToCentro = true;
        }
        //
        ShpApp.DosisNoColor = _BackInfoShpApp.BackInfoShpApp.DosisNoColor;
        ShpApp.MaxDistanceToDraw = _BackInfoShpApp.BackInfoShpApp.MaxDistanceToDrawStop;
        

        //
        CurvaClass.PathWorks = _BackInfoSect.BackInfoSect.PathWorksJob;
        // CurvaClass receives four matching groups of line width, colour and zoom info: curve,
        // head, straight line and parallel. It then receives the distance and angle thresholds for
        // curves and for heads.
        CurvaClass.AnchoLabor = (float)_BackInfoSect.BackInfoSect.AnchoLabor;
        CurvaClass.GuieCurveAnchoLine = (float)_BackInfoSect.BackInfoSect.GuiaCurvaAnchoLinea;
        CurvaClass.GuieCurveColor = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.GuiaCurvaColorLinea));
        CurvaClass.GuieCurveZoomInfo = _BackInfoSect.BackInfoSect.GuiaCurvaZoomInfo;
        CurvaClass.GuieHeadAnchoLine = (float)_BackInfoSect.BackInfoSect.GuiaHeadAnchoLinea;
        CurvaClass.GuieHeadColor = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.GuiaHeadColorLinea));
        CurvaClass.GuieHeadZoomInfo = _BackInfoSect.BackInfoSect.GuiaHeadZoomInfo;
        CurvaClass.GuieLineAnchoLine = (float)_BackInfoSect.BackInfoSect.GuiaLineaAnchoLinea;
        CurvaClass.GuieLineColor = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.GuiaLineaColorLinea));
        CurvaClass.GuieLineZoomInfo = _BackInfoSect.BackInfoSect.GuiaLineaZoomInfo;
        CurvaClass.GuieParallelAnchoLine = (float)_BackInfoSect.BackInfoSect.GuiaParallelAnchoLinea;
        CurvaClass.GuieParallelColor = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.GuiaParallelColorLinea));
        CurvaClass.GuieParallelZoomInfo = _BackInfoSect.BackInfoSect.GuiaParallelZoomInfo;
        CurvaClass.UmbralCurveDistanceToRect = _BackInfoSect.BackInfoSect.UmbralCurveDistanceToRect;
        CurvaClass.UmbralCurveDistanceToPointMin = _BackInfoSect.BackInfoSect.UmbralCurveDistanceToPointMin;
        CurvaClass.UmbralCurveDistanceToPointMax = _BackInfoSect.BackInfoSect.UmbralCurveDistanceToPointMax;
        CurvaClass.UmbralCurveGradesToRect = _BackInfoSect.BackInfoSect.UmbralCurveGradesToRect;
        CurvaClass.UmbralHeadDistanceToRect = _BackInfoSect.BackInfoSect.UmbralHeadDistanceToRect;
        CurvaClass.UmbralHeadDistanceToPointMin = _BackInfoSect.BackInfoSect.UmbralHeadDistanceToPointMin;
        CurvaClass.UmbralHeadDistanceToPointMax = _BackInfoSect.BackInfoSect.UmbralHeadDistanceToPointMax;
        CurvaClass.UmbralHeadGradesToRect = _BackInfoSect.BackInfoSect.UmbralHeadGradesToRect;

        CurvaClass.GuieCorrectionA = _BackInfoSect.BackInfoSect.GuieCorrectionA;
        CurvaClass.GuieCorrectionB = _BackInfoSect.BackInfoSect.GuieCorrectionB;

        // Reads TypeOfGuie after the NoLine replacement above, so ModoGuia is never NoLine here.
        CurvaClass.ModoGuia = _BackInfoSect.BackInfoSect.TypeOfGuie;
        CurvaClass.ExtendGuie = (float)_BackInfoSect.BackInfoSect.ExtendRectaAB;
       
        CurvaClass.GuieModoA = _BackInfoSect.BackInfoSect.GuieModoA;
        CurvaClass.GuieModoB = _BackInfoSect.BackInfoSect.GuieModoB;
        CurvaClass.GuieModoC = _BackInfoSect.BackInfoSect.GuieModoC;

        CurvaClass.ControlDoubleA = _BackInfoSect.BackInfoSect.GuieControlDoubleA;
        CurvaClass.ControlDoubleB = _BackInfoSect.BackInfoSect.GuieControlDoubleB;
        CurvaClass.ControlDoubleC = _BackInfoSect.BackInfoSect.GuieControlDoubleC;

        // Uses the same work width as Gps, MapJob and CurvaClass. Then the section count is set,
        // and after it the lists are rebuilt from the lengths.
        MachineFP.AnchoLabor = (float)_BackInfoSect.BackInfoSect.AnchoLabor;
        MachineFP.ColorTractor = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.MachineColorTractor));
        MachineFP.ColorTriangle = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.MachineColorTriangle));
        MachineFP.ColorBarA = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.MachineColorBar));
        MachineFP.ColorBarB = Color.FromArgb(_BackInfoSect.BackInfoSect.ConvertStringColorToInt(_BackInfoSect.BackInfoSect.MachineColorBarB));
        MachineFP.AlfaTractor = _BackInfoSect.BackInfoSect.MachineAlfaTractor;
        MachineFP.AlfaTriangle = _BackInfoSect.BackInfoSect.MachineAlfaTriangle;
        MachineFP.AlfaBar = _BackInfoSect.BackInfoSect.MachineAlfaBar;
        MachineFP.SectionsCount = _BackInfoSect.BackInfoSect.SectionsCount;
        MachineFP.SectionsUpdateLists(_BackInfoSect.BackInfoSect.SectionsLength);

        //POST-SETUP. Conf. forms
        //=============================================================
        controlBar.CmPorLedFino = _BackInfoSect.BackInfoSect.CmPerLed;
        controlBar.ModoTrabajoBarra = _BackInfoSect.BackInfoSect.ModoTrabajoBarra;
        
        //
        Bandera.PathWorks = _BackInfoSect.BackInfoSect.PathWorksJob;
        // The flag marker's scale, transparency and colours are fixed here and are not read from
        // settings.
        Bandera.FactorScale = 0.1f; //10%
        Bandera.AlfaBanderin = 0.7f;
        Bandera.AlfaBase = 0.7f;
        Bandera.AlfaMastil = 0.7f;
        Bandera.ColorBanderin = Color.Red;
        Bandera.ColorMastil = Color.Black;
        Bandera.ColorBase = Color.Brown;

        //
        this.areaPerimetral.AnchoLabor = _BackInfoSect.BackInfoSect.AnchoLabor;
        // This ratio is not the mapZoom one. Zoom 60 with AnchoLabor 10 gives 6 here, against
        // 30 for MapJob.ZoomGeneral.
        this.areaPerimetral.ZoomGeneral = _BackInfoSect.BackInfoSect.Zoom / _BackInfoSect.BackInfoSect.AnchoLabor;
        // Takes the colour that MapJob.ColorNoOverlap was given earlier in this method, so it must
        // stay after that assignment.
        this.areaPerimetral.ColorLine = MapJob.ColorNoOverlap;
        areaPerimetral.BringToFront();

        
        //configurando el mapa de fondo
            Malla.SizeMalla = 550;
            // The grid square grows with the work width. AnchoLabor 10 gives 15 * 10 / 20 = 7.5,
            // and AnchoLabor 20 gives 15.
            Malla.SizeSquare = (float)(15 * _BackInfoSect.BackInfoSect.AnchoLabor / 20);
            Malla.ColorLine = Color.Black;
            Malla.AlfaLine = 0.3f;
            Malla.FactorCheckDistance = 0.3f;



        // Each count below is the number of ticks of this interval in a fixed time. With
        // TimerPatron 100, ticksPer5s is 50 for 5000 ms, ticksPer1500ms 15 for 1500 ms and
        // ticksPer300ms 3 for 300 ms. TimerPatron must not be zero, since every count divides by
        // it.
        pollTimer.Interval = _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer5s = 5000 / _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer3s = 3000 / _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer2s = 2000 / _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer1500ms = 1500 / _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer1s = 1000 / _BackInfoSect.BackInfoSect.TimerPatron;
        ticksPer500ms = 500 / _BackInfoSect.BackInfoSect.TimerPatron;
        // All counts use integer division and are truncated. With TimerPatron 400, ticksPer1500ms
        // is 3 and not 3.75, and ticksPer300ms is 0. Any interval above 300 makes that last count
        // zero.
        ticksPer300ms = 300 / _BackInfoSect.BackInfoSect.TimerPatron;

        sectionsControl.UModeAutoAjustWidthSection = true;
        sectionsControl.UMarginInterSection = 1;
        sectionsControl.UMarginLeft = 85;
        sectionsControl.UMarginRight = 45;
        sectionsControl.USectionWidth = 60;
        sectionsControl.BackColor = Color.FromArgb(29, 45, 60);//Constraste inverso
        // The sections take the same dark background as the control itself, so no separate section
        // colour shows.
        sectionsControl.USectionBackColor = sectionsControl.BackColor;
        sectionsControl.UEnableSecctionOffWithPlayModeManual = _BackInfoSect.BackInfoSect.EnableSecctionOffWithPlayModeManual;
        //
        sectionsControl.UEnableAddControls = true;
        // The true and then false pair leaves UEnableAddControls false when this method returns.
        sectionsControl.UEnableAddControls = false; //OBLIGATORIO.

        
        ReloadFlags.YesEnable = true;
        // Reload alarms stay enabled for any non-zero minimum tank level. Only exactly 0 disables
        // them.
        if (_BackInfoSect.BackInfoSect.RegLevelMinimumTank == 0)
        {
            ReloadFlags.YesEnable = false;
        }

        //
        RegulationFlags.YesEnable = true;
        // In the same way, a regulation tolerance of exactly 0 disables the regulation flags.
        if (_BackInfoSect.BackInfoSect.RegPorcentToleranceRegulation == 0)
        {
            RegulationFlags.YesEnable = false;
        }

        //
        dosisKey1.KeyActive = false;
        dosisKey2.KeyActive = false;
        dosisKey3.KeyActive = false;
        dosisKey1.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual1.ToString(TextLookup.Get(283609459));
        dosisKey2.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual2.ToString(TextLookup.Get(283609459));
        dosisKey3.TextKey = _BackInfoSect.BackInfoSect.VariDosisManual3.ToString(TextLookup.Get(283609459));
        dosisKey1.TimerSetMs = 1200;
        dosisKey2.TimerSetMs = 1200;
        dosisKey3.TimerSetMs = 1200;

        // Only values 1, 2 or 3 activate a key. Any other value, 0 included, leaves all three dose
        // keys inactive.
        int selectedDoseKey = _BackInfoSect.BackInfoSect.VariDosisManualKeySelected;
        if (selectedDoseKey == 1)
        {
            dosisKey1.KeyActive = true;
        }
        if (selectedDoseKey == 2)
        {
            dosisKey2.KeyActive = true;
        }
        if (selectedDoseKey == 3)
        {
            dosisKey3.KeyActive = true;
        }

        //Modulo Serie No.1 MFR
        masterFlowCom.serialPort1.BaudRate = _BackInfoSect.BackInfoSect.PortModuleMFRSpeed;
        // An empty stored port name keeps the port name already set on the serial port. Only the
        // baud rate is always replaced.
        if (_BackInfoSect.BackInfoSect.PortModuleMFRNumber != String.Empty)
        {
            masterFlowCom.serialPort1.PortName = _BackInfoSect.BackInfoSect.PortModuleMFRNumber;
        }
        masterFlowCom.AnchoLabor = (float)_BackInfoSect.BackInfoSect.AnchoLabor;
        masterFlowCom.Resolution = backInfoSync.FlowResolution;
        //configurando el modulo MFR
        masterFlowCom.EnableModulo = false;
        masterFlowCom.EnableUseMaster = false;
        masterFlowCom.EnableUseFlow = false;
        // All three flags were cleared just above, so a mode not listed here leaves the module
        // fully off. OnlyMaster enables master, OnlyFlow enables flow, and MasteAndFlow enables
        // both.
        switch (_BackInfoSect.BackInfoSect.ModuleMFRMode1)
        {
            case _BackInfoSect.ModuleMFRMode.OnlyMaster:
                masterFlowCom.EnableModulo = true;
                masterFlowCom.EnableUseMaster = true;
                break;
            case _BackInfoSect.ModuleMFRMode.MasteAndFlow:
                masterFlowCom.EnableModulo = true;
                masterFlowCom.EnableUseMaster = true;
                masterFlowCom.EnableUseFlow = true;
                break;
            case _BackInfoSect.ModuleMFRMode.OnlyFlow:
                masterFlowCom.EnableModulo = true;
                masterFlowCom.EnableUseFlow = true;
                break;
        }

        //Modulo No.4. Swicher No1.
        swicherPort.serialPort1.BaudRate = _BackInfoSect.BackInfoSect.PortModuleSwicheraSpeed;
        // Follows the same rule as the MFR port: an empty stored name keeps the current port name.
        if (_BackInfoSect.BackInfoSect.PortModuleSwicheraNumber != String.Empty)
        {
            swicherPort.serialPort1.PortName = _BackInfoSect.BackInfoSect.PortModuleSwicheraNumber;
        }
        // The module is enabled only for Active. Any other value leaves it off.
        SwicherRs232Com.EnableModulo = false;
        if (_BackInfoSect.BackInfoSect.ModuleSwichera1 == _BackInfoSect.ModuleSwichera.Active)
        {
            SwicherRs232Com.EnableModulo = true;
        }


        // The application map key is shown exactly when GlobalState.IsSilent is true.
        appMapKey.Visible = GlobalState.IsSilent;

        //=============================================================
        UpdateModeImages();
        //
        antennaInvalidLabel.Text = GetStringIdioma.GetString(_BackInfoSect.BackInfoSect.Idioma, 378);
    }

    /// <summary>
    /// Every flag, panel and icon it controls is first set to off. Each one is switched back on
    /// only by the work-system, regulator or section mode that needs it, so a value not handled in
    /// a switch leaves its part off.
    /// </summary>
    private void UpdateSectionsVisibility() //PostConfiguración de los módulos
    {
        GlobalState.IsModuleSystem = false;
        GlobalState.IsAutomaticTotal = false;
        GlobalState.AutoPlayStop = false;

        regulatorKeysPanel.Visible = false;
        consignaPanel.Visible = false;
        appMapPanel.Visible = false;
        sectionsModeIcon.Visible = false;
        regulatorModeIcon.Visible = false;
        

        sectionsControl.UEnableModulo = false;
        sectionsControl.UCountSections = 0;
        GlobalState.SectionsInUse = false;
        MapJob.SectionsToUse = false;
        MachineFP.SectionsToUse = false;
        MapJob.ProcessSects.ModeAuto = false;

        // Starts from the stored section mode. The forced-manual and simulator cases below can
        // replace it with a different display mode.
        sectionsControl.UModeWork = backInfoSync.SectionsModeWork1;

        // MapSections and MapFull have the same effect: they mark a module system and enable the
        // sections control. Map, and any other value, leaves both off.
        switch (_BackInfoSect.BackInfoSect.VariModeWorkSystem)
        {
            case _BackInfoSect.ModeWorkSystem.MapSections:
                GlobalState.IsModuleSystem = true;
                sectionsControl.UEnableModulo = true; //habilitar el control 
                break;
            case _BackInfoSect.ModeWorkSystem.MapFull:
                GlobalState.IsModuleSystem = true;
                sectionsControl.UEnableModulo = true; //habilitar el control 
                break;
            case _BackInfoSect.ModeWorkSystem.Map: //No se usa ningún botón en el sistema
                break;
        }

        

        // Regulator panels are considered only for a module system. LockManual shows the keys
        // panel. PorcentajeDosis chooses by set-point mode, and the two panel tags are swapped
        // between LockManual and Manual.
        if (GlobalState.IsModuleSystem == true)
        {
            switch (backInfoSync.ValvuleRegModeWork1)
            {
                case ValvuleRegModeWork.LockManual:
                    regulatorKeysPanel.Visible = true;
                    regulatorKeysPanel.BringToFront();
                    regulatorKeysPanel.Tag = TextLookup.Get(283610237);
                    consignaPanel.Tag = TextLookup.Get(283609459);
                    break;
                case ValvuleRegModeWork.PorcentajeDosis:
                    switch (_BackInfoSect.BackInfoSect.VariModeConsigna)
                    {
                        case _BackInfoSect.ModeConsigna.Manual: //Datos numéricos
                            consignaPanel.Visible = true;
                            consignaPanel.BringToFront();
                            regulatorKeysPanel.Tag = TextLookup.Get(283609459);
                            consignaPanel.Tag = TextLookup.Get(283610237);
                            break;
                        case _BackInfoSect.ModeConsigna.Map: //Teclado inteligente
                            // The keypad panel appears only when IsAppMapLoaded and IsWorkOpen are both
                            // true. Otherwise this mode shows no set-point panel.
                            if (GlobalState.IsAppMapLoaded == true && GlobalState.IsWorkOpen == true)
                            {
                                appMapPanel.Visible = true;
                                appMapPanel.BringToFront();
                            }

                            break;
                    }
                    break; // Completo para el tipo de Consigna en funcion del porcentaje de dosis
            }


            // The regulator icon is shown for every module system, whatever the regulator mode.
            regulatorModeIcon.Visible = true;
        }


        switch (backInfoSync.SectionsModeWork1)
        {
            case SectionsModeWork.AutomaticoTotal:
                GlobalState.IsAutomaticTotal = true;
                sectionsControl.UCountSections = _BackInfoSect.BackInfoSect.SectionsCount;
                GlobalState.SectionsInUse = true;
                MapJob.SectionsToUse = true;
                MachineFP.SectionsToUse = true;
                MapJob.ProcessSects.ModeAuto = true;
                GlobalState.AutoPlayStop = true; //Datos en general. Manipulación
                // The forced case keeps sections in use for MapJob and MachineFP but turns their
                // automatic processing off. The control shows the stored manual sections in
                // ManualTotal mode. UEnableModulo is not set here, so it comes only from the
                // work-system switch.
                if (_BackInfoSect.BackInfoSect.ForceSectionVirtualSpecial)
                {
                    MapJob.ProcessSects.ModeAuto = false;
                    sectionsControl.UModeWork = SectionsModeWork.ManualTotal;
                    sectionsControl.UpdateSetSectionsManual(_BackInfoSect.BackInfoSect.SectionsManualBack);
                }
                break;
            case SectionsModeWork.ManualTotal: //manual
                sectionsControl.UCountSections = _BackInfoSect.BackInfoSect.SectionsCount;
                sectionsControl.UpdateSetSectionsManual(_BackInfoSect.BackInfoSect.SectionsManualBack);
                sectionsModeIcon.Visible = true;
                GlobalState.SectionsInUse = true;
                MachineFP.SectionsToUse = true;
                MapJob.SectionsToUse = true;
                sectionsControl.UEnableModulo = true;
                break;
            case SectionsModeWork.ModuloSimuladorAutomatico: //Modulo simulador. AUTO
                // When IsBitSet reports bit 3 of ModesJob as clear, the display mode follows
                // InfoModule.SectionsAuto. When that bit is set, the display mode is always
                // simulator-automatic. Either way, MapJob processing is automatic.
                if ((CFuncionesRS232.IsBitSet(backInfoSync.ModesJob, 3)) == false) //Normal
                {
                    if (sectionsControl.InfoModule.SectionsAuto)
                    {
                        sectionsControl.UModeWork = SectionsModeWork.ModuloSimuladorAutomatico;
                    }
                    else
                    {
                        sectionsControl.UModeWork = SectionsModeWork.ModuloSimuladorManual;
                    }
                }
                else
                {
                    sectionsControl.UModeWork = SectionsModeWork.ModuloSimuladorAutomatico;
                }

                sectionsControl.UCountSections = _BackInfoSect.BackInfoSect.SectionsCount;
                sectionsControl.UpdateSetSectionsManual(_BackInfoSect.BackInfoSect.SectionsManualBack);

                
                GlobalState.SectionsInUse = true;
                MapJob.SectionsToUse = true;
                MapJob.ProcessSects.ModeAuto = true;
                MachineFP.SectionsToUse = true;
                sectionsModeIcon.Visible = true;
                GlobalState.AutoPlayStop = true; //Datos en general. Manipulación

                sectionsControl.UEnableModulo = true; //habilitar controles 
                break; //Seccionamiento del sistema Automatic
            // ModuloMaestro and ModuloSimuladorManual only set the section count. SectionsInUse
            // and both SectionsToUse flags stay false, and the sections control stays disabled
            // unless the work system enabled it.
            case SectionsModeWork.ModuloMaestro:
                sectionsControl.UCountSections = _BackInfoSect.BackInfoSect.SectionsCount; //si se usa
                break;
            case SectionsModeWork.ModuloSimuladorManual:
                sectionsControl.UCountSections = _BackInfoSect.BackInfoSect.SectionsCount; //si se usa
                break;
            case SectionsModeWork.OffModul: //apagado
                break;
        }

        // The module port is configured only when some earlier step enabled the control:
        // MapSections or MapFull, ManualTotal, or the simulator-automatic case.
        if (sectionsControl.UEnableModulo == true)
        {
            
            //Configuración de la sección
            sectionsControl.PortConfig(_BackInfoSect.BackInfoSect.PortModuleNumber, _BackInfoSect.BackInfoSect.PortModuleSpeed);
        }

        // This runs after the mode switch and clears the AutoPlayStop set there by the automatic
        // and simulator-auto modes.
        if (_BackInfoSect.BackInfoSect.PlayStopAutoEnable == false)
        {
            GlobalState.AutoPlayStop = false;//Definida en el sistema
        }

        //Actividad esencial. No tocar.
        if (backInfoSync.SectionsModeWork1 == SectionsModeWork.AutomaticoTotal)//Auto
        {
            // AutoPlayStop was set true in the automatic case before the forced check. It is
            // cleared here, after the play/stop rule, so the forced manual display always ends
            // with it off.
            if (_BackInfoSect.BackInfoSect.ForceSectionVirtualSpecial)//Forzado la sección en manual
            {
                GlobalState.AutoPlayStop = false;
            }
        }
    }
}
