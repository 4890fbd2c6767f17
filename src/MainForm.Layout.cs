/*
 * Builds the whole main screen in one pass. It creates every control and component held in
 * MainForm's fields, sets their look and bounds, attaches their events to handler methods of
 * MainForm, and then places children into their panels and the panels and loose controls onto the
 * form. The steps keep a fixed order: create everything, suspend layout on each container and on
 * the form, configure, add children, and resume layout on the same containers. Each Controls.Add
 * sequence sets z-order, with earlier entries in front, so overlapping controls depend on that
 * sequence. The fields stay null until this method runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _SectClassAux;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Run this once per form instance, before any other member reads the control fields. A second
    /// call would build a fresh set of controls and point every field at the new ones. It would
    /// also add them to the form next to the first set, whose handlers would stay attached.
    /// </summary>
    private void BuildLayout()
    {
        // The container collects the non-visual components built with it. SerialPort adds itself
        // when it is constructed with a container, and masterFlowCom and swicherPort are handed
        // the same container. Disposing components disposes those entries together. The visual
        // controls are disposed through the Controls collections they are added to, since
        // disposing a control disposes its children.
        this.components = new System.ComponentModel.Container();
        // Reads the resources compiled for MainForm. Every GetObject below asks for one entry by a
        // literal key string and casts it to Image. A key absent from the resources yields null,
        // which leaves that property without an image instead of failing, so nothing here reports
        // a misspelt key.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        // A Windows Forms timer raises Tick on the UI thread through the message loop, so
        // OnMainTimerTick can touch controls directly. This method sets no Interval, which leaves
        // the class default of 100 ms. The timer is created disabled, so Tick fires only after
        // something enables or starts it.
        this.pollTimer = new System.Windows.Forms.Timer();
        this.controlBar = new ControlBarLight.ControlBarLight();
        this.headingLabel = new System.Windows.Forms.Label();
        this.northLabel = new System.Windows.Forms.Label();
        this.eastLabel = new System.Windows.Forms.Label();
        this.areaPerimetral = new _AreaPerimetral.AreaPerimetralFP();
        this.configButton = new System.Windows.Forms.Button();
        this.closeCameraButton = new System.Windows.Forms.Button();
        this.cameraPanel = new System.Windows.Forms.Panel();
        this.simulatorLabel = new System.Windows.Forms.Label();
        this.resetButton = new System.Windows.Forms.Button();
        this.polygonsLabel = new System.Windows.Forms.Label();
        this.loadListsButton = new System.Windows.Forms.Button();
        this.saveListsButton = new System.Windows.Forms.Button();
        this.buttonF = new System.Windows.Forms.Button();
        this.resetSimulatorButton = new System.Windows.Forms.Button();
        this.playbackButton = new System.Windows.Forms.Button();
        this.closeMapButton = new System.Windows.Forms.Button();
        this.simulatorPanel = new System.Windows.Forms.Panel();
        this.logButtonsCheckBox = new System.Windows.Forms.CheckBox();
        this.closeSimulatorPanelButton = new System.Windows.Forms.Button();
        this.autoRefCheckBox = new System.Windows.Forms.CheckBox();
        this.simulatorContinueCheckBox = new System.Windows.Forms.CheckBox();
        // The keys use several control types. TeclaFPSimple serves most single keys, TeclaFP the
        // tall keys of topPanel, TeclasFPRo jobKey, TeclaSimTxt the three dose keys and Tecla3Seg
        // guideRecordKey. Each type exposes its own property set, so moving a control to another
        // type means rewriting its property block below.
        this.cancelHeadKey = new _TeclaFPSimple.TeclaFPSimple();
        this.jobKey = new _TeclasFPRo.TeclasFPRo();
        this.cancelGuideKey = new _TeclaFPSimple.TeclaFPSimple();
        this.cameraKey = new _TeclaFPSimple.TeclaFPSimple();
        this.playKey = new _TeclaFPSimple.TeclaFPSimple();
        this.flagKey = new _TeclaFPSimple.TeclaFPSimple();
        this.headKey = new _TeclaFPSimple.TeclaFPSimple();
        this.guideShiftKey = new _TeclaFPSimple.TeclaFPSimple();
        this.menuKey = new _TeclaFPSimple.TeclaFPSimple();
        this.zoomOutKey = new _TeclaFPSimple.TeclaFPSimple();
        this.zoomInKey = new _TeclaFPSimple.TeclaFPSimple();
        this.exitKey = new _TeclaFPSimple.TeclaFPSimple();
        this.dealerKey = new _TeclaFPSimple.TeclaFPSimple();
        this.arrowGuide = new FlechaGuiasFP.FlechaFP1();
        this.doseKey = new _TeclaFP.TeclaFP();
        this.timeKey = new _TeclaFP.TeclaFP();
        this.areaKey = new _TeclaFP.TeclaFP();
        this.speedKey = new _TeclaFP.TeclaFP();
        this.curveKey = new _TeclaFP.TeclaFP();
        this.dilutionKey = new _TeclaFP.TeclaFP();
        this.gpsKey = new _TeclaFP.TeclaFP();
        // The serial port is built with only its container. This method sets no port name, baud
        // rate, parity or timeouts, so they keep SerialPort's defaults until other code sets them.
        // PortName has to be set before Open, because the port rejects a name change while it is
        // open.
        this.antennaPort = new System.IO.Ports.SerialPort(this.components);
        this.manufacturerPanel = new System.Windows.Forms.Panel();
        this.edgeDeltaYLabel = new System.Windows.Forms.Label();
        this.edgeDeltaXLabel = new System.Windows.Forms.Label();
        this.receiveErrorsLabel = new System.Windows.Forms.Label();
        this.checksumErrorsLabel = new System.Windows.Forms.Label();
        this.zoomLabel = new System.Windows.Forms.Label();
        this.fpsLabel = new System.Windows.Forms.Label();
        this.mapPointsLabel = new System.Windows.Forms.Label();
        this.topPanel = new System.Windows.Forms.Panel();
        this.dateTimeLabel = new System.Windows.Forms.Label();
        this.guideShiftBar = new System.Windows.Forms.PictureBox();
        this.lotResetKey = new _TeclaFPSimple.TeclaFPSimple();
        this.moreKeysKey = new _TeclaFPSimple.TeclaFPSimple();
        this.consignaModeKey = new _TeclaFPSimple.TeclaFPSimple();
        this.speedDownKey = new _TeclaFPSimple.TeclaFPSimple();
        this.speedUpKey = new _TeclaFPSimple.TeclaFPSimple();
        this.appMapPanel = new System.Windows.Forms.Panel();
        this.consignaPictureBox = new System.Windows.Forms.PictureBox();
        this.gpsImage = new System.Windows.Forms.PictureBox();
        this.appZoomOutPicture = new System.Windows.Forms.PictureBox();
        this.appZoomInPicture = new System.Windows.Forms.PictureBox();
        this.mapPictureBox = new System.Windows.Forms.PictureBox();
        this.appMapKey = new _TeclaFPSimple.TeclaFPSimple();
        this.consignaPanel = new System.Windows.Forms.Panel();
        this.dosisKey2 = new _TeclaSimTxt.TeclaSimTxt();
        this.dosisKey1 = new _TeclaSimTxt.TeclaSimTxt();
        this.labelK = new System.Windows.Forms.Label();
        this.dosisKey3 = new _TeclaSimTxt.TeclaSimTxt();
        this.sectionsControl = new _ControlCorteSections.ControlCorteSections();
        this.regulatorKeysPanel = new System.Windows.Forms.Panel();
        this.regulatorDownKey = new _TeclaFPSimple.TeclaFPSimple();
        this.regulatorUpKey = new _TeclaFPSimple.TeclaFPSimple();
        this.labelL = new System.Windows.Forms.Label();
        this.cutTestPanel = new System.Windows.Forms.Panel();
        this.angularSpeedLabel = new System.Windows.Forms.Label();
        this.labelM = new System.Windows.Forms.Label();
        this.sidePanelKey = new _TeclaFPSimple.TeclaFPSimple();
        this.antennaInvalidLabel = new System.Windows.Forms.Label();
        this.antennaInvalidPanel = new System.Windows.Forms.Panel();
        this.sectionsModeIcon = new System.Windows.Forms.PictureBox();
        this.regulatorModeIcon = new System.Windows.Forms.PictureBox();
        this.sectionsPanel = new System.Windows.Forms.Panel();
        this.alarmLabel = new System.Windows.Forms.Label();
        this.tankLevelPicture = new System.Windows.Forms.PictureBox();
        // These two components take the container as a constructor argument, as antennaPort does.
        // Their events are wired near the end of the method, after all the visual controls.
        this.masterFlowCom = new _MasterFlowRs232Com.MasterFlowRs232Com(this.components);
        this.swicherPort = new _SwicherRs232Com.SwicherRs232Com(this.components);
        this.lineGuideKey = new _TeclaFPSimple.TeclaFPSimple();
        this.curveGuideKey = new _TeclaFPSimple.TeclaFPSimple();
        this.guideRecordKey = new _Tecla3Seg.Tecla3Seg();
        // Layout is suspended on each of the ten panels that receive children, and then on the
        // form, so the many Location, Size and Controls.Add calls below do not each trigger a
        // layout pass. Every container suspended here is resumed at the end. A panel added to this
        // list needs a matching ResumeLayout there, or its layout stays suspended.
        this.cameraPanel.SuspendLayout();
        this.simulatorPanel.SuspendLayout();
        this.manufacturerPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        this.appMapPanel.SuspendLayout();
        this.consignaPanel.SuspendLayout();
        this.regulatorKeysPanel.SuspendLayout();
        this.cutTestPanel.SuspendLayout();
        this.antennaInvalidPanel.SuspendLayout();
        this.sectionsPanel.SuspendLayout();
        // The form is suspended last and resumed last, so the bounds of all its children are set
        // before it lays anything out.
        this.SuspendLayout();
        // 
        // pollTimer
        // 
        this.pollTimer.Tick += new System.EventHandler(this.OnMainTimerTick);
        //
        // controlBar
        //
        this.controlBar.BackColor = System.Drawing.SystemColors.ControlText;
        this.controlBar.CmPorLedFino = 15;
        this.controlBar.ColorFondo = System.Drawing.Color.Black;
        this.controlBar.ColorLed = System.Drawing.Color.Red;
        this.controlBar.ColorLedCentro = System.Drawing.Color.GreenYellow;
        this.controlBar.CountAllLed = 25;
        this.controlBar.Direccion = true;
        this.controlBar.Distancia = 0;
        this.controlBar.EnabledGuia = true;
        this.controlBar.EnabledPaintDistanceDirection = true;
        // controlBar takes the full 800 px width at the top of the client area, from y 0 to 33. No
        // other control of the form reaches into that strip, so its late place in the form's
        // Controls.Add sequence has no effect on what is seen.
        this.controlBar.Location = new System.Drawing.Point(0, 0);
        this.controlBar.MargenHorizontal = 5;
        this.controlBar.MargenVertical = 8;
        this.controlBar.ModoTrabajoBarra = false;
        // Name is the string that Controls.Find and the Controls string indexer go by, and across
        // this method it seldom matches the field name. Here the field is controlBar but the Name
        // is owBarraSuperiorAlarma. Code that locates a control by string must use these Name
        // values.
        this.controlBar.Name = "owBarraSuperiorAlarma";
        this.controlBar.Size = new System.Drawing.Size(800, 33);
        this.controlBar.TabIndex = 30;
        // 
        // headingLabel
        // 
        this.headingLabel.BackColor = System.Drawing.Color.Black;
        this.headingLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.headingLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        // The eleven status labels sit in manufacturerPanel's coordinates, stacked from y 4 to y
        // 224 in steps of 22, which is a 20 px label plus a 2 px gap. headingLabel is at 4,
        // northLabel 26, eastLabel 48, polygonsLabel 70, mapPointsLabel 92, and so on up to
        // edgeDeltaYLabel at 224. Its bottom edge at 244 stays inside the panel's 250 px height,
        // so a twelfth row at 246 would need a taller panel.
        this.headingLabel.Location = new System.Drawing.Point(4, 4);
        this.headingLabel.Name = "lbLinea1";
        // Each label is 164 px wide from x 4, so it ends at 168 inside the 173 px panel. The
        // panel's own background shows as a 4 px margin on the left and a 5 px margin on the
        // right.
        this.headingLabel.Size = new System.Drawing.Size(164, 20);
        this.headingLabel.Text = "Fix: SGA";
        // 
        // northLabel
        // 
        this.northLabel.BackColor = System.Drawing.Color.Black;
        this.northLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.northLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.northLabel.Location = new System.Drawing.Point(4, 26);
        this.northLabel.Name = "lbLinea2";
        this.northLabel.Size = new System.Drawing.Size(164, 20);
        this.northLabel.Text = " 24Ss  A0.05";
        // 
        // eastLabel
        // 
        this.eastLabel.BackColor = System.Drawing.Color.Black;
        this.eastLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.eastLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.eastLabel.Location = new System.Drawing.Point(4, 48);
        this.eastLabel.Name = "lbLinea3";
        this.eastLabel.Size = new System.Drawing.Size(164, 20);
        this.eastLabel.Text = "DPrcs:Normal";
        // 
        // areaPerimetral
        // 
        this.areaPerimetral.BackColor = System.Drawing.Color.White;
        this.areaPerimetral.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.areaPerimetral.ColorLine = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(229)))), ((int)(((byte)(177)))));
        this.areaPerimetral.DatosColor = System.Drawing.Color.Black;
        this.areaPerimetral.DatosFont = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.areaPerimetral.Distancia = 0;
        this.areaPerimetral.DistanciaY = 122;
        this.areaPerimetral.Grades = 0;
        this.areaPerimetral.Hectareas = 0D;
        this.areaPerimetral.HectareasY = 105;
        // areaPerimetral covers (621, 131) to (746, 282), which reaches into the key slots at x
        // 597, 648 and 699. Every key placed there, and tankLevelPicture, is added to the form
        // before areaPerimetral, so each of them is drawn in front of it when shown.
        // guideRecordKey is visible from the start and covers its lower edge between y 279 and
        // 282.
        this.areaPerimetral.Location = new System.Drawing.Point(621, 131);
        this.areaPerimetral.Name = "zucAreaPerimetral";
        this.areaPerimetral.PositionMachine = new System.Drawing.Point(58, 73);
        this.areaPerimetral.PuntosColor = System.Drawing.Color.LightGray;
        this.areaPerimetral.PuntosFont = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular);
        this.areaPerimetral.PuntosX = 0;
        this.areaPerimetral.PuntosY = 0;
        this.areaPerimetral.Size = new System.Drawing.Size(125, 151);
        this.areaPerimetral.TabIndex = 282;
        this.areaPerimetral.Visible = false;
        this.areaPerimetral.ZoomGeneral = 1D;
        // 
        // configButton
        // 
        this.configButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        // The Anchor above ties all four edges to the form. If the client area is ever resized,
        // the button keeps its margins and grows or shrinks by the same amount instead of staying
        // 45×45. resetSimulatorButton, playbackButton and closeMapButton carry the same anchor,
        // and no other control in this method sets one.
        this.configButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        // configButton fills the left-edge gap between consignaPanel, which ends at y 367, and
        // dateTimeLabel, which starts at y 414. Its bottom is at 368 + 45 = 413.
        this.configButton.Location = new System.Drawing.Point(3, 368);
        this.configButton.Name = "btMenos";
        this.configButton.Size = new System.Drawing.Size(45, 45);
        this.configButton.TabIndex = 283;
        this.configButton.Text = "-";
        // Button.Click is raised after a press and a release on the same control, and also from
        // the keyboard while the button has focus, so OpenConfiguration can run without a touch.
        // The other Button controls below behave the same way.
        this.configButton.Click += new System.EventHandler(this.OpenConfiguration);
        // 
        // closeCameraButton
        // 
        this.closeCameraButton.BackColor = System.Drawing.Color.Gray;
        this.closeCameraButton.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
        this.closeCameraButton.ForeColor = System.Drawing.Color.Black;
        // closeCameraButton is placed in cameraPanel's coordinates. It spans x 3 to 796 and y 4 to
        // 34 of the 800×37 panel, leaving a thin frame of the panel's dark background around it.
        this.closeCameraButton.Location = new System.Drawing.Point(3, 4);
        this.closeCameraButton.Name = "btMas";
        this.closeCameraButton.Size = new System.Drawing.Size(793, 30);
        this.closeCameraButton.TabIndex = 292;
        this.closeCameraButton.Text = "FIX SECCIONES";
        this.closeCameraButton.Click += new System.EventHandler(this.OnCloseCamera);
        // 
        // cameraPanel
        // 
        this.cameraPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.cameraPanel.Controls.Add(this.closeCameraButton);
        this.cameraPanel.Location = new System.Drawing.Point(0, 443);
        this.cameraPanel.Name = "PanelTestBanderas";
        this.cameraPanel.Size = new System.Drawing.Size(800, 37);
        // Besides lying behind sectionsPanel, the panel starts hidden. Seeing it takes Visible set
        // to true and sectionsPanel moved out of the way.
        this.cameraPanel.Visible = false;
        // 
        // simulatorLabel
        // 
        this.simulatorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
        this.simulatorLabel.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.simulatorLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.simulatorLabel.Location = new System.Drawing.Point(539, 418);
        this.simulatorLabel.Name = "lbDebug";
        this.simulatorLabel.Size = new System.Drawing.Size(158, 16);
        this.simulatorLabel.Text = "podra";
        // 
        // resetButton
        // 
        this.resetButton.Location = new System.Drawing.Point(543, 337);
        this.resetButton.Name = "btLimpiarTest";
        this.resetButton.Size = new System.Drawing.Size(102, 47);
        this.resetButton.TabIndex = 290;
        this.resetButton.Text = "limpiar test";
        this.resetButton.Click += new System.EventHandler(this.OnResetRequested);
        // 
        // polygonsLabel
        // 
        this.polygonsLabel.BackColor = System.Drawing.Color.Black;
        this.polygonsLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.polygonsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.polygonsLabel.Location = new System.Drawing.Point(4, 70);
        this.polygonsLabel.Name = "labelA";
        this.polygonsLabel.Size = new System.Drawing.Size(164, 20);
        this.polygonsLabel.Text = "---";
        // 
        // loadListsButton
        // 
        this.loadListsButton.Location = new System.Drawing.Point(535, 122);
        this.loadListsButton.Name = "cmdDestest";
        this.loadListsButton.Size = new System.Drawing.Size(45, 45);
        this.loadListsButton.TabIndex = 298;
        this.loadListsButton.Text = "-";
        this.loadListsButton.Click += new System.EventHandler(this.OnLoadListsFromFile);
        // 
        // saveListsButton
        // 
        this.saveListsButton.Location = new System.Drawing.Point(535, 173);
        this.saveListsButton.Name = "cmdTestTrOff";
        this.saveListsButton.Size = new System.Drawing.Size(45, 45);
        this.saveListsButton.TabIndex = 299;
        this.saveListsButton.Text = "-";
        this.saveListsButton.Click += new System.EventHandler(this.OnSaveListsToFile);
        // 
        // buttonF
        // 
        this.buttonF.Location = new System.Drawing.Point(535, 224);
        this.buttonF.Name = "cmdTestOff";
        this.buttonF.Size = new System.Drawing.Size(45, 45);
        this.buttonF.TabIndex = 308;
        this.buttonF.Text = "x";
        this.buttonF.Click += new System.EventHandler(this.OnPlaceholderClick);
        // 
        // resetSimulatorButton
        // 
        this.resetSimulatorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.resetSimulatorButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.resetSimulatorButton.Location = new System.Drawing.Point(484, 173);
        this.resetSimulatorButton.Name = "cmdTestOn";
        this.resetSimulatorButton.Size = new System.Drawing.Size(45, 45);
        this.resetSimulatorButton.TabIndex = 317;
        this.resetSimulatorButton.Text = "1";
        this.resetSimulatorButton.Visible = false;
        this.resetSimulatorButton.Click += new System.EventHandler(this.OnResetSimulator);
        // 
        // playbackButton
        // 
        this.playbackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.playbackButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.playbackButton.Location = new System.Drawing.Point(484, 224);
        this.playbackButton.Name = "cmdTestTrOn";
        this.playbackButton.Size = new System.Drawing.Size(45, 45);
        this.playbackButton.TabIndex = 318;
        this.playbackButton.Text = "0";
        this.playbackButton.Visible = false;
        this.playbackButton.Click += new System.EventHandler(this.TogglePlayback);
        // 
        // closeMapButton
        // 
        this.closeMapButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.closeMapButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.closeMapButton.Location = new System.Drawing.Point(484, 122);
        this.closeMapButton.Name = "cmdTest";
        this.closeMapButton.Size = new System.Drawing.Size(45, 45);
        this.closeMapButton.TabIndex = 327;
        this.closeMapButton.Text = "T";
        this.closeMapButton.Visible = false;
        this.closeMapButton.Click += new System.EventHandler(this.OnCloseMap);
        // 
        // simulatorPanel
        // 
        this.simulatorPanel.BackColor = System.Drawing.SystemColors.ControlDark;
        this.simulatorPanel.Controls.Add(this.logButtonsCheckBox);
        this.simulatorPanel.Controls.Add(this.closeSimulatorPanelButton);
        this.simulatorPanel.Controls.Add(this.autoRefCheckBox);
        this.simulatorPanel.Controls.Add(this.simulatorContinueCheckBox);
        this.simulatorPanel.Location = new System.Drawing.Point(294, 355);
        this.simulatorPanel.Name = "panelMenuComandosRight";
        this.simulatorPanel.Size = new System.Drawing.Size(223, 81);
        this.simulatorPanel.Visible = false;
        // 
        // logButtonsCheckBox
        // 
        this.logButtonsCheckBox.Location = new System.Drawing.Point(3, 55);
        this.logButtonsCheckBox.Name = "btForzarPrimeraSeccion";
        this.logButtonsCheckBox.Size = new System.Drawing.Size(169, 20);
        this.logButtonsCheckBox.TabIndex = 3;
        this.logButtonsCheckBox.Text = "Secciones Con Switch";
        // CheckStateChanged fires on every change of CheckState, including when code sets Checked.
        // OnLogButtonsToggled therefore also runs for programmatic changes, and setting the box
        // from inside the handler raises the event again.
        this.logButtonsCheckBox.CheckStateChanged += new System.EventHandler(this.OnLogButtonsToggled);
        // 
        // closeSimulatorPanelButton
        // 
        this.closeSimulatorPanelButton.Location = new System.Drawing.Point(180, 38);
        this.closeSimulatorPanelButton.Name = "cLeft";
        this.closeSimulatorPanelButton.Size = new System.Drawing.Size(40, 40);
        this.closeSimulatorPanelButton.TabIndex = 2;
        this.closeSimulatorPanelButton.Text = "X";
        this.closeSimulatorPanelButton.Click += new System.EventHandler(this.HideSimulatorPanel);
        // 
        // autoRefCheckBox
        // 
        this.autoRefCheckBox.Location = new System.Drawing.Point(3, 29);
        this.autoRefCheckBox.Name = "cInfoSAbCmdx";
        this.autoRefCheckBox.Size = new System.Drawing.Size(169, 20);
        this.autoRefCheckBox.TabIndex = 1;
        this.autoRefCheckBox.Text = "Selecion cmd";
        // autoRefCheckBox and simulatorContinueCheckBox also report through CheckStateChanged, so
        // their handlers follow the same rule as logButtonsCheckBox.
        this.autoRefCheckBox.CheckStateChanged += new System.EventHandler(this.OnSimulatorAutoRefChanged);
        // 
        // simulatorContinueCheckBox
        // 
        this.simulatorContinueCheckBox.Location = new System.Drawing.Point(3, 3);
        this.simulatorContinueCheckBox.Name = "cMenos";
        this.simulatorContinueCheckBox.Size = new System.Drawing.Size(194, 20);
        this.simulatorContinueCheckBox.TabIndex = 0;
        this.simulatorContinueCheckBox.Text = "Info SAB-CMD";
        this.simulatorContinueCheckBox.CheckStateChanged += new System.EventHandler(this.OnSimulatorContinueChanged);
        // 
        // cancelHeadKey
        // 
        this.cancelHeadKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        // The resource key starts with cSimulator, the Name given below, not with the field name
        // cancelHeadKey. Every image lookup in this method pairs a key prefix with the Name of the
        // control that uses it. Renaming a control's Name does not move its images, so the key
        // strings have to change with it.
        this.cancelHeadKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cSimulator.ImageBack0")));
        this.cancelHeadKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cSimulator.ImageBack1")));
        this.cancelHeadKey.Location = new System.Drawing.Point(648, 330);
        this.cancelHeadKey.Name = "cSimulator";
        this.cancelHeadKey.Size = new System.Drawing.Size(45, 45);
        this.cancelHeadKey.TabIndex = 275;
        // cancelHeadKey starts hidden. So does every key in the 648 column of the right-hand grid:
        // lotResetKey at y 228, lineGuideKey and cancelGuideKey at 279, and this key at 330.
        this.cancelHeadKey.Visible = false;
        this.cancelHeadKey.Click += new System.EventHandler(this.OnCancelHeadLoad);
        // 
        // jobKey
        // 
        this.jobKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.jobKey.Dato0Color = System.Drawing.Color.White;
        this.jobKey.Dato0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.jobKey.Dato0OrigenY = 65;
        this.jobKey.Dato1Color = System.Drawing.Color.White;
        this.jobKey.Dato1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.jobKey.Dato1OrigenY = 55;
        this.jobKey.DatoText = "0";
        this.jobKey.EnabledTurnText = false;
        this.jobKey.ImageAux = null;
        this.jobKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageBack1")));
        this.jobKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageBack2")));
        this.jobKey.ImageRoteName = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageRoteName")));
        this.jobKey.ImageRoteNameY = 0;
        // jobKey and the other topPanel keys are 81 px tall at y 2 in the 85 px panel, leaving 2
        // px of black above and below each one.
        this.jobKey.Location = new System.Drawing.Point(143, 2);
        this.jobKey.MargenInterTexts = 0;
        this.jobKey.ModoDisplay = false;
        this.jobKey.Name = "cRSReport";
        this.jobKey.RoteNameDeltaX = 5;
        this.jobKey.SelectImage = false;
        this.jobKey.Size = new System.Drawing.Size(64, 81);
        this.jobKey.TabIndex = 268;
        this.jobKey.Title1Color = System.Drawing.Color.White;
        this.jobKey.Title1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.jobKey.Title1OrigenY = 55;
        this.jobKey.Title1Text = "";
        this.jobKey.Unit0Color = System.Drawing.Color.White;
        this.jobKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.jobKey.Unit0OrigenY = 65;
        this.jobKey.Unit0Text = "";
        this.jobKey.Unit1Color = System.Drawing.Color.White;
        this.jobKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.jobKey.Unit1OrigenY = 65;
        this.jobKey.Unit1Text = "";
        // jobKey reports only Click here. Unlike doseKey and speedKey, it has no Event3Sec handler
        // wired in this method.
        this.jobKey.Click += new System.EventHandler(this.OnOpenWorkClick);
        // 
        // cancelGuideKey
        // 
        this.cancelGuideKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.cancelGuideKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cMenu.ImageBack0")));
        this.cancelGuideKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cMenu.ImageBack1")));
        this.cancelGuideKey.Location = new System.Drawing.Point(648, 279);
        this.cancelGuideKey.Name = "cMenu";
        this.cancelGuideKey.Size = new System.Drawing.Size(45, 45);
        this.cancelGuideKey.TabIndex = 264;
        this.cancelGuideKey.Visible = false;
        this.cancelGuideKey.Click += new System.EventHandler(this.ResetGuideView);
        // 
        // cameraKey
        // 
        this.cameraKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.cameraKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAreaP.ImageBack0")));
        this.cameraKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAreaP.ImageBack1")));
        // The key grid on the right uses columns at x 648, 699 and 750 and rows from y 126 to 381,
        // spaced 51 px apart (a 45 px key plus a 6 px gap). The bottom row ends at 426, clear of
        // sectionsPanel at 433.
        this.cameraKey.Location = new System.Drawing.Point(750, 381);
        this.cameraKey.Name = "cAreaP";
        this.cameraKey.Size = new System.Drawing.Size(45, 45);
        this.cameraKey.TabIndex = 259;
        this.cameraKey.Click += new System.EventHandler(this.TryOpenCamera);
        // 
        // playKey
        // 
        this.playKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.playKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAJuste.ImageBack0")));
        this.playKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAJuste.ImageBack1")));
        // At the start only the 750 column is fully shown: zoomInKey at 126, zoomOutKey 177,
        // menuKey 228, guideShiftKey 279, flagKey 330 and cameraKey 381. In the 699 column,
        // exitKey, dealerKey and moreKeysKey at 126, 177 and 228 start hidden, while
        // guideRecordKey, headKey and this key fill 279, 330 and 381.
        this.playKey.Location = new System.Drawing.Point(699, 381);
        this.playKey.Name = "cAJuste";
        this.playKey.Size = new System.Drawing.Size(45, 45);
        this.playKey.TabIndex = 243;
        this.playKey.Click += new System.EventHandler(this.OnPlayKeyClick);
        // 
        // flagKey
        // 
        this.flagKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.flagKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAControl.ImageBack0")));
        this.flagKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAControl.ImageBack1")));
        this.flagKey.Location = new System.Drawing.Point(750, 330);
        this.flagKey.Name = "cAControl";
        this.flagKey.Size = new System.Drawing.Size(45, 45);
        this.flagKey.TabIndex = 242;
        this.flagKey.Click += new System.EventHandler(this.OnSaveFlagClicked);
        // 
        // headKey
        // 
        this.headKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.headKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAMapeo.ImageBack0")));
        this.headKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAMapeo.ImageBack1")));
        this.headKey.Location = new System.Drawing.Point(699, 330);
        this.headKey.Name = "cAMapeo";
        this.headKey.Size = new System.Drawing.Size(45, 45);
        this.headKey.TabIndex = 241;
        this.headKey.Click += new System.EventHandler(this.OnGenerateCurve);
        // 
        // guideShiftKey
        // 
        this.guideShiftKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.guideShiftKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cukPlayPause.ImageBack0")));
        this.guideShiftKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cukPlayPause.ImageBack1")));
        this.guideShiftKey.Location = new System.Drawing.Point(750, 279);
        this.guideShiftKey.Name = "cukPlayPause";
        this.guideShiftKey.Size = new System.Drawing.Size(45, 45);
        this.guideShiftKey.TabIndex = 225;
        // guideShiftKey listens to MouseDown, not Click. OnMapButtonClick runs the moment the key
        // is pressed, for any mouse button, and receives the button and press position in
        // MouseEventArgs. Sliding off before release does not cancel it. lotResetKey, moreKeysKey,
        // consignaModeKey, tankLevelPicture and the two icons in sectionsPanel are wired the same
        // way.
        this.guideShiftKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMapButtonClick);
        // 
        // menuKey
        // 
        this.menuKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.menuKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cukMsg.ImageBack0")));
        this.menuKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cukMsg.ImageBack1")));
        this.menuKey.Location = new System.Drawing.Point(750, 228);
        this.menuKey.Name = "cukMsg";
        this.menuKey.Size = new System.Drawing.Size(45, 45);
        this.menuKey.TabIndex = 208;
        this.menuKey.Click += new System.EventHandler(this.OnMenuKeyClick);
        //
        // zoomOutKey
        //
        this.zoomOutKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.zoomOutKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cMas.ImageBack0")));
        this.zoomOutKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cMas.ImageBack1")));
        this.zoomOutKey.Location = new System.Drawing.Point(750, 177);
        this.zoomOutKey.Name = "cMas";
        this.zoomOutKey.Size = new System.Drawing.Size(45, 45);
        this.zoomOutKey.TabIndex = 191;
        this.zoomOutKey.Click += new System.EventHandler(this.OnZoomOut);
        //
        // zoomInKey
        //
        this.zoomInKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.zoomInKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey3.ImageBack0")));
        this.zoomInKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey3.ImageBack1")));
        this.zoomInKey.Location = new System.Drawing.Point(750, 126);
        this.zoomInKey.Name = "simpleKey3";
        this.zoomInKey.Size = new System.Drawing.Size(45, 45);
        this.zoomInKey.TabIndex = 175;
        this.zoomInKey.Click += new System.EventHandler(this.OnZoomIn);
        //
        // exitKey
        //
        this.exitKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.exitKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey2.ImageBack0")));
        this.exitKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey2.ImageBack1")));
        this.exitKey.Location = new System.Drawing.Point(699, 126);
        this.exitKey.Name = "simpleKey2";
        this.exitKey.Size = new System.Drawing.Size(45, 45);
        this.exitKey.TabIndex = 159;
        // exitKey and dealerKey start hidden, so these keys can raise SaveAllData and
        // OpenClientConfig only after other code sets their Visible to true.
        this.exitKey.Visible = false;
        this.exitKey.Click += new System.EventHandler(this.SaveAllData);
        //
        // dealerKey
        //
        this.dealerKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dealerKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey1.ImageBack0")));
        this.dealerKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey1.ImageBack1")));
        this.dealerKey.Location = new System.Drawing.Point(699, 177);
        this.dealerKey.Name = "simpleKey1";
        this.dealerKey.Size = new System.Drawing.Size(45, 45);
        this.dealerKey.TabIndex = 143;
        this.dealerKey.Visible = false;
        this.dealerKey.Click += new System.EventHandler(this.OpenClientConfig);
        // 
        // arrowGuide
        // 
        this.arrowGuide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        // This method attaches no handler to arrowGuide, so in this layout it only shows images
        // and text. Its DirectionArrow and PaintDueArrow start false.
        this.arrowGuide.DirectionArrow = false;
        this.arrowGuide.ImageArrowHeight = 34;
        this.arrowGuide.ImageArrowLeft = ((System.Drawing.Image)(resources.GetObject("cDosPuntas.ImageArrowLeft")));
        this.arrowGuide.ImageArrowRight = ((System.Drawing.Image)(resources.GetObject("cDosPuntas.ImageArrowRight")));
        this.arrowGuide.ImageArrowWidth = 108;
        this.arrowGuide.ImageArrowY = 8;
        this.arrowGuide.ImageBack = ((System.Drawing.Image)(resources.GetObject("cDosPuntas.ImageBack")));
        this.arrowGuide.Location = new System.Drawing.Point(285, 2);
        this.arrowGuide.MargenCentralArrow = 6;
        this.arrowGuide.Name = "cDosPuntas";
        this.arrowGuide.PaintDueArrow = false;
        this.arrowGuide.Size = new System.Drawing.Size(226, 81);
        this.arrowGuide.TabIndex = 128;
        this.arrowGuide.TextCentro = "";
        this.arrowGuide.TextColor = System.Drawing.Color.White;
        this.arrowGuide.TextFont = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
        this.arrowGuide.TextOrigenY = 45;
        // 
        // doseKey
        // 
        this.doseKey.BackColor = System.Drawing.Color.DimGray;
        this.doseKey.Dato0Color = System.Drawing.Color.White;
        this.doseKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.doseKey.Dato0OrigenY = 61;
        this.doseKey.Dato1Color = System.Drawing.Color.White;
        this.doseKey.Dato1Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular);
        this.doseKey.Dato1OrigenY = 30;
        this.doseKey.DatoText = "44.44";
        this.doseKey.EnabledTurnText = false;
        this.doseKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cRight.ImageAux")));
        this.doseKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cRight.ImageBack1")));
        this.doseKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cRight.ImageBack2")));
        this.doseKey.Location = new System.Drawing.Point(734, 2);
        this.doseKey.MargenInterTexts = 1;
        this.doseKey.ModoDisplay = false;
        this.doseKey.Name = "cRight";
        this.doseKey.SelectImage = false;
        this.doseKey.Size = new System.Drawing.Size(64, 81);
        this.doseKey.TabIndex = 94;
        // The seven TeclaFP keys, the three dose keys and guideRecordKey all set TimerSetMs to
        // 2400. jobKey and the TeclaFPSimple keys set none.
        this.doseKey.TimerSetMs = 2400D;
        this.doseKey.Title1Color = System.Drawing.Color.White;
        this.doseKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.doseKey.Title1OrigenY = 6;
        this.doseKey.Title1Text = "Speed";
        this.doseKey.Unit0Color = System.Drawing.Color.White;
        this.doseKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.doseKey.Unit0OrigenY = 65;
        this.doseKey.Unit0Text = "";
        this.doseKey.Unit1Color = System.Drawing.Color.White;
        this.doseKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.doseKey.Unit1OrigenY = 65;
        this.doseKey.Unit1Text = "Kmh";
        // doseKey is one of two TeclaFP keys with two handlers: Event3Sec goes to OnDoseEnterClick
        // and Click to OnDisplayRotateClick. speedKey is the other, with OnSpeedManualToggle and
        // OnSpeedDisplayClick. timeKey, areaKey and curveKey wire Click only.
        this.doseKey.Event3Sec += new System.EventHandler(this.OnDoseEnterClick);
        this.doseKey.Click += new System.EventHandler(this.OnDisplayRotateClick);
        // 
        // timeKey
        // 
        this.timeKey.BackColor = System.Drawing.Color.DimGray;
        this.timeKey.Dato0Color = System.Drawing.Color.White;
        this.timeKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.timeKey.Dato0OrigenY = 61;
        this.timeKey.Dato1Color = System.Drawing.Color.White;
        this.timeKey.Dato1Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular);
        this.timeKey.Dato1OrigenY = 30;
        this.timeKey.DatoText = "Decarga";
        this.timeKey.EnabledTurnText = false;
        this.timeKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageAux")));
        this.timeKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageBack1")));
        this.timeKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageBack2")));
        this.timeKey.Location = new System.Drawing.Point(663, 2);
        this.timeKey.MargenInterTexts = 1;
        this.timeKey.ModoDisplay = false;
        this.timeKey.Name = "cDescargarParcial";
        this.timeKey.SelectImage = false;
        this.timeKey.Size = new System.Drawing.Size(64, 81);
        this.timeKey.TabIndex = 93;
        this.timeKey.TimerSetMs = 2400D;
        this.timeKey.Title1Color = System.Drawing.Color.White;
        this.timeKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.timeKey.Title1OrigenY = 6;
        this.timeKey.Title1Text = "Speed";
        this.timeKey.Unit0Color = System.Drawing.Color.White;
        this.timeKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.timeKey.Unit0OrigenY = 65;
        this.timeKey.Unit0Text = "";
        this.timeKey.Unit1Color = System.Drawing.Color.White;
        this.timeKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.timeKey.Unit1OrigenY = 65;
        this.timeKey.Unit1Text = "Lts";
        this.timeKey.Click += new System.EventHandler(this.OnTimeKeyClick);
        // 
        // areaKey
        // 
        this.areaKey.BackColor = System.Drawing.Color.DimGray;
        this.areaKey.Dato0Color = System.Drawing.Color.White;
        this.areaKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.areaKey.Dato0OrigenY = 61;
        this.areaKey.Dato1Color = System.Drawing.Color.White;
        this.areaKey.Dato1Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular);
        this.areaKey.Dato1OrigenY = 30;
        this.areaKey.DatoText = "44.44";
        this.areaKey.EnabledTurnText = false;
        this.areaKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cared.ImageAux")));
        this.areaKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cared.ImageBack1")));
        // areaKey and curveKey set ImageBack2 to null, while doseKey, timeKey and speedKey load an
        // image for it. areaKey and speedKey are the only keys in this method that set Imagenes,
        // and both set it to null.
        this.areaKey.ImageBack2 = null;
        this.areaKey.Imagenes = null;
        // areaKey is 65 px wide, one more than the other top keys, yet the gaps stay at 7 px: 520
        // + 64 = 584 to 591, 591 + 65 = 656 to 663, and 663 + 64 = 727 to 734. The left side keeps
        // the same 7 px, for example 1 + 64 = 65 to 72. The only wider gap is 9 px, between
        // arrowGuide's right edge at 511 and speedKey at 520.
        this.areaKey.Location = new System.Drawing.Point(591, 2);
        this.areaKey.MargenInterTexts = 1;
        this.areaKey.ModoDisplay = false;
        this.areaKey.Name = "cared";
        this.areaKey.SelectImage = false;
        this.areaKey.Size = new System.Drawing.Size(65, 81);
        this.areaKey.TabIndex = 92;
        this.areaKey.TimerSetMs = 2400D;
        this.areaKey.Title1Color = System.Drawing.Color.White;
        this.areaKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.areaKey.Title1OrigenY = 6;
        this.areaKey.Title1Text = "Advan";
        this.areaKey.Unit0Color = System.Drawing.Color.White;
        this.areaKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.areaKey.Unit0OrigenY = 65;
        this.areaKey.Unit0Text = "";
        this.areaKey.Unit1Color = System.Drawing.Color.White;
        this.areaKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.areaKey.Unit1OrigenY = 65;
        this.areaKey.Unit1Text = "Mts";
        this.areaKey.Click += new System.EventHandler(this.OnAreaKeyClick);
        // 
        // speedKey
        // 
        this.speedKey.BackColor = System.Drawing.Color.DimGray;
        this.speedKey.Dato0Color = System.Drawing.Color.White;
        this.speedKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.speedKey.Dato0OrigenY = 61;
        this.speedKey.Dato1Color = System.Drawing.Color.White;
        this.speedKey.Dato1Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular);
        this.speedKey.Dato1OrigenY = 30;
        this.speedKey.DatoText = "Dec.Tot";
        this.speedKey.EnabledTurnText = false;
        this.speedKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageAux")));
        this.speedKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageBack1")));
        this.speedKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageBack2")));
        this.speedKey.Imagenes = null;
        this.speedKey.Location = new System.Drawing.Point(520, 2);
        this.speedKey.MargenInterTexts = 1;
        this.speedKey.ModoDisplay = false;
        this.speedKey.Name = "cDescargaTot";
        this.speedKey.SelectImage = false;
        this.speedKey.Size = new System.Drawing.Size(64, 81);
        this.speedKey.TabIndex = 91;
        this.speedKey.TimerSetMs = 2400D;
        this.speedKey.Title1Color = System.Drawing.Color.White;
        this.speedKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.speedKey.Title1OrigenY = 6;
        this.speedKey.Title1Text = "Decarga";
        this.speedKey.Unit0Color = System.Drawing.Color.White;
        this.speedKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.speedKey.Unit0OrigenY = 65;
        this.speedKey.Unit0Text = "";
        this.speedKey.Unit1Color = System.Drawing.Color.White;
        this.speedKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.speedKey.Unit1OrigenY = 65;
        this.speedKey.Unit1Text = "Lts";
        this.speedKey.Event3Sec += new System.EventHandler(this.OnSpeedManualToggle);
        this.speedKey.Click += new System.EventHandler(this.OnSpeedDisplayClick);
        // 
        // curveKey
        // 
        this.curveKey.BackColor = System.Drawing.Color.DimGray;
        this.curveKey.Dato0Color = System.Drawing.Color.White;
        this.curveKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.curveKey.Dato0OrigenY = 61;
        this.curveKey.Dato1Color = System.Drawing.Color.White;
        this.curveKey.Dato1Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular);
        this.curveKey.Dato1OrigenY = 30;
        this.curveKey.DatoText = "44.44";
        this.curveKey.EnabledTurnText = false;
        this.curveKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cDevDist.ImageAux")));
        this.curveKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDevDist.ImageBack1")));
        this.curveKey.ImageBack2 = null;
        this.curveKey.Location = new System.Drawing.Point(214, 2);
        this.curveKey.MargenInterTexts = 1;
        this.curveKey.ModoDisplay = false;
        this.curveKey.Name = "cDevDist";
        this.curveKey.SelectImage = false;
        this.curveKey.Size = new System.Drawing.Size(64, 81);
        this.curveKey.TabIndex = 74;
        this.curveKey.TimerSetMs = 2400D;
        this.curveKey.Title1Color = System.Drawing.Color.White;
        this.curveKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.curveKey.Title1OrigenY = 6;
        this.curveKey.Title1Text = "DeviceOf";
        this.curveKey.Unit0Color = System.Drawing.Color.White;
        this.curveKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.curveKey.Unit0OrigenY = 65;
        this.curveKey.Unit0Text = "";
        this.curveKey.Unit1Color = System.Drawing.Color.White;
        this.curveKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        // curveKey is the only top key whose Unit1OrigenY is 70; all the others use 65.
        this.curveKey.Unit1OrigenY = 70;
        this.curveKey.Unit1Text = "";
        this.curveKey.Click += new System.EventHandler(this.ToggleDisplayMode);
        // 
        // dilutionKey
        // 
        this.dilutionKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dilutionKey.Dato0Color = System.Drawing.Color.White;
        this.dilutionKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.dilutionKey.Dato0OrigenY = 61;
        this.dilutionKey.Dato1Color = System.Drawing.Color.White;
        this.dilutionKey.Dato1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.dilutionKey.Dato1OrigenY = 56;
        this.dilutionKey.DatoText = "100 M";
        this.dilutionKey.EnabledTurnText = false;
        this.dilutionKey.ImageAux = null;
        this.dilutionKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDist.ImageBack1")));
        this.dilutionKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cDist.ImageBack2")));
        this.dilutionKey.Location = new System.Drawing.Point(72, 2);
        this.dilutionKey.MargenInterTexts = 1;
        this.dilutionKey.ModoDisplay = false;
        this.dilutionKey.Name = "cDist";
        this.dilutionKey.SelectImage = false;
        this.dilutionKey.Size = new System.Drawing.Size(64, 81);
        this.dilutionKey.TabIndex = 72;
        this.dilutionKey.TimerSetMs = 2400D;
        this.dilutionKey.Title1Color = System.Drawing.Color.White;
        this.dilutionKey.Title1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.dilutionKey.Title1OrigenY = 55;
        this.dilutionKey.Title1Text = "DESHABILITADA";
        this.dilutionKey.Unit0Color = System.Drawing.Color.White;
        this.dilutionKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.dilutionKey.Unit0OrigenY = 65;
        this.dilutionKey.Unit0Text = "";
        this.dilutionKey.Unit1Color = System.Drawing.Color.White;
        this.dilutionKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.dilutionKey.Unit1OrigenY = 65;
        this.dilutionKey.Unit1Text = "Distancia";
        // 
        // gpsKey
        // 
        this.gpsKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.gpsKey.Dato0Color = System.Drawing.Color.White;
        this.gpsKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.gpsKey.Dato0OrigenY = 61;
        this.gpsKey.Dato1Color = System.Drawing.Color.White;
        this.gpsKey.Dato1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.gpsKey.Dato1OrigenY = 56;
        this.gpsKey.DatoText = "---";
        this.gpsKey.EnabledTurnText = false;
        this.gpsKey.ImageAux = null;
        this.gpsKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("keyPrimary.ImageBack1")));
        this.gpsKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("keyPrimary.ImageBack2")));
        this.gpsKey.Location = new System.Drawing.Point(1, 2);
        this.gpsKey.MargenInterTexts = 1;
        this.gpsKey.ModoDisplay = false;
        this.gpsKey.Name = "keyPrimary";
        this.gpsKey.SelectImage = false;
        this.gpsKey.Size = new System.Drawing.Size(64, 81);
        this.gpsKey.TabIndex = 58;
        this.gpsKey.TimerSetMs = 2400D;
        this.gpsKey.Title1Color = System.Drawing.Color.White;
        this.gpsKey.Title1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.gpsKey.Title1OrigenY = 55;
        this.gpsKey.Title1Text = "DESHABILITADA";
        this.gpsKey.Unit0Color = System.Drawing.Color.White;
        this.gpsKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.gpsKey.Unit0OrigenY = 65;
        this.gpsKey.Unit0Text = "";
        this.gpsKey.Unit1Color = System.Drawing.Color.White;
        this.gpsKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.gpsKey.Unit1OrigenY = 65;
        // This method gives neither gpsKey nor dilutionKey an event handler. Both start with the
        // title "DESHABILITADA" and with the DatoText set above.
        this.gpsKey.Unit1Text = "Distancia";
        // 
        // antennaPort
        // 
        this.antennaPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
        // SerialPort raises DataReceived on a thread-pool thread, not on the UI thread.
        // OnSerialDataReceived must therefore marshal through Invoke or BeginInvoke before
        // touching any control built here. One event can bring less than a full message, or
        // several messages at once.
        this.antennaPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.OnSerialDataReceived);
        // 
        // manufacturerPanel
        // 
        this.manufacturerPanel.Controls.Add(this.edgeDeltaYLabel);
        this.manufacturerPanel.Controls.Add(this.edgeDeltaXLabel);
        this.manufacturerPanel.Controls.Add(this.receiveErrorsLabel);
        this.manufacturerPanel.Controls.Add(this.checksumErrorsLabel);
        this.manufacturerPanel.Controls.Add(this.zoomLabel);
        this.manufacturerPanel.Controls.Add(this.fpsLabel);
        this.manufacturerPanel.Controls.Add(this.mapPointsLabel);
        this.manufacturerPanel.Controls.Add(this.headingLabel);
        this.manufacturerPanel.Controls.Add(this.northLabel);
        this.manufacturerPanel.Controls.Add(this.eastLabel);
        this.manufacturerPanel.Controls.Add(this.polygonsLabel);
        this.manufacturerPanel.Location = new System.Drawing.Point(194, 125);
        this.manufacturerPanel.Name = "panelAntenaData";
        this.manufacturerPanel.Size = new System.Drawing.Size(173, 250);
        // 
        // edgeDeltaYLabel
        // 
        this.edgeDeltaYLabel.BackColor = System.Drawing.Color.Black;
        this.edgeDeltaYLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.edgeDeltaYLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.edgeDeltaYLabel.Location = new System.Drawing.Point(4, 224);
        this.edgeDeltaYLabel.Name = "lbTitleAntena";
        this.edgeDeltaYLabel.Size = new System.Drawing.Size(164, 20);
        this.edgeDeltaYLabel.Text = "Status: OK";
        // 
        // edgeDeltaXLabel
        // 
        this.edgeDeltaXLabel.BackColor = System.Drawing.Color.Black;
        this.edgeDeltaXLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.edgeDeltaXLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.edgeDeltaXLabel.Location = new System.Drawing.Point(4, 202);
        this.edgeDeltaXLabel.Name = "lbPDOP";
        this.edgeDeltaXLabel.Size = new System.Drawing.Size(164, 20);
        this.edgeDeltaXLabel.Text = "Extra: 10";
        // 
        // receiveErrorsLabel
        // 
        this.receiveErrorsLabel.BackColor = System.Drawing.Color.Black;
        this.receiveErrorsLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.receiveErrorsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.receiveErrorsLabel.Location = new System.Drawing.Point(4, 180);
        this.receiveErrorsLabel.Name = "lbAntena";
        this.receiveErrorsLabel.Size = new System.Drawing.Size(164, 20);
        this.receiveErrorsLabel.Text = "Acept:0";
        // 
        // checksumErrorsLabel
        // 
        this.checksumErrorsLabel.BackColor = System.Drawing.Color.Black;
        this.checksumErrorsLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.checksumErrorsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.checksumErrorsLabel.Location = new System.Drawing.Point(4, 158);
        this.checksumErrorsLabel.Name = "lbAcceptCond";
        this.checksumErrorsLabel.Size = new System.Drawing.Size(164, 20);
        this.checksumErrorsLabel.Text = "AcptCond";
        // 
        // zoomLabel
        // 
        this.zoomLabel.BackColor = System.Drawing.Color.Black;
        this.zoomLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.zoomLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.zoomLabel.Location = new System.Drawing.Point(4, 136);
        this.zoomLabel.Name = "lbFix";
        this.zoomLabel.Size = new System.Drawing.Size(164, 20);
        this.zoomLabel.Text = "Fix Job ---";
        // 
        // fpsLabel
        // 
        this.fpsLabel.BackColor = System.Drawing.Color.Black;
        this.fpsLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.fpsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.fpsLabel.Location = new System.Drawing.Point(4, 114);
        this.fpsLabel.Name = "labelD";
        this.fpsLabel.Size = new System.Drawing.Size(164, 20);
        this.fpsLabel.Text = "---";
        // 
        // mapPointsLabel
        // 
        this.mapPointsLabel.BackColor = System.Drawing.Color.Black;
        this.mapPointsLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.mapPointsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.mapPointsLabel.Location = new System.Drawing.Point(4, 92);
        this.mapPointsLabel.Name = "lbNumSats";
        this.mapPointsLabel.Size = new System.Drawing.Size(164, 20);
        this.mapPointsLabel.Text = "Sats:00";
        // 
        // topPanel
        // 
        this.topPanel.BackColor = System.Drawing.Color.Black;
        this.topPanel.Controls.Add(this.gpsKey);
        this.topPanel.Controls.Add(this.dilutionKey);
        this.topPanel.Controls.Add(this.curveKey);
        this.topPanel.Controls.Add(this.speedKey);
        this.topPanel.Controls.Add(this.areaKey);
        this.topPanel.Controls.Add(this.timeKey);
        this.topPanel.Controls.Add(this.doseKey);
        this.topPanel.Controls.Add(this.arrowGuide);
        this.topPanel.Controls.Add(this.jobKey);
        // topPanel sits directly under the 33 px controlBar. Its keys step across at x 1, 72, 143
        // and 214, then the 226 px arrowGuide runs from 285 to 511, then keys at 520, 591, 663 and
        // 734. The last key ends at 798 of 800.
        this.topPanel.Location = new System.Drawing.Point(0, 33);
        this.topPanel.Name = "panelModoNormal";
        this.topPanel.Size = new System.Drawing.Size(800, 85);
        // 
        // dateTimeLabel
        // 
        this.dateTimeLabel.BackColor = System.Drawing.Color.White;
        this.dateTimeLabel.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        // dateTimeLabel ends at x 143, one pixel before alarmLabel starts at 144. The two rows end
        // at y 432 and 433, just above sectionsPanel at 433.
        this.dateTimeLabel.Location = new System.Drawing.Point(3, 414);
        this.dateTimeLabel.Name = "lbModoKlm";
        this.dateTimeLabel.Size = new System.Drawing.Size(140, 18);
        this.dateTimeLabel.Text = "KLMR-IF 30300189";
        // 
        // guideShiftBar
        // 
        this.guideShiftBar.BackColor = System.Drawing.Color.Navy;
        this.guideShiftBar.Image = ((System.Drawing.Image)(resources.GetObject("lbModoGps.Image")));
        this.guideShiftBar.Location = new System.Drawing.Point(268, 202);
        this.guideShiftBar.Name = "lbModoGps";
        this.guideShiftBar.Size = new System.Drawing.Size(270, 140);
        // StretchImage scales the resource image to exactly 270×140, whatever its own proportions,
        // so a replacement image with another aspect ratio is distorted rather than cropped.
        this.guideShiftBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.guideShiftBar.Visible = false;
        // The shift bar acts on release, where the touch leaves it.
        this.guideShiftBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleGuideBarRelease);
        // 
        // lotResetKey
        // 
        this.lotResetKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.lotResetKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cFullScreen.ImageBack0")));
        this.lotResetKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cFullScreen.ImageBack1")));
        this.lotResetKey.Location = new System.Drawing.Point(648, 228);
        this.lotResetKey.Name = "cFullScreen";
        this.lotResetKey.Size = new System.Drawing.Size(45, 45);
        this.lotResetKey.TabIndex = 207;
        this.lotResetKey.Visible = false;
        // lotResetKey raises OnResetClick on press, not on release, and starts hidden in the 648
        // column.
        this.lotResetKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResetClick);
        // 
        // moreKeysKey
        // 
        this.moreKeysKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.moreKeysKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoMapeo.ImageBack0")));
        this.moreKeysKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoMapeo.ImageBack1")));
        this.moreKeysKey.Location = new System.Drawing.Point(699, 228);
        this.moreKeysKey.Name = "cModoMapeo";
        this.moreKeysKey.Size = new System.Drawing.Size(45, 45);
        this.moreKeysKey.TabIndex = 350;
        this.moreKeysKey.Visible = false;
        this.moreKeysKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnToggleKeysClick);
        // 
        // consignaModeKey
        // 
        this.consignaModeKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.consignaModeKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoAjuste.ImageBack0")));
        this.consignaModeKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoAjuste.ImageBack1")));
        // consignaModeKey sits at y 229, one pixel below tankLevelPicture and the grid keys at
        // 228. It ends at 546 + 45 = 591, which leaves a 6 px gap before tankLevelPicture at 597.
        this.consignaModeKey.Location = new System.Drawing.Point(546, 229);
        this.consignaModeKey.Name = "cModoAjuste";
        this.consignaModeKey.Size = new System.Drawing.Size(45, 45);
        this.consignaModeKey.TabIndex = 351;
        this.consignaModeKey.Visible = false;
        this.consignaModeKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnConsignaModeClick);
        // 
        // speedDownKey
        // 
        this.speedDownKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.speedDownKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoEnsayo.ImageBack0")));
        this.speedDownKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoEnsayo.ImageBack1")));
        // speedDownKey spans x 503 to 548 and speedUpKey 551 to 596, 3 px apart, both from y 119
        // to 164. Both start hidden. Click on the down key goes to OnSpeedDecrease and Click on
        // the up key to OnSpeedIncrease.
        this.speedDownKey.Location = new System.Drawing.Point(503, 119);
        this.speedDownKey.Name = "cModoEnsayo";
        this.speedDownKey.Size = new System.Drawing.Size(45, 45);
        this.speedDownKey.TabIndex = 360;
        this.speedDownKey.Visible = false;
        this.speedDownKey.Click += new System.EventHandler(this.OnSpeedDecrease);
        // 
        // speedUpKey
        // 
        this.speedUpKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.speedUpKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoDescarga.ImageBack0")));
        this.speedUpKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoDescarga.ImageBack1")));
        this.speedUpKey.Location = new System.Drawing.Point(551, 119);
        this.speedUpKey.Name = "cModoDescarga";
        this.speedUpKey.Size = new System.Drawing.Size(45, 45);
        this.speedUpKey.TabIndex = 359;
        this.speedUpKey.Visible = false;
        this.speedUpKey.Click += new System.EventHandler(this.OnSpeedIncrease);
        // 
        // appMapPanel
        // 
        this.appMapPanel.BackColor = System.Drawing.Color.Black;
        // The four pictures stand in one row at y 3, at x 3, 66, 129 and 192, which is 63 px
        // apart: a 55 px picture plus an 8 px gap. consignaPictureBox is added first and the
        // filler mapPictureBox last.
        this.appMapPanel.Controls.Add(this.consignaPictureBox);
        this.appMapPanel.Controls.Add(this.gpsImage);
        this.appMapPanel.Controls.Add(this.appZoomOutPicture);
        this.appMapPanel.Controls.Add(this.appZoomInPicture);
        this.appMapPanel.Controls.Add(this.mapPictureBox);
        this.appMapPanel.Location = new System.Drawing.Point(245, 348);
        this.appMapPanel.Name = "panelSubMenu";
        this.appMapPanel.Size = new System.Drawing.Size(211, 74);
        // appMapPanel starts hidden. appMapKey's Click goes to OnAppMapPanelShow, and a touch on
        // the filler between the icons goes to OnAppMapPanelHide.
        this.appMapPanel.Visible = false;
        // 
        // consignaPictureBox
        // 
        this.consignaPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("consignaPictureBox.Image")));
        this.consignaPictureBox.Location = new System.Drawing.Point(66, 3);
        this.consignaPictureBox.Name = "consignaPictureBox";
        this.consignaPictureBox.Size = new System.Drawing.Size(55, 55);
        this.consignaPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // This picture shares OnConsignaModeClick with consignaModeKey's MouseDown, so the handler can
        // receive either control as sender.
        this.consignaPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnConsignaModeClick);
        // 
        // gpsImage
        // 
        this.gpsImage.Image = ((System.Drawing.Image)(resources.GetObject("gpsImage.Image")));
        this.gpsImage.Location = new System.Drawing.Point(3, 3);
        this.gpsImage.Name = "gpsImage";
        this.gpsImage.Size = new System.Drawing.Size(55, 55);
        this.gpsImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // PictureBox Click is raised after a press and a release on the same picture. So gpsImage,
        // appZoomInPicture and appZoomOutPicture act on release, while consignaPictureBox acts on
        // press.
        this.gpsImage.Click += new System.EventHandler(this.OnReferenceToggle);
        // 
        // appZoomOutPicture
        // 
        this.appZoomOutPicture.Image = ((System.Drawing.Image)(resources.GetObject("pictureC.Image")));
        this.appZoomOutPicture.Location = new System.Drawing.Point(192, 3);
        this.appZoomOutPicture.Name = "pictureC";
        this.appZoomOutPicture.Size = new System.Drawing.Size(55, 55);
        this.appZoomOutPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.appZoomOutPicture.Click += new System.EventHandler(this.OnAppMapZoomOut);
        // 
        // appZoomInPicture
        // 
        this.appZoomInPicture.Image = ((System.Drawing.Image)(resources.GetObject("pictureD.Image")));
        this.appZoomInPicture.Location = new System.Drawing.Point(129, 3);
        this.appZoomInPicture.Name = "pictureD";
        this.appZoomInPicture.Size = new System.Drawing.Size(55, 55);
        this.appZoomInPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.appZoomInPicture.Click += new System.EventHandler(this.OnAppMapZoomIn);
        // 
        // mapPictureBox
        // 
        this.mapPictureBox.BackColor = System.Drawing.Color.LightGray;
        // Dock Fill overrides the Location and Size that follow. This control is added last to
        // appMapPanel, so it lies behind the four pictures. Only touches that land between them
        // reach OnAppMapPanelHide.
        this.mapPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mapPictureBox.Location = new System.Drawing.Point(0, 0);
        this.mapPictureBox.Name = "lbSubMenu";
        this.mapPictureBox.Size = new System.Drawing.Size(211, 74);
        this.mapPictureBox.Click += new System.EventHandler(this.OnAppMapPanelHide);
        // 
        // appMapKey
        // 
        this.appMapKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.appMapKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey17.ImageBack0")));
        this.appMapKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey17.ImageBack1")));
        // appMapKey is 55×55 at the left edge and spans y 123 to 178, just above consignaPanel and
        // regulatorKeysPanel at 181. It is shown from the start.
        this.appMapKey.Location = new System.Drawing.Point(0, 123);
        this.appMapKey.Name = "simpleKey17";
        this.appMapKey.Size = new System.Drawing.Size(55, 55);
        this.appMapKey.TabIndex = 374;
        this.appMapKey.Click += new System.EventHandler(this.OnAppMapPanelShow);
        // 
        // consignaPanel
        // 
        this.consignaPanel.Controls.Add(this.dosisKey2);
        this.consignaPanel.Controls.Add(this.dosisKey1);
        this.consignaPanel.Controls.Add(this.labelK);
        this.consignaPanel.Controls.Add(this.dosisKey3);
        // consignaPanel occupies (0, 181) to (96, 367). labelK runs across its top, and the three
        // dose keys sit at y 28, 80 and 132, 52 px apart (a 50 px key plus 2 px). The last key
        // ends at 182 of the panel's 186.
        this.consignaPanel.Location = new System.Drawing.Point(0, 181);
        this.consignaPanel.Name = "panelMtDeviceWork";
        this.consignaPanel.Size = new System.Drawing.Size(96, 186);
        // consignaPanel and regulatorKeysPanel carry the same Tag string, so code that reads Tag alone
        // cannot tell the two panels apart.
        this.consignaPanel.Tag = "Dato0OrigenY";
        // 
        // dosisKey2
        // 
        this.dosisKey2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dosisKey2.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("CtKmTh.ImageBack0")));
        this.dosisKey2.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("CtKmTh.ImageBack1")));
        this.dosisKey2.KeyActive = false;
        this.dosisKey2.Location = new System.Drawing.Point(3, 80);
        this.dosisKey2.Name = "CtKmTh";
        this.dosisKey2.Size = new System.Drawing.Size(90, 50);
        this.dosisKey2.TabIndex = 5;
        // Tag holds the string "2", not a number; dosisKey1 has "1" and dosisKey3 has "3". A
        // handler that reads Tag gets an object holding a string, which it has to compare as text
        // or parse before using it as an index.
        this.dosisKey2.Tag = "2";
        this.dosisKey2.TextColorActive = System.Drawing.Color.White;
        this.dosisKey2.TextColorNoActive = System.Drawing.Color.Black;
        this.dosisKey2.TextFont = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
        this.dosisKey2.TextKey = "L";
        this.dosisKey2.TimerSetMs = 2400D;
        this.dosisKey2.Event3Sec += new System.EventHandler(this.OnDoseKeyLongPress);
        // All three dose keys send MouseUp to OnDoseKeyMouseUp, which therefore runs on release,
        // and send Event3Sec to OnDoseKeyLongPress. The handlers have to tell the keys apart by
        // sender, for example through its Name or Tag.
        this.dosisKey2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseUp);
        // 
        // dosisKey1
        // 
        this.dosisKey1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dosisKey1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("CtHaTh.ImageBack0")));
        this.dosisKey1.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("CtHaTh.ImageBack1")));
        // dosisKey1 is the only dose key whose KeyActive starts true; dosisKey2 and dosisKey3
        // start false.
        this.dosisKey1.KeyActive = true;
        this.dosisKey1.Location = new System.Drawing.Point(3, 28);
        this.dosisKey1.Name = "CtHaTh";
        this.dosisKey1.Size = new System.Drawing.Size(90, 50);
        this.dosisKey1.TabIndex = 4;
        this.dosisKey1.Tag = "1";
        this.dosisKey1.TextColorActive = System.Drawing.Color.White;
        this.dosisKey1.TextColorNoActive = System.Drawing.Color.Black;
        this.dosisKey1.TextFont = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
        this.dosisKey1.TextKey = "L";
        this.dosisKey1.TimerSetMs = 2400D;
        this.dosisKey1.Event3Sec += new System.EventHandler(this.OnDoseKeyLongPress);
        this.dosisKey1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseUp);
        // 
        // labelK
        // 
        this.labelK.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelK.Location = new System.Drawing.Point(3, 3);
        this.labelK.Name = "lbMtDeviceWorkName";
        this.labelK.Size = new System.Drawing.Size(93, 22);
        this.labelK.Text = "Name";
        this.labelK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // dosisKey3
        // 
        this.dosisKey3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dosisKey3.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cBarraAlarmaSections.ImageBack0")));
        this.dosisKey3.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cBarraAlarmaSections.ImageBack1")));
        this.dosisKey3.KeyActive = false;
        this.dosisKey3.Location = new System.Drawing.Point(3, 132);
        this.dosisKey3.Name = "cBarraAlarmaSections";
        this.dosisKey3.Size = new System.Drawing.Size(90, 50);
        this.dosisKey3.TabIndex = 2;
        this.dosisKey3.Tag = "3";
        this.dosisKey3.TextColorActive = System.Drawing.Color.White;
        this.dosisKey3.TextColorNoActive = System.Drawing.Color.Black;
        this.dosisKey3.TextFont = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
        this.dosisKey3.TextKey = "L";
        this.dosisKey3.TimerSetMs = 2400D;
        this.dosisKey3.Event3Sec += new System.EventHandler(this.OnDoseKeyLongPress);
        this.dosisKey3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseUp);
        // 
        // sectionsControl
        // 
        this.sectionsControl.BackColor = System.Drawing.Color.Gray;
        this.sectionsControl.Location = new System.Drawing.Point(0, 1);
        this.sectionsControl.Name = "ChsMstState";
        this.sectionsControl.Size = new System.Drawing.Size(800, 47);
        this.sectionsControl.TabIndex = 382;
        this.sectionsControl.UCountSections = 9;
        this.sectionsControl.UEnableAddControls = false;
        this.sectionsControl.UEnableModulo = false;
        this.sectionsControl.UEnableSecctionOffWithPlay = true;
        this.sectionsControl.UEnableSecctionOffWithPlayModeManual = false;
        this.sectionsControl.UFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
        this.sectionsControl.UMarginInterSection = 10;
        this.sectionsControl.UMarginLeft = 60;
        this.sectionsControl.UMarginRight = 60;
        this.sectionsControl.UMarginTopBotton = 2;
        this.sectionsControl.UModeAutoAjustWidthSection = true;
        this.sectionsControl.UModeWork = SectionsModeWork.AjusteGeneral;
        this.sectionsControl.USectionBackColor = System.Drawing.Color.Gray;
        this.sectionsControl.USectionFontColor = System.Drawing.Color.Black;
        this.sectionsControl.USectionForceSectionVirtualSpecial = false;
        this.sectionsControl.USectionPorcenjeTop = 50;
        this.sectionsControl.USectionStateOffColor = System.Drawing.Color.LightGray;
        this.sectionsControl.USectionStateOnLeftColor = System.Drawing.Color.Green;
        this.sectionsControl.USectionStateOnRightColor = System.Drawing.Color.Red;
        this.sectionsControl.USectionWidth = 60;
        this.sectionsControl.ChangeModeRegulator += new System.EventHandler(this.OnRegulatorModeChanged);
        this.sectionsControl.StopTrigger += new System.EventHandler(this.OnStopExternPressed);
        this.sectionsControl.ChangeModeSections += new System.EventHandler(this.OnSectionsModeChanged);
        this.sectionsControl.PlayTrigger += new System.EventHandler(this.OnPlayExternPressed);
        this.sectionsControl.ClickOptions += new System.EventHandler(this.OnSectionsOptionsClick);
        // 
        // regulatorKeysPanel
        // 
        this.regulatorKeysPanel.Controls.Add(this.regulatorDownKey);
        // regulatorUpKey spans y 28 to 103 and labelL spans y 3 to 30, so they overlap by 2 px. The
        // key is added first, so it is drawn over the bottom edge of the label.
        this.regulatorKeysPanel.Controls.Add(this.regulatorUpKey);
        this.regulatorKeysPanel.Controls.Add(this.labelL);
        // regulatorKeysPanel and consignaPanel share the bounds (0, 181, 96×186). regulatorKeysPanel is added to the
        // form first, so it is in front whenever both are visible. Switching between them takes a
        // Visible change or a z-order change.
        this.regulatorKeysPanel.Location = new System.Drawing.Point(0, 181);
        // Neither panel sets Visible here, so both start visible, and regulatorKeysPanel, being in
        // front, hides consignaPanel completely until other code changes one of them.
        this.regulatorKeysPanel.Name = "panelModMap";
        this.regulatorKeysPanel.Size = new System.Drawing.Size(96, 186);
        this.regulatorKeysPanel.Tag = "Dato0OrigenY";
        // 
        // regulatorDownKey
        // 
        this.regulatorDownKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.regulatorDownKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("zucChangeModeManualAuto.ImageBack0")));
        this.regulatorDownKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("zucChangeModeManualAuto.ImageBack1")));
        // regulatorDownKey runs from y 108 to 183. That is 5 px below regulatorUpKey's bottom at
        // 103 and 3 px above the panel's bottom at 186.
        this.regulatorDownKey.Location = new System.Drawing.Point(3, 108);
        this.regulatorDownKey.Name = "zucChangeModeManualAuto";
        this.regulatorDownKey.Size = new System.Drawing.Size(90, 75);
        this.regulatorDownKey.TabIndex = 361;
        // The control that receives MouseDown captures the mouse, so the matching MouseUp reaches
        // OnRegulatorDownReleased even if the finger leaves the key. Press and release normally arrive as a
        // pair on this key.
        this.regulatorDownKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnRegulatorDownPressed);
        this.regulatorDownKey.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRegulatorDownReleased);
        // 
        // regulatorUpKey
        // 
        this.regulatorUpKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.regulatorUpKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModeWorkS_MInToAutoTV.ImageBack0")));
        this.regulatorUpKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModeWorkS_MInToAutoTV.ImageBack1")));
        this.regulatorUpKey.Location = new System.Drawing.Point(3, 28);
        this.regulatorUpKey.Name = "cModeWorkS_MInToAutoTV";
        this.regulatorUpKey.Size = new System.Drawing.Size(90, 75);
        this.regulatorUpKey.TabIndex = 360;
        // This key uses the same press and release pairing as regulatorDownKey, with OnRegulatorUpPressed on
        // press and OnRegulatorUpReleased on release.
        this.regulatorUpKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnRegulatorUpPressed);
        this.regulatorUpKey.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRegulatorUpReleased);
        // 
        // labelL
        // 
        this.labelL.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelL.Location = new System.Drawing.Point(0, 3);
        this.labelL.Name = "lbCurrentModeWork";
        this.labelL.Size = new System.Drawing.Size(93, 27);
        this.labelL.Text = "----";
        this.labelL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // cutTestPanel
        // 
        this.cutTestPanel.Controls.Add(this.angularSpeedLabel);
        this.cutTestPanel.Controls.Add(this.labelM);
        // cutTestPanel covers (74, 377) to (209, 432) and starts visible. It holds labelM at y 3
        // and angularSpeedLabel at y 28, each 129 px wide from x 3 and ending at 132 of the 135 px
        // panel.
        this.cutTestPanel.Location = new System.Drawing.Point(74, 377);
        this.cutTestPanel.Name = "panelRangoSections";
        this.cutTestPanel.Size = new System.Drawing.Size(135, 55);
        //
        // angularSpeedLabel
        //
        this.angularSpeedLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.angularSpeedLabel.Location = new System.Drawing.Point(3, 28);
        this.angularSpeedLabel.Name = "lbToRight";
        this.angularSpeedLabel.Size = new System.Drawing.Size(129, 20);
        this.angularSpeedLabel.Text = "to->";
        //
        // labelM
        //
        this.labelM.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.labelM.Location = new System.Drawing.Point(3, 3);
        this.labelM.Name = "lb";
        this.labelM.Size = new System.Drawing.Size(129, 20);
        this.labelM.Text = "---";
        //
        // sidePanelKey
        //
        this.sidePanelKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.sidePanelKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("sidePanelKey.ImageBack0")));
        this.sidePanelKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("sidePanelKey.ImageBack1")));
        // sidePanelKey sits just right of the two stacked panels at (96, 181), level with their
        // top. It starts hidden, and its Click goes to OnRefreshPanels.
        this.sidePanelKey.Location = new System.Drawing.Point(96, 181);
        this.sidePanelKey.Name = "sidePanelKey";
        this.sidePanelKey.Size = new System.Drawing.Size(45, 45);
        this.sidePanelKey.TabIndex = 404;
        this.sidePanelKey.Visible = false;
        this.sidePanelKey.Click += new System.EventHandler(this.OnRefreshPanels);
        //
        // antennaInvalidLabel
        //
        this.antennaInvalidLabel.BackColor = System.Drawing.Color.White;
        this.antennaInvalidLabel.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
        // antennaInvalidLabel leaves a 4 px frame of antennaInvalidPanel's black background on
        // every side: 4 + 270 = 274 of 278 wide, and 4 + 136 = 140 of 144 high.
        this.antennaInvalidLabel.Location = new System.Drawing.Point(4, 4);
        this.antennaInvalidLabel.Name = "lbto";
        this.antennaInvalidLabel.Size = new System.Drawing.Size(270, 136);
        this.antennaInvalidLabel.Text = "M1";
        this.antennaInvalidLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // antennaInvalidPanel
        //
        this.antennaInvalidPanel.BackColor = System.Drawing.Color.Black;
        this.antennaInvalidPanel.Controls.Add(this.antennaInvalidLabel);
        // antennaInvalidPanel spans (263, 201) to (541, 345) and starts hidden. Its part from x
        // 263 to 367 lies under manufacturerPanel, which is visible from the start, so while both
        // show only the region right of x 367 is seen.
        this.antennaInvalidPanel.Location = new System.Drawing.Point(263, 201);
        this.antennaInvalidPanel.Name = "panelPuerta";
        this.antennaInvalidPanel.Size = new System.Drawing.Size(278, 144);
        this.antennaInvalidPanel.Visible = false;
        //
        // sectionsModeIcon
        //
        this.sectionsModeIcon.Image = ((System.Drawing.Image)(resources.GetObject("picRState.Image")));
        this.sectionsModeIcon.Location = new System.Drawing.Point(755, 2);
        this.sectionsModeIcon.Name = "picRState";
        this.sectionsModeIcon.Size = new System.Drawing.Size(45, 45);
        this.sectionsModeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // The two icons are PictureBoxes wired to MouseDown, so OnSectionsModeClick and
        // OnValveModeClick run on press. sectionsModeIcon ends flush with the panel's right edge
        // at 800.
        this.sectionsModeIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSectionsModeClick);
        //
        // regulatorModeIcon
        //
        this.regulatorModeIcon.Image = ((System.Drawing.Image)(resources.GetObject("picLState.Image")));
        this.regulatorModeIcon.Location = new System.Drawing.Point(41, 2);
        this.regulatorModeIcon.Name = "picLState";
        this.regulatorModeIcon.Size = new System.Drawing.Size(45, 45);
        this.regulatorModeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.regulatorModeIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnValveModeClick);
        //
        // sectionsPanel
        //
        this.sectionsPanel.Controls.Add(this.regulatorModeIcon);
        this.sectionsPanel.Controls.Add(this.sectionsModeIcon);
        // sectionsControl is added after regulatorModeIcon and sectionsModeIcon, so the two icons sit above the
        // strip where they overlap, at x 41 to 86 and 755 to 800.
        this.sectionsPanel.Controls.Add(this.sectionsControl);
        this.sectionsPanel.Location = new System.Drawing.Point(0, 433);
        this.sectionsPanel.Name = "panelSections";
        this.sectionsPanel.Size = new System.Drawing.Size(800, 47);
        // 
        // alarmLabel
        // 
        this.alarmLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.alarmLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.alarmLabel.ForeColor = System.Drawing.Color.Black;
        this.alarmLabel.Location = new System.Drawing.Point(144, 415);
        this.alarmLabel.Name = "lbMsgError";
        this.alarmLabel.Size = new System.Drawing.Size(553, 18);
        this.alarmLabel.Text = "xxx";
        this.alarmLabel.Visible = false;
        // 
        // tankLevelPicture
        // 
        this.tankLevelPicture.Image = ((System.Drawing.Image)(resources.GetObject("cModoSim.Image")));
        // tankLevelPicture fills the x 597 slot of the 228 row, beside lotResetKey at 648, and
        // starts hidden. Its MouseDown goes to OnLevelTankClick.
        this.tankLevelPicture.Location = new System.Drawing.Point(597, 228);
        this.tankLevelPicture.Name = "cModoSim";
        this.tankLevelPicture.Size = new System.Drawing.Size(45, 45);
        this.tankLevelPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.tankLevelPicture.Visible = false;
        this.tankLevelPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnLevelTankClick);
        //
        // masterFlowCom
        //
        this.masterFlowCom.ChangeMaster += new System.EventHandler(this.OnMasterFlowMasterChanged);
        //
        // swicherPort
        //
        this.swicherPort.ChangeSection += new System.EventHandler(this.SyncSectionsManualState);
        this.swicherPort.ChangePressure += new System.EventHandler(this.CopyPlasMinusStatus);
        // masterFlowCom and swicherPort both raise ChangeMaster. masterFlowCom's event goes to
        // OnMasterFlowMasterChanged and this one to HandleMasterStatus, so a master change is handled
        // separately for each source.
        this.swicherPort.ChangeMaster += new System.EventHandler(this.HandleMasterStatus);
        // ChangeModeSection from swicherPort and ChangeModeSections from sectionsControl reach two
        // different handlers, HandleSectionsModeChanged and OnSectionsModeChanged. A sections mode
        // change therefore has two entry points, just as a master change has two, through
        // masterFlowCom and swicherPort.
        this.swicherPort.ChangeModeSection += new System.EventHandler(this.HandleSectionsModeChanged);
        //
        // lineGuideKey
        //
        this.lineGuideKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
        // lineGuideKey and curveGuideKey are the only keys with the background (0, 64, 0). Both
        // start hidden, side by side at x 648 and 597 in the 279 row.
        this.lineGuideKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ComFix.ImageBack0")));
        this.lineGuideKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("ComFix.ImageBack1")));
        this.lineGuideKey.Location = new System.Drawing.Point(648, 279);
        this.lineGuideKey.Name = "ComFix";
        this.lineGuideKey.Size = new System.Drawing.Size(45, 45);
        this.lineGuideKey.TabIndex = 415;
        this.lineGuideKey.Visible = false;
        this.lineGuideKey.Click += new System.EventHandler(this.SelectLineGuide);
        //
        // curveGuideKey
        //
        this.curveGuideKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
        this.curveGuideKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cForceFix.ImageBack0")));
        this.curveGuideKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cForceFix.ImageBack1")));
        this.curveGuideKey.Location = new System.Drawing.Point(597, 279);
        this.curveGuideKey.Name = "cForceFix";
        this.curveGuideKey.Size = new System.Drawing.Size(45, 45);
        this.curveGuideKey.TabIndex = 414;
        this.curveGuideKey.Visible = false;
        this.curveGuideKey.Click += new System.EventHandler(this.SelectCurveGuide);
        //
        // guideRecordKey
        //
        this.guideRecordKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        // guideRecordKey, a Tecla3Seg, wires no Click. It reports through Event1Sec to
        // OnProcessGuideMode and through Event3Sec to ShowGuideTypeKeys. It is the first control
        // added to the form, so it lies in front of every other form-level control it meets.
        this.guideRecordKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("Tc3SegNew.ImageBack0")));
        this.guideRecordKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("Tc3SegNew.ImageBack1")));
        this.guideRecordKey.Location = new System.Drawing.Point(699, 279);
        this.guideRecordKey.Name = "Tc3SegNew";
        this.guideRecordKey.Size = new System.Drawing.Size(45, 45);
        this.guideRecordKey.TabIndex = 416;
        this.guideRecordKey.TimerSetMs = 2400D;
        this.guideRecordKey.Event3Sec += new System.EventHandler(this.ShowGuideTypeKeys);
        this.guideRecordKey.Event1Sec += new System.EventHandler(this.OnProcessGuideMode);
        //
        // MainForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        // Panels that set no BackColor of their own, namely manufacturerPanel, consignaPanel,
        // regulatorKeysPanel, cutTestPanel and sectionsPanel, take this white from the form
        // through ambient inheritance.
        this.BackColor = System.Drawing.Color.White;
        // The layout fills exactly this area. topPanel and sectionsPanel are 800 px wide, and sectionsPanel ends
        // at 433 + 47 = 480.
        this.ClientSize = new System.Drawing.Size(800, 480);
        // With ControlBox false, FormBorderStyle None and no minimize or maximize box, the form
        // has no caption and no window buttons. It offers no on-screen way to close, move or
        // resize it.
        this.ControlBox = false;
        this.Controls.Add(this.guideRecordKey);
        // lineGuideKey and cancelGuideKey share the bounds (648, 279, 45×45). lineGuideKey is added
        // first, so it covers cancelGuideKey completely when both are visible. A control whose
        // Visible is false takes no touches, so only the shown one of the pair reacts.
        this.Controls.Add(this.lineGuideKey);
        this.Controls.Add(this.curveGuideKey);
        // manufacturerPanel is visible from the start and added early, at bounds (194, 125) to
        // (367, 375). It covers antennaInvalidPanel, guideShiftBar and the top of appMapPanel wherever they reach
        // into that area.
        this.Controls.Add(this.manufacturerPanel);
        // cutTestPanel (74, 377) to (209, 432) overlaps dateTimeLabel (3, 414) to (143, 432). The panel
        // is added first, so it hides that label from x 74 on.
        this.Controls.Add(this.cutTestPanel);
        // appMapPanel (245, 348) to (456, 422) overlaps simulatorPanel (294, 355) to (517, 436).
        // appMapPanel is added first, so it is in front if both are shown.
        this.Controls.Add(this.appMapPanel);
        this.Controls.Add(this.tankLevelPicture);
        // sectionsPanel is added before cameraPanel, simulatorPanel and simulatorLabel, each of
        // which reaches into its area from y 433. So it is in front of each of them there.
        this.Controls.Add(this.sectionsPanel);
        this.Controls.Add(this.antennaInvalidPanel);
        this.Controls.Add(this.sidePanelKey);
        this.Controls.Add(this.appMapKey);
        // speedDownKey and speedUpKey at y 119 overlap closeMapButton and loadListsButton, which cover (484, 122)
        // to (580, 167). The keys are added earlier, so once shown they cover those buttons where
        // the areas meet.
        this.Controls.Add(this.speedDownKey);
        this.Controls.Add(this.speedUpKey);
        // consignaModeKey (546, 229) to (591, 274) overlaps buttonF (535, 224) to (580, 269). consignaModeKey
        // is added first, so it is in front of that button when shown.
        this.Controls.Add(this.consignaModeKey);
        this.Controls.Add(this.moreKeysKey);
        this.Controls.Add(this.dateTimeLabel);
        this.Controls.Add(this.topPanel);
        // simulatorLabel ends at x 539 + 158 = 697, the same right edge as alarmLabel (144 + 553 = 697), and
        // lies in alarmLabel's row. simulatorLabel is added first, so it stays in front when alarmLabel is shown.
        this.Controls.Add(this.simulatorLabel);
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.configButton);
        this.Controls.Add(this.cancelHeadKey);
        this.Controls.Add(this.cancelGuideKey);
        this.Controls.Add(this.cameraKey);
        this.Controls.Add(this.playKey);
        this.Controls.Add(this.flagKey);
        this.Controls.Add(this.headKey);
        this.Controls.Add(this.guideShiftKey);
        this.Controls.Add(this.menuKey);
        this.Controls.Add(this.lotResetKey);
        this.Controls.Add(this.zoomOutKey);
        this.Controls.Add(this.zoomInKey);
        this.Controls.Add(this.exitKey);
        this.Controls.Add(this.dealerKey);
        this.Controls.Add(this.controlBar);
        this.Controls.Add(this.areaPerimetral);
        // guideShiftBar spans (268, 202) to (538, 342), which lies inside antennaInvalidPanel's (263, 201) to
        // (541, 345). It is added after antennaInvalidPanel, so antennaInvalidPanel covers it whenever both are visible.
        this.Controls.Add(this.guideShiftBar);
        // closeMapButton and the rest of the test-button grid are added after antennaInvalidPanel
        // and guideShiftBar. Where they meet, between x 484 and 541 and y 201 and 345,
        // playbackButton, the lower part of resetSimulatorButton and the left edges of
        // saveListsButton and buttonF lie behind those two whenever they are visible.
        this.Controls.Add(this.closeMapButton);
        this.Controls.Add(this.playbackButton);
        this.Controls.Add(this.resetSimulatorButton);
        this.Controls.Add(this.buttonF);
        this.Controls.Add(this.saveListsButton);
        this.Controls.Add(this.loadListsButton);
        // cameraPanel spans (0, 443) to (800, 480), which lies wholly inside sectionsPanel's (0, 433) to (800,
        // 480). It is added after sectionsPanel, so it stays behind it. It can be seen only while sectionsPanel
        // is hidden or after the z-order of the two changes.
        this.Controls.Add(this.cameraPanel);
        // simulatorPanel is added late. It lies behind manufacturerPanel from (294, 355) to (367,
        // 375), and behind sectionsPanel along its bottom 3 px below y 433.
        this.Controls.Add(this.simulatorPanel);
        // alarmLabel starts hidden. When it is shown, it is behind cutTestPanel from x 144 to 209,
        // behind appMapPanel from y 415 to 422, and behind simulatorPanel where they meet, because
        // all three are added earlier. Only the part of its 553 px that those controls leave clear
        // is seen.
        this.Controls.Add(this.alarmLabel);
        // The two left panels are the last children added, so they lie behind every other
        // form-level control. Their area, (0, 181) to (96, 367), overlaps no other control of the
        // form.
        this.Controls.Add(this.regulatorKeysPanel);
        this.Controls.Add(this.consignaPanel);
        this.ForeColor = System.Drawing.Color.White;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        // Closed is raised only after the form has closed, so OnMainFormClosed can no longer cancel the
        // close.
        this.Closed += new System.EventHandler(this.OnMainFormClosed);
        // Form-level MouseDown and MouseMove fire only while the pointer is over the form's own
        // surface, not over a child control. HandleGuideAreaClick and TrackMousePosition therefore
        // get nothing from the areas the panels and keys cover, and their coordinates are in the
        // form's client space.
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleGuideAreaClick);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackMousePosition);
        // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass; the
        // pending layout runs at the next layout event, such as when the form is first shown. The
        // panels are resumed in the order they were suspended, and the form last, matching its own
        // SuspendLayout call.
        this.cameraPanel.ResumeLayout(false);
        this.simulatorPanel.ResumeLayout(false);
        this.manufacturerPanel.ResumeLayout(false);
        this.topPanel.ResumeLayout(false);
        this.appMapPanel.ResumeLayout(false);
        this.consignaPanel.ResumeLayout(false);
        this.regulatorKeysPanel.ResumeLayout(false);
        this.cutTestPanel.ResumeLayout(false);
        this.antennaInvalidPanel.ResumeLayout(false);
        this.sectionsPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
