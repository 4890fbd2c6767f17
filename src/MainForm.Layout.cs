using System;
using System.Drawing;
using System.Windows.Forms;
using _SectClassAux;

public sealed partial class MainForm : Form
{
    private void BuildLayout()
    {
        // The container has to exist before any component that takes it in its constructor. The
        // antenna port and the two link components below depend on it.
        this.components = new System.ComponentModel.Container();
        // Images are read by literal key from the resources embedded for MainForm. GetObject
        // returns null for a key that is not present, and the cast then leaves the property null
        // without an error. A mistyped key shows up only as a missing picture.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        // Interval and Enabled are left at their defaults, 100 ms and stopped, so OnMainTimerTick
        // runs only after the timer is started. This Timer raises Tick on the UI thread, so the
        // handler can touch controls directly. A slow handler delays painting and touch input for
        // the whole window.
        this.pollTimer = new System.Windows.Forms.Timer();
        this.controlBar = new ControlBarLight.ControlBarLight();
        this.labelInfo1 = new System.Windows.Forms.Label();
        this.labelInfo2 = new System.Windows.Forms.Label();
        this.labelInfo3 = new System.Windows.Forms.Label();
        this.areaPerimetral = new _AreaPerimetral.AreaPerimetralFP();
        this.buttonA = new System.Windows.Forms.Button();
        this.buttonB = new System.Windows.Forms.Button();
        this.panelA = new System.Windows.Forms.Panel();
        this.labelB = new System.Windows.Forms.Label();
        this.buttonC = new System.Windows.Forms.Button();
        this.labelA = new System.Windows.Forms.Label();
        this.buttonD = new System.Windows.Forms.Button();
        this.buttonE = new System.Windows.Forms.Button();
        this.buttonF = new System.Windows.Forms.Button();
        this.buttonG = new System.Windows.Forms.Button();
        this.buttonH = new System.Windows.Forms.Button();
        this.buttonI = new System.Windows.Forms.Button();
        this.panelB = new System.Windows.Forms.Panel();
        this.checkBoxC = new System.Windows.Forms.CheckBox();
        this.buttonJ = new System.Windows.Forms.Button();
        this.autoRefCheckBox = new System.Windows.Forms.CheckBox();
        this.checkBoxA = new System.Windows.Forms.CheckBox();
        this.simpleKeyExtra = new _TeclaFPSimple.TeclaFPSimple();
        this.guideKey = new _TeclasFPRo.TeclasFPRo();
        this.simpleKey11 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey10 = new _TeclaFPSimple.TeclaFPSimple();
        this.modeKey = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey8 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey7 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey6 = new _TeclaFPSimple.TeclaFPSimple();
        this.backKey = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey4 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey3 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey2 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey1 = new _TeclaFPSimple.TeclaFPSimple();
        this.arrowGuide = new FlechaGuiasFP.FlechaFP1();
        this.displayKey = new _TeclaFP.TeclaFP();
        this.keyOption3 = new _TeclaFP.TeclaFP();
        this.keyOption2 = new _TeclaFP.TeclaFP();
        this.keyFpMain = new _TeclaFP.TeclaFP();
        this.curveKey = new _TeclaFP.TeclaFP();
        this.dilutionKey = new _TeclaFP.TeclaFP();
        this.keyPrimary = new _TeclaFP.TeclaFP();
        // Passing this.components adds the port to the container, so disposing the container
        // disposes the port. Only Handshake is set below, so the port keeps SerialPort's defaults:
        // COM1, 9600 baud, 8 data bits, no parity and one stop bit. With XOnXOff, the XON and XOFF
        // control characters in the stream are taken as flow control, so antenna data must not
        // carry those two bytes as payload.
        this.antennaPort = new System.IO.Ports.SerialPort(this.components);
        this.manufacturerPanel = new System.Windows.Forms.Panel();
        this.labelI = new System.Windows.Forms.Label();
        this.labelJ = new System.Windows.Forms.Label();
        this.labelF = new System.Windows.Forms.Label();
        this.labelG = new System.Windows.Forms.Label();
        this.labelE = new System.Windows.Forms.Label();
        this.labelD = new System.Windows.Forms.Label();
        this.labelC = new System.Windows.Forms.Label();
        this.panelD = new System.Windows.Forms.Panel();
        this.labelH = new System.Windows.Forms.Label();
        this.mapPicture = new System.Windows.Forms.PictureBox();
        this.panelKeyA = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey13 = new _TeclaFPSimple.TeclaFPSimple();
        this.panelKeyB = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey15 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey16 = new _TeclaFPSimple.TeclaFPSimple();
        this.manualPanel = new System.Windows.Forms.Panel();
        this.consignaPictureBox = new System.Windows.Forms.PictureBox();
        this.gpsImage = new System.Windows.Forms.PictureBox();
        this.pictureC = new System.Windows.Forms.PictureBox();
        this.pictureD = new System.Windows.Forms.PictureBox();
        this.mapPictureBox = new System.Windows.Forms.PictureBox();
        this.simpleKey17 = new _TeclaFPSimple.TeclaFPSimple();
        this.consignaPanel = new System.Windows.Forms.Panel();
        this.dosisKey2 = new _TeclaSimTxt.TeclaSimTxt();
        this.dosisKey1 = new _TeclaSimTxt.TeclaSimTxt();
        this.labelK = new System.Windows.Forms.Label();
        this.dosisKey3 = new _TeclaSimTxt.TeclaSimTxt();
        this.sectionsControl = new _ControlCorteSections.ControlCorteSections();
        this.autoPanel = new System.Windows.Forms.Panel();
        this.simpleKey18 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey19 = new _TeclaFPSimple.TeclaFPSimple();
        this.labelL = new System.Windows.Forms.Label();
        this.cutTestPanel = new System.Windows.Forms.Panel();
        this.labelO = new System.Windows.Forms.Label();
        this.labelM = new System.Windows.Forms.Label();
        this.sidePanelKey = new _TeclaFPSimple.TeclaFPSimple();
        this.labelN = new System.Windows.Forms.Label();
        this.panelI = new System.Windows.Forms.Panel();
        this.pictureG = new System.Windows.Forms.PictureBox();
        this.modulIcon = new System.Windows.Forms.PictureBox();
        this.panelJ = new System.Windows.Forms.Panel();
        this.labelP = new System.Windows.Forms.Label();
        this.pictureI = new System.Windows.Forms.PictureBox();
        // This link component is built with the same container as the serial port, so it is
        // disposed with the container. Its ChangeMaster event is wired near the end of this
        // method.
        this.masterFlowCom = new _MasterFlowRs232Com.MasterFlowRs232Com(this.components);
        // Built with the same container, this component is disposed together with masterFlowCom
        // and antennaPort. Four of its events are wired near the end of this method.
        this.swicherPort = new _SwicherRs232Com.SwicherRs232Com(this.components);
        this.simpleKey21 = new _TeclaFPSimple.TeclaFPSimple();
        this.simpleKey22 = new _TeclaFPSimple.TeclaFPSimple();
        this.backgroundPanel = new _Tecla3Seg.Tecla3Seg();
        // Layout is suspended on every container before any property is set, so the many position
        // and size changes do not each trigger a layout pass. Every SuspendLayout here needs its
        // ResumeLayout at the end.
        this.panelA.SuspendLayout();
        this.panelB.SuspendLayout();
        this.manufacturerPanel.SuspendLayout();
        this.panelD.SuspendLayout();
        this.manualPanel.SuspendLayout();
        this.consignaPanel.SuspendLayout();
        this.autoPanel.SuspendLayout();
        this.cutTestPanel.SuspendLayout();
        this.panelI.SuspendLayout();
        this.panelJ.SuspendLayout();
        // The form itself is suspended last and resumed last, after all of its child containers.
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
        this.controlBar.Location = new System.Drawing.Point(0, 0);
        this.controlBar.MargenHorizontal = 5;
        this.controlBar.MargenVertical = 8;
        this.controlBar.ModoTrabajoBarra = false;
        // Name differs from the field name. Controls.Find and the string indexer on Controls use
        // Name, so keep it unchanged even though the field is called controlBar.
        this.controlBar.Name = "owBarraSuperiorAlarma";
        this.controlBar.Size = new System.Drawing.Size(800, 33);
        this.controlBar.TabIndex = 30;
        // 
        // labelInfo1
        // 
        this.labelInfo1.BackColor = System.Drawing.Color.Black;
        this.labelInfo1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        // ActiveCaptionText is a system colour that follows the Windows theme. The text on these
        // black labels can change colour or contrast with system settings.
        this.labelInfo1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelInfo1.Location = new System.Drawing.Point(4, 4);
        this.labelInfo1.Name = "lbLinea1";
        this.labelInfo1.Size = new System.Drawing.Size(164, 20);
        this.labelInfo1.Text = "Fix: SGA";
        // 
        // labelInfo2
        // 
        this.labelInfo2.BackColor = System.Drawing.Color.Black;
        this.labelInfo2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelInfo2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelInfo2.Location = new System.Drawing.Point(4, 26);
        this.labelInfo2.Name = "lbLinea2";
        this.labelInfo2.Size = new System.Drawing.Size(164, 20);
        this.labelInfo2.Text = " 24Ss  A0.05";
        // 
        // labelInfo3
        // 
        this.labelInfo3.BackColor = System.Drawing.Color.Black;
        this.labelInfo3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelInfo3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelInfo3.Location = new System.Drawing.Point(4, 48);
        this.labelInfo3.Name = "lbLinea3";
        this.labelInfo3.Size = new System.Drawing.Size(164, 20);
        this.labelInfo3.Text = "DPrcs:Normal";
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
        // buttonA
        // 
        this.buttonA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        // With the four-edge anchor just set, the button stretches with its parent when the client
        // area changes size, instead of keeping its 45×45 size.
        this.buttonA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.buttonA.Location = new System.Drawing.Point(3, 368);
        this.buttonA.Name = "btMenos";
        this.buttonA.Size = new System.Drawing.Size(45, 45);
        this.buttonA.TabIndex = 283;
        this.buttonA.Text = "-";
        this.buttonA.Click += new System.EventHandler(this.OpenConfiguration);
        // 
        // buttonB
        // 
        this.buttonB.BackColor = System.Drawing.Color.Gray;
        this.buttonB.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
        this.buttonB.ForeColor = System.Drawing.Color.Black;
        this.buttonB.Location = new System.Drawing.Point(3, 4);
        this.buttonB.Name = "btMas";
        this.buttonB.Size = new System.Drawing.Size(793, 30);
        this.buttonB.TabIndex = 292;
        this.buttonB.Text = "FIX SECCIONES";
        this.buttonB.Click += new System.EventHandler(this.OnCloseCamera);
        // 
        // panelA
        // 
        this.panelA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.panelA.Controls.Add(this.buttonB);
        this.panelA.Location = new System.Drawing.Point(0, 443);
        this.panelA.Name = "PanelTestBanderas";
        this.panelA.Size = new System.Drawing.Size(800, 37);
        this.panelA.Visible = false;
        // 
        // labelB
        // 
        this.labelB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
        this.labelB.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.labelB.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelB.Location = new System.Drawing.Point(539, 418);
        this.labelB.Name = "lbDebug";
        this.labelB.Size = new System.Drawing.Size(158, 16);
        this.labelB.Text = "podra";
        // 
        // buttonC
        // 
        this.buttonC.Location = new System.Drawing.Point(543, 337);
        this.buttonC.Name = "btLimpiarTest";
        this.buttonC.Size = new System.Drawing.Size(102, 47);
        this.buttonC.TabIndex = 290;
        this.buttonC.Text = "limpiar test";
        this.buttonC.Click += new System.EventHandler(this.OnResetRequested);
        // 
        // labelA
        // 
        this.labelA.BackColor = System.Drawing.Color.Black;
        this.labelA.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelA.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelA.Location = new System.Drawing.Point(4, 70);
        this.labelA.Name = "labelA";
        this.labelA.Size = new System.Drawing.Size(164, 20);
        this.labelA.Text = "---";
        // 
        // buttonD
        // 
        this.buttonD.Location = new System.Drawing.Point(535, 122);
        this.buttonD.Name = "cmdDestest";
        this.buttonD.Size = new System.Drawing.Size(45, 45);
        this.buttonD.TabIndex = 298;
        this.buttonD.Text = "-";
        this.buttonD.Click += new System.EventHandler(this.OnLoadListsFromFile);
        // 
        // buttonE
        // 
        this.buttonE.Location = new System.Drawing.Point(535, 173);
        this.buttonE.Name = "cmdTestTrOff";
        this.buttonE.Size = new System.Drawing.Size(45, 45);
        this.buttonE.TabIndex = 299;
        this.buttonE.Text = "-";
        this.buttonE.Click += new System.EventHandler(this.OnSaveListsToFile);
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
        // buttonG
        // 
        this.buttonG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonG.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.buttonG.Location = new System.Drawing.Point(484, 173);
        this.buttonG.Name = "cmdTestOn";
        this.buttonG.Size = new System.Drawing.Size(45, 45);
        this.buttonG.TabIndex = 317;
        this.buttonG.Text = "1";
        this.buttonG.Visible = false;
        this.buttonG.Click += new System.EventHandler(this.OnResetSimulator);
        // 
        // buttonH
        // 
        this.buttonH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonH.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.buttonH.Location = new System.Drawing.Point(484, 224);
        this.buttonH.Name = "cmdTestTrOn";
        this.buttonH.Size = new System.Drawing.Size(45, 45);
        this.buttonH.TabIndex = 318;
        this.buttonH.Text = "0";
        this.buttonH.Visible = false;
        this.buttonH.Click += new System.EventHandler(this.TogglePlayback);
        // 
        // buttonI
        // 
        this.buttonI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
        this.buttonI.Location = new System.Drawing.Point(484, 122);
        this.buttonI.Name = "cmdTest";
        this.buttonI.Size = new System.Drawing.Size(45, 45);
        this.buttonI.TabIndex = 327;
        this.buttonI.Text = "T";
        this.buttonI.Visible = false;
        this.buttonI.Click += new System.EventHandler(this.OnCloseMap);
        // 
        // panelB
        // 
        this.panelB.BackColor = System.Drawing.SystemColors.ControlDark;
        this.panelB.Controls.Add(this.checkBoxC);
        this.panelB.Controls.Add(this.buttonJ);
        this.panelB.Controls.Add(this.autoRefCheckBox);
        this.panelB.Controls.Add(this.checkBoxA);
        this.panelB.Location = new System.Drawing.Point(294, 355);
        this.panelB.Name = "panelMenuComandosRight";
        this.panelB.Size = new System.Drawing.Size(223, 81);
        this.panelB.Visible = false;
        // 
        // checkBoxC
        // 
        this.checkBoxC.Location = new System.Drawing.Point(3, 55);
        this.checkBoxC.Name = "btForzarPrimeraSeccion";
        this.checkBoxC.Size = new System.Drawing.Size(169, 20);
        this.checkBoxC.TabIndex = 3;
        this.checkBoxC.Text = "Secciones Con Switch";
        // CheckStateChanged fires on every change of CheckState, including when code sets Checked.
        // OnToggleSidePanels therefore also runs for programmatic changes, and setting the box
        // from inside the handler raises the event again.
        this.checkBoxC.CheckStateChanged += new System.EventHandler(this.OnToggleSidePanels);
        // 
        // buttonJ
        // 
        this.buttonJ.Location = new System.Drawing.Point(180, 38);
        this.buttonJ.Name = "cLeft";
        this.buttonJ.Size = new System.Drawing.Size(40, 40);
        this.buttonJ.TabIndex = 2;
        this.buttonJ.Text = "X";
        this.buttonJ.Click += new System.EventHandler(this.HideFirstPanel);
        // 
        // autoRefCheckBox
        // 
        this.autoRefCheckBox.Location = new System.Drawing.Point(3, 29);
        this.autoRefCheckBox.Name = "cInfoSAbCmdx";
        this.autoRefCheckBox.Size = new System.Drawing.Size(169, 20);
        this.autoRefCheckBox.TabIndex = 1;
        this.autoRefCheckBox.Text = "Selecion cmd";
        // As with the other check boxes, this handler also runs when code changes the state.
        this.autoRefCheckBox.CheckStateChanged += new System.EventHandler(this.OnSimulatorAutoRefChanged);
        // 
        // checkBoxA
        // 
        this.checkBoxA.Location = new System.Drawing.Point(3, 3);
        this.checkBoxA.Name = "cMenos";
        this.checkBoxA.Size = new System.Drawing.Size(194, 20);
        this.checkBoxA.TabIndex = 0;
        this.checkBoxA.Text = "Info SAB-CMD";
        // OnSimulatorContinueChanged runs on user and programmatic changes alike.
        this.checkBoxA.CheckStateChanged += new System.EventHandler(this.OnSimulatorContinueChanged);
        // 
        // simpleKeyExtra
        // 
        this.simpleKeyExtra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        // Resource keys are plain strings built from the control's Name, not the field name.
        // Renaming the field or changing Name leaves the key as written, and the entry in the
        // resource file must keep matching it.
        this.simpleKeyExtra.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cSimulator.ImageBack0")));
        this.simpleKeyExtra.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cSimulator.ImageBack1")));
        this.simpleKeyExtra.Location = new System.Drawing.Point(648, 330);
        this.simpleKeyExtra.Name = "cSimulator";
        this.simpleKeyExtra.Size = new System.Drawing.Size(45, 45);
        this.simpleKeyExtra.TabIndex = 275;
        this.simpleKeyExtra.Visible = false;
        this.simpleKeyExtra.Click += new System.EventHandler(this.OnCancelHeadLoad);
        // 
        // guideKey
        // 
        this.guideKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.guideKey.Dato0Color = System.Drawing.Color.White;
        this.guideKey.Dato0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.guideKey.Dato0OrigenY = 65;
        this.guideKey.Dato1Color = System.Drawing.Color.White;
        this.guideKey.Dato1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.guideKey.Dato1OrigenY = 55;
        this.guideKey.DatoText = "0";
        this.guideKey.EnabledTurnText = false;
        this.guideKey.ImageAux = null;
        this.guideKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageBack1")));
        this.guideKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageBack2")));
        this.guideKey.ImageRoteName = ((System.Drawing.Image)(resources.GetObject("cRSReport.ImageRoteName")));
        this.guideKey.ImageRoteNameY = 0;
        this.guideKey.Location = new System.Drawing.Point(143, 2);
        this.guideKey.MargenInterTexts = 0;
        this.guideKey.ModoDisplay = false;
        this.guideKey.Name = "cRSReport";
        this.guideKey.RoteNameDeltaX = 5;
        this.guideKey.SelectImage = false;
        this.guideKey.Size = new System.Drawing.Size(64, 81);
        this.guideKey.TabIndex = 268;
        this.guideKey.Title1Color = System.Drawing.Color.White;
        this.guideKey.Title1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.guideKey.Title1OrigenY = 55;
        this.guideKey.Title1Text = "";
        this.guideKey.Unit0Color = System.Drawing.Color.White;
        this.guideKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.guideKey.Unit0OrigenY = 65;
        this.guideKey.Unit0Text = "";
        this.guideKey.Unit1Color = System.Drawing.Color.White;
        this.guideKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.guideKey.Unit1OrigenY = 65;
        this.guideKey.Unit1Text = "";
        this.guideKey.Click += new System.EventHandler(this.OnOpenWorkClick);
        // 
        // simpleKey11
        // 
        this.simpleKey11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey11.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cMenu.ImageBack0")));
        this.simpleKey11.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cMenu.ImageBack1")));
        this.simpleKey11.Location = new System.Drawing.Point(648, 279);
        this.simpleKey11.Name = "cMenu";
        this.simpleKey11.Size = new System.Drawing.Size(45, 45);
        this.simpleKey11.TabIndex = 264;
        this.simpleKey11.Visible = false;
        this.simpleKey11.Click += new System.EventHandler(this.ResetGuideView);
        // 
        // simpleKey10
        // 
        this.simpleKey10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey10.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAreaP.ImageBack0")));
        this.simpleKey10.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAreaP.ImageBack1")));
        // The key grid on the right uses columns at x 648, 699 and 750 and rows from y 126 to 381,
        // spaced 51 px apart (a 45 px key plus a 6 px gap). The bottom row ends at 426, clear of
        // panelJ at 433.
        this.simpleKey10.Location = new System.Drawing.Point(750, 381);
        this.simpleKey10.Name = "cAreaP";
        this.simpleKey10.Size = new System.Drawing.Size(45, 45);
        this.simpleKey10.TabIndex = 259;
        this.simpleKey10.Click += new System.EventHandler(this.TryOpenCamera);
        // 
        // modeKey
        // 
        this.modeKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.modeKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAJuste.ImageBack0")));
        this.modeKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAJuste.ImageBack1")));
        this.modeKey.Location = new System.Drawing.Point(699, 381);
        this.modeKey.Name = "cAJuste";
        this.modeKey.Size = new System.Drawing.Size(45, 45);
        this.modeKey.TabIndex = 243;
        this.modeKey.Click += new System.EventHandler(this.OnMappingTick);
        // 
        // simpleKey8
        // 
        this.simpleKey8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey8.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAControl.ImageBack0")));
        this.simpleKey8.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAControl.ImageBack1")));
        this.simpleKey8.Location = new System.Drawing.Point(750, 330);
        this.simpleKey8.Name = "cAControl";
        this.simpleKey8.Size = new System.Drawing.Size(45, 45);
        this.simpleKey8.TabIndex = 242;
        this.simpleKey8.Click += new System.EventHandler(this.OnSaveFlagClicked);
        // 
        // simpleKey7
        // 
        this.simpleKey7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey7.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cAMapeo.ImageBack0")));
        this.simpleKey7.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cAMapeo.ImageBack1")));
        this.simpleKey7.Location = new System.Drawing.Point(699, 330);
        this.simpleKey7.Name = "cAMapeo";
        this.simpleKey7.Size = new System.Drawing.Size(45, 45);
        this.simpleKey7.TabIndex = 241;
        this.simpleKey7.Click += new System.EventHandler(this.OnGenerateCurve);
        // 
        // simpleKey6
        // 
        this.simpleKey6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey6.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cukPlayPause.ImageBack0")));
        this.simpleKey6.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cukPlayPause.ImageBack1")));
        this.simpleKey6.Location = new System.Drawing.Point(750, 279);
        this.simpleKey6.Name = "cukPlayPause";
        this.simpleKey6.Size = new System.Drawing.Size(45, 45);
        this.simpleKey6.TabIndex = 225;
        // This key is wired to MouseDown rather than Click. The handler runs on press, for any
        // mouse button, and still runs if the touch then slides off the key. Switching to Click
        // would move it to release and would drop touches that end outside the key.
        this.simpleKey6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMapButtonClick);
        // 
        // backKey
        // 
        this.backKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.backKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cukMsg.ImageBack0")));
        this.backKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cukMsg.ImageBack1")));
        this.backKey.Location = new System.Drawing.Point(750, 228);
        this.backKey.Name = "cukMsg";
        this.backKey.Size = new System.Drawing.Size(45, 45);
        this.backKey.TabIndex = 208;
        this.backKey.Click += new System.EventHandler(this.OnToggleBackImage);
        //
        // simpleKey4
        //
        this.simpleKey4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey4.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cMas.ImageBack0")));
        this.simpleKey4.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cMas.ImageBack1")));
        this.simpleKey4.Location = new System.Drawing.Point(750, 177);
        this.simpleKey4.Name = "cMas";
        this.simpleKey4.Size = new System.Drawing.Size(45, 45);
        this.simpleKey4.TabIndex = 191;
        this.simpleKey4.Click += new System.EventHandler(this.OnZoomOut);
        //
        // simpleKey3
        //
        this.simpleKey3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey3.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey3.ImageBack0")));
        this.simpleKey3.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey3.ImageBack1")));
        this.simpleKey3.Location = new System.Drawing.Point(750, 126);
        this.simpleKey3.Name = "simpleKey3";
        this.simpleKey3.Size = new System.Drawing.Size(45, 45);
        this.simpleKey3.TabIndex = 175;
        this.simpleKey3.Click += new System.EventHandler(this.OnZoomIn);
        //
        // simpleKey2
        //
        this.simpleKey2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey2.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey2.ImageBack0")));
        this.simpleKey2.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey2.ImageBack1")));
        this.simpleKey2.Location = new System.Drawing.Point(699, 126);
        this.simpleKey2.Name = "simpleKey2";
        this.simpleKey2.Size = new System.Drawing.Size(45, 45);
        this.simpleKey2.TabIndex = 159;
        this.simpleKey2.Visible = false;
        this.simpleKey2.Click += new System.EventHandler(this.SaveAllData);
        //
        // simpleKey1
        //
        this.simpleKey1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey1.ImageBack0")));
        this.simpleKey1.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey1.ImageBack1")));
        this.simpleKey1.Location = new System.Drawing.Point(699, 177);
        this.simpleKey1.Name = "simpleKey1";
        this.simpleKey1.Size = new System.Drawing.Size(45, 45);
        this.simpleKey1.TabIndex = 143;
        this.simpleKey1.Visible = false;
        this.simpleKey1.Click += new System.EventHandler(this.OpenClientConfig);
        // 
        // arrowGuide
        // 
        this.arrowGuide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
        // displayKey
        // 
        this.displayKey.BackColor = System.Drawing.Color.DimGray;
        this.displayKey.Dato0Color = System.Drawing.Color.White;
        this.displayKey.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.displayKey.Dato0OrigenY = 61;
        this.displayKey.Dato1Color = System.Drawing.Color.White;
        this.displayKey.Dato1Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular);
        this.displayKey.Dato1OrigenY = 30;
        this.displayKey.DatoText = "44.44";
        this.displayKey.EnabledTurnText = false;
        this.displayKey.ImageAux = ((System.Drawing.Image)(resources.GetObject("cRight.ImageAux")));
        this.displayKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cRight.ImageBack1")));
        this.displayKey.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cRight.ImageBack2")));
        this.displayKey.Location = new System.Drawing.Point(734, 2);
        this.displayKey.MargenInterTexts = 1;
        this.displayKey.ModoDisplay = false;
        this.displayKey.Name = "cRight";
        this.displayKey.SelectImage = false;
        this.displayKey.Size = new System.Drawing.Size(64, 81);
        this.displayKey.TabIndex = 94;
        this.displayKey.TimerSetMs = 2400D;
        this.displayKey.Title1Color = System.Drawing.Color.White;
        this.displayKey.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.displayKey.Title1OrigenY = 6;
        this.displayKey.Title1Text = "Speed";
        this.displayKey.Unit0Color = System.Drawing.Color.White;
        this.displayKey.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.displayKey.Unit0OrigenY = 65;
        this.displayKey.Unit0Text = "";
        this.displayKey.Unit1Color = System.Drawing.Color.White;
        this.displayKey.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.displayKey.Unit1OrigenY = 65;
        this.displayKey.Unit1Text = "Kmh";
        this.displayKey.Event3Sec += new System.EventHandler(this.OnDoseEnterClick);
        this.displayKey.Click += new System.EventHandler(this.OnDisplayRotateClick);
        // 
        // keyOption3
        // 
        this.keyOption3.BackColor = System.Drawing.Color.DimGray;
        this.keyOption3.Dato0Color = System.Drawing.Color.White;
        this.keyOption3.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.keyOption3.Dato0OrigenY = 61;
        this.keyOption3.Dato1Color = System.Drawing.Color.White;
        this.keyOption3.Dato1Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular);
        this.keyOption3.Dato1OrigenY = 30;
        this.keyOption3.DatoText = "Decarga";
        this.keyOption3.EnabledTurnText = false;
        this.keyOption3.ImageAux = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageAux")));
        this.keyOption3.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageBack1")));
        this.keyOption3.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cDescargarParcial.ImageBack2")));
        this.keyOption3.Location = new System.Drawing.Point(663, 2);
        this.keyOption3.MargenInterTexts = 1;
        this.keyOption3.ModoDisplay = false;
        this.keyOption3.Name = "cDescargarParcial";
        this.keyOption3.SelectImage = false;
        this.keyOption3.Size = new System.Drawing.Size(64, 81);
        this.keyOption3.TabIndex = 93;
        this.keyOption3.TimerSetMs = 2400D;
        this.keyOption3.Title1Color = System.Drawing.Color.White;
        this.keyOption3.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.keyOption3.Title1OrigenY = 6;
        this.keyOption3.Title1Text = "Speed";
        this.keyOption3.Unit0Color = System.Drawing.Color.White;
        this.keyOption3.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyOption3.Unit0OrigenY = 65;
        this.keyOption3.Unit0Text = "";
        this.keyOption3.Unit1Color = System.Drawing.Color.White;
        this.keyOption3.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyOption3.Unit1OrigenY = 65;
        this.keyOption3.Unit1Text = "Lts";
        this.keyOption3.Click += new System.EventHandler(this.HandlePanelBClick);
        // 
        // keyOption2
        // 
        this.keyOption2.BackColor = System.Drawing.Color.DimGray;
        this.keyOption2.Dato0Color = System.Drawing.Color.White;
        this.keyOption2.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.keyOption2.Dato0OrigenY = 61;
        this.keyOption2.Dato1Color = System.Drawing.Color.White;
        this.keyOption2.Dato1Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular);
        this.keyOption2.Dato1OrigenY = 30;
        this.keyOption2.DatoText = "44.44";
        this.keyOption2.EnabledTurnText = false;
        this.keyOption2.ImageAux = ((System.Drawing.Image)(resources.GetObject("cared.ImageAux")));
        this.keyOption2.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cared.ImageBack1")));
        this.keyOption2.ImageBack2 = null;
        this.keyOption2.Imagenes = null;
        this.keyOption2.Location = new System.Drawing.Point(591, 2);
        this.keyOption2.MargenInterTexts = 1;
        this.keyOption2.ModoDisplay = false;
        this.keyOption2.Name = "cared";
        this.keyOption2.SelectImage = false;
        this.keyOption2.Size = new System.Drawing.Size(65, 81);
        this.keyOption2.TabIndex = 92;
        this.keyOption2.TimerSetMs = 2400D;
        this.keyOption2.Title1Color = System.Drawing.Color.White;
        this.keyOption2.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.keyOption2.Title1OrigenY = 6;
        this.keyOption2.Title1Text = "Advan";
        this.keyOption2.Unit0Color = System.Drawing.Color.White;
        this.keyOption2.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyOption2.Unit0OrigenY = 65;
        this.keyOption2.Unit0Text = "";
        this.keyOption2.Unit1Color = System.Drawing.Color.White;
        this.keyOption2.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyOption2.Unit1OrigenY = 65;
        this.keyOption2.Unit1Text = "Mts";
        this.keyOption2.Click += new System.EventHandler(this.HandlePanelAClick);
        // 
        // keyFpMain
        // 
        this.keyFpMain.BackColor = System.Drawing.Color.DimGray;
        this.keyFpMain.Dato0Color = System.Drawing.Color.White;
        this.keyFpMain.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.keyFpMain.Dato0OrigenY = 61;
        this.keyFpMain.Dato1Color = System.Drawing.Color.White;
        this.keyFpMain.Dato1Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular);
        this.keyFpMain.Dato1OrigenY = 30;
        this.keyFpMain.DatoText = "Dec.Tot";
        this.keyFpMain.EnabledTurnText = false;
        this.keyFpMain.ImageAux = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageAux")));
        this.keyFpMain.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageBack1")));
        this.keyFpMain.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("cDescargaTot.ImageBack2")));
        this.keyFpMain.Imagenes = null;
        this.keyFpMain.Location = new System.Drawing.Point(520, 2);
        this.keyFpMain.MargenInterTexts = 1;
        this.keyFpMain.ModoDisplay = false;
        this.keyFpMain.Name = "cDescargaTot";
        this.keyFpMain.SelectImage = false;
        this.keyFpMain.Size = new System.Drawing.Size(64, 81);
        this.keyFpMain.TabIndex = 91;
        this.keyFpMain.TimerSetMs = 2400D;
        this.keyFpMain.Title1Color = System.Drawing.Color.White;
        this.keyFpMain.Title1Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.keyFpMain.Title1OrigenY = 6;
        this.keyFpMain.Title1Text = "Decarga";
        this.keyFpMain.Unit0Color = System.Drawing.Color.White;
        this.keyFpMain.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyFpMain.Unit0OrigenY = 65;
        this.keyFpMain.Unit0Text = "";
        this.keyFpMain.Unit1Color = System.Drawing.Color.White;
        this.keyFpMain.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyFpMain.Unit1OrigenY = 65;
        this.keyFpMain.Unit1Text = "Lts";
        this.keyFpMain.Event3Sec += new System.EventHandler(this.OnSpeedManualToggle);
        this.keyFpMain.Click += new System.EventHandler(this.OnSpeedDisplayClick);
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
        // keyPrimary
        // 
        this.keyPrimary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.keyPrimary.Dato0Color = System.Drawing.Color.White;
        this.keyPrimary.Dato0Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.keyPrimary.Dato0OrigenY = 61;
        this.keyPrimary.Dato1Color = System.Drawing.Color.White;
        this.keyPrimary.Dato1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.keyPrimary.Dato1OrigenY = 56;
        this.keyPrimary.DatoText = "---";
        this.keyPrimary.EnabledTurnText = false;
        this.keyPrimary.ImageAux = null;
        this.keyPrimary.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("keyPrimary.ImageBack1")));
        this.keyPrimary.ImageBack2 = ((System.Drawing.Image)(resources.GetObject("keyPrimary.ImageBack2")));
        this.keyPrimary.Location = new System.Drawing.Point(1, 2);
        this.keyPrimary.MargenInterTexts = 1;
        this.keyPrimary.ModoDisplay = false;
        this.keyPrimary.Name = "keyPrimary";
        this.keyPrimary.SelectImage = false;
        this.keyPrimary.Size = new System.Drawing.Size(64, 81);
        this.keyPrimary.TabIndex = 58;
        this.keyPrimary.TimerSetMs = 2400D;
        this.keyPrimary.Title1Color = System.Drawing.Color.White;
        this.keyPrimary.Title1Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
        this.keyPrimary.Title1OrigenY = 55;
        this.keyPrimary.Title1Text = "DESHABILITADA";
        this.keyPrimary.Unit0Color = System.Drawing.Color.White;
        this.keyPrimary.Unit0Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyPrimary.Unit0OrigenY = 65;
        this.keyPrimary.Unit0Text = "";
        this.keyPrimary.Unit1Color = System.Drawing.Color.White;
        this.keyPrimary.Unit1Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.keyPrimary.Unit1OrigenY = 65;
        this.keyPrimary.Unit1Text = "Distancia";
        // 
        // antennaPort
        // 
        this.antennaPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
        // DataReceived is raised on a thread-pool thread, not the UI thread. OnSerialDataReceived
        // therefore has to go through Invoke or BeginInvoke before it touches any control on this
        // form. Nothing here opens the port, so the event can fire only after Open succeeds.
        this.antennaPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.OnSerialDataReceived);
        // 
        // manufacturerPanel
        // 
        this.manufacturerPanel.Controls.Add(this.labelI);
        this.manufacturerPanel.Controls.Add(this.labelJ);
        this.manufacturerPanel.Controls.Add(this.labelF);
        this.manufacturerPanel.Controls.Add(this.labelG);
        this.manufacturerPanel.Controls.Add(this.labelE);
        this.manufacturerPanel.Controls.Add(this.labelD);
        this.manufacturerPanel.Controls.Add(this.labelC);
        this.manufacturerPanel.Controls.Add(this.labelInfo1);
        this.manufacturerPanel.Controls.Add(this.labelInfo2);
        this.manufacturerPanel.Controls.Add(this.labelInfo3);
        this.manufacturerPanel.Controls.Add(this.labelA);
        // The eleven labels inside step down by 22 px, which is a 20 px label plus a 2 px gap: y =
        // 4, 26, 48 and so on up to 224. The last label ends at 244, inside the 250 px panel
        // height.
        this.manufacturerPanel.Location = new System.Drawing.Point(194, 125);
        this.manufacturerPanel.Name = "panelAntenaData";
        this.manufacturerPanel.Size = new System.Drawing.Size(173, 250);
        // 
        // labelI
        // 
        this.labelI.BackColor = System.Drawing.Color.Black;
        this.labelI.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelI.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelI.Location = new System.Drawing.Point(4, 224);
        this.labelI.Name = "lbTitleAntena";
        this.labelI.Size = new System.Drawing.Size(164, 20);
        this.labelI.Text = "Status: OK";
        // 
        // labelJ
        // 
        this.labelJ.BackColor = System.Drawing.Color.Black;
        this.labelJ.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelJ.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelJ.Location = new System.Drawing.Point(4, 202);
        this.labelJ.Name = "lbPDOP";
        this.labelJ.Size = new System.Drawing.Size(164, 20);
        this.labelJ.Text = "Extra: 10";
        // 
        // labelF
        // 
        this.labelF.BackColor = System.Drawing.Color.Black;
        this.labelF.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelF.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelF.Location = new System.Drawing.Point(4, 180);
        this.labelF.Name = "lbAntena";
        this.labelF.Size = new System.Drawing.Size(164, 20);
        this.labelF.Text = "Acept:0";
        // 
        // labelG
        // 
        this.labelG.BackColor = System.Drawing.Color.Black;
        this.labelG.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelG.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelG.Location = new System.Drawing.Point(4, 158);
        this.labelG.Name = "lbAcceptCond";
        this.labelG.Size = new System.Drawing.Size(164, 20);
        this.labelG.Text = "AcptCond";
        // 
        // labelE
        // 
        this.labelE.BackColor = System.Drawing.Color.Black;
        this.labelE.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelE.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelE.Location = new System.Drawing.Point(4, 136);
        this.labelE.Name = "lbFix";
        this.labelE.Size = new System.Drawing.Size(164, 20);
        this.labelE.Text = "Fix Job ---";
        // 
        // labelD
        // 
        this.labelD.BackColor = System.Drawing.Color.Black;
        this.labelD.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelD.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelD.Location = new System.Drawing.Point(4, 114);
        this.labelD.Name = "labelD";
        this.labelD.Size = new System.Drawing.Size(164, 20);
        this.labelD.Text = "---";
        // 
        // labelC
        // 
        this.labelC.BackColor = System.Drawing.Color.Black;
        this.labelC.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
        this.labelC.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.labelC.Location = new System.Drawing.Point(4, 92);
        this.labelC.Name = "lbNumSats";
        this.labelC.Size = new System.Drawing.Size(164, 20);
        this.labelC.Text = "Sats:00";
        // 
        // panelD
        // 
        this.panelD.BackColor = System.Drawing.Color.Black;
        this.panelD.Controls.Add(this.keyPrimary);
        this.panelD.Controls.Add(this.dilutionKey);
        this.panelD.Controls.Add(this.curveKey);
        this.panelD.Controls.Add(this.keyFpMain);
        this.panelD.Controls.Add(this.keyOption2);
        this.panelD.Controls.Add(this.keyOption3);
        this.panelD.Controls.Add(this.displayKey);
        this.panelD.Controls.Add(this.arrowGuide);
        this.panelD.Controls.Add(this.guideKey);
        // panelD sits directly under the 33 px controlBar. Its keys step across at x 1, 72, 143
        // and 214, then the 226 px arrowGuide runs from 285 to 511, then keys at 520, 591, 663 and
        // 734. The last key ends at 798 of 800.
        this.panelD.Location = new System.Drawing.Point(0, 33);
        this.panelD.Name = "panelModoNormal";
        this.panelD.Size = new System.Drawing.Size(800, 85);
        // 
        // labelH
        // 
        this.labelH.BackColor = System.Drawing.Color.White;
        this.labelH.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
        this.labelH.Location = new System.Drawing.Point(3, 414);
        this.labelH.Name = "lbModoKlm";
        this.labelH.Size = new System.Drawing.Size(140, 18);
        this.labelH.Text = "KLMR-IF 30300189";
        // 
        // mapPicture
        // 
        this.mapPicture.BackColor = System.Drawing.Color.Navy;
        this.mapPicture.Image = ((System.Drawing.Image)(resources.GetObject("lbModoGps.Image")));
        this.mapPicture.Location = new System.Drawing.Point(268, 202);
        this.mapPicture.Name = "lbModoGps";
        this.mapPicture.Size = new System.Drawing.Size(270, 140);
        this.mapPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.mapPicture.Visible = false;
        // The shift bar acts on release, where the touch leaves it.
        this.mapPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleGuideBarRelease);
        // 
        // panelKeyA
        // 
        this.panelKeyA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.panelKeyA.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cFullScreen.ImageBack0")));
        this.panelKeyA.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cFullScreen.ImageBack1")));
        this.panelKeyA.Location = new System.Drawing.Point(648, 228);
        this.panelKeyA.Name = "cFullScreen";
        this.panelKeyA.Size = new System.Drawing.Size(45, 45);
        this.panelKeyA.TabIndex = 207;
        this.panelKeyA.Visible = false;
        // Like the play key, this runs on press through MouseDown, not on release.
        this.panelKeyA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResetClick);
        // 
        // simpleKey13
        // 
        this.simpleKey13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey13.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoMapeo.ImageBack0")));
        this.simpleKey13.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoMapeo.ImageBack1")));
        this.simpleKey13.Location = new System.Drawing.Point(699, 228);
        this.simpleKey13.Name = "cModoMapeo";
        this.simpleKey13.Size = new System.Drawing.Size(45, 45);
        this.simpleKey13.TabIndex = 350;
        this.simpleKey13.Visible = false;
        // This handler runs on press through MouseDown, so a touch that slides off still counts.
        this.simpleKey13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnToggleKeysClick);
        // 
        // panelKeyB
        // 
        this.panelKeyB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.panelKeyB.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoAjuste.ImageBack0")));
        this.panelKeyB.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoAjuste.ImageBack1")));
        this.panelKeyB.Location = new System.Drawing.Point(546, 229);
        this.panelKeyB.Name = "cModoAjuste";
        this.panelKeyB.Size = new System.Drawing.Size(45, 45);
        this.panelKeyB.TabIndex = 351;
        this.panelKeyB.Visible = false;
        // This key runs OnConsignaModeClick on press, the same handler consignaPictureBox uses.
        this.panelKeyB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnConsignaModeClick);
        // 
        // simpleKey15
        // 
        this.simpleKey15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey15.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoEnsayo.ImageBack0")));
        this.simpleKey15.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoEnsayo.ImageBack1")));
        this.simpleKey15.Location = new System.Drawing.Point(503, 119);
        this.simpleKey15.Name = "cModoEnsayo";
        this.simpleKey15.Size = new System.Drawing.Size(45, 45);
        this.simpleKey15.TabIndex = 360;
        this.simpleKey15.Visible = false;
        this.simpleKey15.Click += new System.EventHandler(this.OnSpeedDecrease);
        // 
        // simpleKey16
        // 
        this.simpleKey16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey16.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModoDescarga.ImageBack0")));
        this.simpleKey16.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModoDescarga.ImageBack1")));
        this.simpleKey16.Location = new System.Drawing.Point(551, 119);
        this.simpleKey16.Name = "cModoDescarga";
        this.simpleKey16.Size = new System.Drawing.Size(45, 45);
        this.simpleKey16.TabIndex = 359;
        this.simpleKey16.Visible = false;
        this.simpleKey16.Click += new System.EventHandler(this.OnSpeedIncrease);
        // 
        // manualPanel
        // 
        this.manualPanel.BackColor = System.Drawing.Color.Black;
        this.manualPanel.Controls.Add(this.consignaPictureBox);
        this.manualPanel.Controls.Add(this.gpsImage);
        this.manualPanel.Controls.Add(this.pictureC);
        this.manualPanel.Controls.Add(this.pictureD);
        this.manualPanel.Controls.Add(this.mapPictureBox);
        this.manualPanel.Location = new System.Drawing.Point(245, 348);
        this.manualPanel.Name = "panelSubMenu";
        this.manualPanel.Size = new System.Drawing.Size(211, 74);
        this.manualPanel.Visible = false;
        // 
        // consignaPictureBox
        // 
        this.consignaPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("consignaPictureBox.Image")));
        this.consignaPictureBox.Location = new System.Drawing.Point(66, 3);
        this.consignaPictureBox.Name = "consignaPictureBox";
        this.consignaPictureBox.Size = new System.Drawing.Size(55, 55);
        this.consignaPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // This picture shares OnConsignaModeClick with panelKeyB's MouseDown, so the handler can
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
        this.gpsImage.Click += new System.EventHandler(this.OnReferenceToggle);
        // 
        // pictureC
        // 
        this.pictureC.Image = ((System.Drawing.Image)(resources.GetObject("pictureC.Image")));
        this.pictureC.Location = new System.Drawing.Point(192, 3);
        this.pictureC.Name = "pictureC";
        this.pictureC.Size = new System.Drawing.Size(55, 55);
        this.pictureC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureC.Click += new System.EventHandler(this.OnZoomOut2);
        // 
        // pictureD
        // 
        this.pictureD.Image = ((System.Drawing.Image)(resources.GetObject("pictureD.Image")));
        this.pictureD.Location = new System.Drawing.Point(129, 3);
        this.pictureD.Name = "pictureD";
        this.pictureD.Size = new System.Drawing.Size(55, 55);
        this.pictureD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureD.Click += new System.EventHandler(this.OnZoomIn2);
        // 
        // mapPictureBox
        // 
        this.mapPictureBox.BackColor = System.Drawing.Color.LightGray;
        // Dock Fill overrides the Location and Size that follow. This control is added last to
        // manualPanel, so it lies behind the four pictures. Only touches that land between them
        // reach OnManualPanelHide.
        this.mapPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mapPictureBox.Location = new System.Drawing.Point(0, 0);
        this.mapPictureBox.Name = "lbSubMenu";
        this.mapPictureBox.Size = new System.Drawing.Size(211, 74);
        this.mapPictureBox.Click += new System.EventHandler(this.OnManualPanelHide);
        // 
        // simpleKey17
        // 
        this.simpleKey17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey17.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("simpleKey17.ImageBack0")));
        this.simpleKey17.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("simpleKey17.ImageBack1")));
        // This key ends at 123 + 55 = 178, leaving a 3 px gap above the side panels at y 181.
        this.simpleKey17.Location = new System.Drawing.Point(0, 123);
        this.simpleKey17.Name = "simpleKey17";
        this.simpleKey17.Size = new System.Drawing.Size(55, 55);
        this.simpleKey17.TabIndex = 374;
        this.simpleKey17.Click += new System.EventHandler(this.OnManualPanelShow);
        // 
        // consignaPanel
        // 
        this.consignaPanel.Controls.Add(this.dosisKey2);
        this.consignaPanel.Controls.Add(this.dosisKey1);
        this.consignaPanel.Controls.Add(this.labelK);
        this.consignaPanel.Controls.Add(this.dosisKey3);
        // Inside this panel the controls stack at y 3, 28, 80 and 132. dosisKey3 ends at 132 + 50
        // = 182, inside the 186 px height.
        this.consignaPanel.Location = new System.Drawing.Point(0, 181);
        this.consignaPanel.Name = "panelMtDeviceWork";
        this.consignaPanel.Size = new System.Drawing.Size(96, 186);
        // consignaPanel and autoPanel carry the same Tag string, so code that reads Tag alone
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
        // WinForms never reads Tag. These strings matter only to code that reads them, so they
        // must stay as they are when a key is renamed or moved.
        this.dosisKey2.Tag = "2";
        this.dosisKey2.TextColorActive = System.Drawing.Color.White;
        this.dosisKey2.TextColorNoActive = System.Drawing.Color.Black;
        this.dosisKey2.TextFont = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
        this.dosisKey2.TextKey = "L";
        this.dosisKey2.TimerSetMs = 2400D;
        this.dosisKey2.Event3Sec += new System.EventHandler(this.OnDoseKeyClick);
        // All three dose keys send MouseUp to OnDoseKeyMouseDown, which therefore runs on release,
        // and send Event3Sec to OnDoseKeyClick. The handlers have to tell the keys apart by
        // sender, for example through its Name or Tag.
        this.dosisKey2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseDown);
        // 
        // dosisKey1
        // 
        this.dosisKey1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.dosisKey1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("CtHaTh.ImageBack0")));
        this.dosisKey1.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("CtHaTh.ImageBack1")));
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
        this.dosisKey1.Event3Sec += new System.EventHandler(this.OnDoseKeyClick);
        this.dosisKey1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseDown);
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
        this.dosisKey3.Event3Sec += new System.EventHandler(this.OnDoseKeyClick);
        this.dosisKey3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDoseKeyMouseDown);
        // 
        // sectionsControl
        // 
        this.sectionsControl.BackColor = System.Drawing.Color.Gray;
        this.sectionsControl.Location = new System.Drawing.Point(0, 1);
        this.sectionsControl.Name = "ChsMstState";
        this.sectionsControl.Size = new System.Drawing.Size(800, 47);
        this.sectionsControl.TabIndex = 382;
        // Nine sections of 60 px with eight 10 px gaps take 620 px. Adding the 60 px left and
        // right margins gives 740 of the control's 800 px.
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
        // SectionsModeWork comes from the _SectClassAux namespace imported at the top of the file.
        this.sectionsControl.UModeWork = SectionsModeWork.AjusteGeneral;
        this.sectionsControl.USectionBackColor = System.Drawing.Color.Gray;
        this.sectionsControl.USectionFontColor = System.Drawing.Color.Black;
        this.sectionsControl.USectionForceSectionVirtualSpecial = false;
        this.sectionsControl.USectionPorcenjeTop = 50;
        this.sectionsControl.USectionStateOffColor = System.Drawing.Color.LightGray;
        this.sectionsControl.USectionStateOnLeftColor = System.Drawing.Color.Green;
        this.sectionsControl.USectionStateOnRightColor = System.Drawing.Color.Red;
        this.sectionsControl.USectionWidth = 60;
        // The section strip raises four separate events, each with its own handler. Play and stop
        // arrive as distinct events rather than one toggle.
        this.sectionsControl.ChangeModeRegulator += new System.EventHandler(this.OnFirstPress);
        this.sectionsControl.StopTrigger += new System.EventHandler(this.OnStopExternPressed);
        this.sectionsControl.ChangeModeSections += new System.EventHandler(this.OnSecondPress);
        this.sectionsControl.PlayTrigger += new System.EventHandler(this.OnPlayExternPressed);
        this.sectionsControl.ClickOptions += new System.EventHandler(this.OnSectionsOptionsClick);
        // 
        // autoPanel
        // 
        this.autoPanel.Controls.Add(this.simpleKey18);
        // simpleKey19 spans y 28 to 103 and labelL spans y 3 to 30, so they overlap by 2 px. The
        // key is added first, so it is drawn over the bottom edge of the label.
        this.autoPanel.Controls.Add(this.simpleKey19);
        this.autoPanel.Controls.Add(this.labelL);
        // autoPanel and consignaPanel share the bounds (0, 181, 96×186). autoPanel is added to the
        // form first, so it is in front whenever both are visible. Switching between them takes a
        // Visible change or a z-order change.
        this.autoPanel.Location = new System.Drawing.Point(0, 181);
        this.autoPanel.Name = "panelModMap";
        this.autoPanel.Size = new System.Drawing.Size(96, 186);
        // This is the same Tag as consignaPanel's. Tell the panels apart by reference or by Name.
        this.autoPanel.Tag = "Dato0OrigenY";
        // 
        // simpleKey18
        // 
        this.simpleKey18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey18.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("zucChangeModeManualAuto.ImageBack0")));
        this.simpleKey18.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("zucChangeModeManualAuto.ImageBack1")));
        this.simpleKey18.Location = new System.Drawing.Point(3, 108);
        this.simpleKey18.Name = "zucChangeModeManualAuto";
        this.simpleKey18.Size = new System.Drawing.Size(90, 75);
        this.simpleKey18.TabIndex = 361;
        // The control that receives MouseDown captures the mouse, so the matching MouseUp reaches
        // OnLeftPanelUp even if the finger leaves the key. Press and release normally arrive as a
        // pair on this key.
        this.simpleKey18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnLeftPanelDown);
        this.simpleKey18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnLeftPanelUp);
        // 
        // simpleKey19
        // 
        this.simpleKey19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.simpleKey19.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cModeWorkS_MInToAutoTV.ImageBack0")));
        this.simpleKey19.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cModeWorkS_MInToAutoTV.ImageBack1")));
        this.simpleKey19.Location = new System.Drawing.Point(3, 28);
        this.simpleKey19.Name = "cModeWorkS_MInToAutoTV";
        this.simpleKey19.Size = new System.Drawing.Size(90, 75);
        this.simpleKey19.TabIndex = 360;
        // This key uses the same press and release pairing as simpleKey18, with OnHideShowDown on
        // press and OnRightPanelUp on release.
        this.simpleKey19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHideShowDown);
        this.simpleKey19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRightPanelUp);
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
        this.cutTestPanel.Controls.Add(this.labelO);
        this.cutTestPanel.Controls.Add(this.labelM);
        this.cutTestPanel.Location = new System.Drawing.Point(74, 377);
        this.cutTestPanel.Name = "panelRangoSections";
        this.cutTestPanel.Size = new System.Drawing.Size(135, 55);
        //
        // labelO
        //
        this.labelO.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.labelO.Location = new System.Drawing.Point(3, 28);
        this.labelO.Name = "lbToRight";
        this.labelO.Size = new System.Drawing.Size(129, 20);
        this.labelO.Text = "to->";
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
        // x = 96 puts this key directly against the right edge of the 96 px wide side panels, at
        // their top of y 181.
        this.sidePanelKey.Location = new System.Drawing.Point(96, 181);
        this.sidePanelKey.Name = "sidePanelKey";
        this.sidePanelKey.Size = new System.Drawing.Size(45, 45);
        this.sidePanelKey.TabIndex = 404;
        this.sidePanelKey.Visible = false;
        this.sidePanelKey.Click += new System.EventHandler(this.OnRefreshPanels);
        //
        // labelN
        //
        this.labelN.BackColor = System.Drawing.Color.White;
        this.labelN.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Bold);
        this.labelN.Location = new System.Drawing.Point(4, 4);
        this.labelN.Name = "lbto";
        this.labelN.Size = new System.Drawing.Size(270, 136);
        this.labelN.Text = "M1";
        this.labelN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        //
        // panelI
        //
        this.panelI.BackColor = System.Drawing.Color.Black;
        this.panelI.Controls.Add(this.labelN);
        this.panelI.Location = new System.Drawing.Point(263, 201);
        this.panelI.Name = "panelPuerta";
        this.panelI.Size = new System.Drawing.Size(278, 144);
        this.panelI.Visible = false;
        //
        // pictureG
        //
        this.pictureG.Image = ((System.Drawing.Image)(resources.GetObject("picRState.Image")));
        this.pictureG.Location = new System.Drawing.Point(755, 2);
        this.pictureG.Name = "picRState";
        this.pictureG.Size = new System.Drawing.Size(45, 45);
        this.pictureG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // Both state icons react on press through MouseDown. Each has its own handler.
        this.pictureG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSectionsModeClick);
        //
        // modulIcon
        //
        this.modulIcon.Image = ((System.Drawing.Image)(resources.GetObject("picLState.Image")));
        this.modulIcon.Location = new System.Drawing.Point(41, 2);
        this.modulIcon.Name = "picLState";
        this.modulIcon.Size = new System.Drawing.Size(45, 45);
        this.modulIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.modulIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnValveModeClick);
        //
        // panelJ
        //
        this.panelJ.Controls.Add(this.modulIcon);
        this.panelJ.Controls.Add(this.pictureG);
        // sectionsControl is added after modulIcon and pictureG, so the two icons sit above the
        // strip where they overlap, at x 41 to 86 and 755 to 800.
        this.panelJ.Controls.Add(this.sectionsControl);
        this.panelJ.Location = new System.Drawing.Point(0, 433);
        this.panelJ.Name = "panelSections";
        this.panelJ.Size = new System.Drawing.Size(800, 47);
        // 
        // labelP
        // 
        this.labelP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.labelP.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelP.ForeColor = System.Drawing.Color.Black;
        this.labelP.Location = new System.Drawing.Point(144, 415);
        this.labelP.Name = "lbMsgError";
        this.labelP.Size = new System.Drawing.Size(553, 18);
        this.labelP.Text = "xxx";
        this.labelP.Visible = false;
        // 
        // pictureI
        // 
        this.pictureI.Image = ((System.Drawing.Image)(resources.GetObject("cModoSim.Image")));
        this.pictureI.Location = new System.Drawing.Point(597, 228);
        this.pictureI.Name = "cModoSim";
        this.pictureI.Size = new System.Drawing.Size(45, 45);
        this.pictureI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureI.Visible = false;
        // This picture reacts on press through MouseDown even while shown only briefly, and only
        // while Visible is true.
        this.pictureI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnLevelTankClick);
        //
        // masterFlowCom
        //
        this.masterFlowCom.ChangeMaster += new System.EventHandler(this.OnMasterFlowTick);
        //
        // swicherPort
        //
        this.swicherPort.ChangeSection += new System.EventHandler(this.SyncSectionsManualState);
        this.swicherPort.ChangePressure += new System.EventHandler(this.CopyPlasMinusStatus);
        // masterFlowCom and swicherPort both raise ChangeMaster. masterFlowCom's event goes to
        // OnMasterFlowTick and this one to HandleMasterStatus, so a master change is handled
        // separately for each source.
        this.swicherPort.ChangeMaster += new System.EventHandler(this.HandleMasterStatus);
        this.swicherPort.ChangeModeSection += new System.EventHandler(this.HandleSectionsModeChanged);
        //
        // simpleKey21
        //
        this.simpleKey21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
        this.simpleKey21.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ComFix.ImageBack0")));
        this.simpleKey21.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("ComFix.ImageBack1")));
        this.simpleKey21.Location = new System.Drawing.Point(648, 279);
        this.simpleKey21.Name = "ComFix";
        this.simpleKey21.Size = new System.Drawing.Size(45, 45);
        this.simpleKey21.TabIndex = 415;
        this.simpleKey21.Visible = false;
        this.simpleKey21.Click += new System.EventHandler(this.ShowAlternateBackground);
        //
        // simpleKey22
        //
        this.simpleKey22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
        this.simpleKey22.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("cForceFix.ImageBack0")));
        this.simpleKey22.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("cForceFix.ImageBack1")));
        this.simpleKey22.Location = new System.Drawing.Point(597, 279);
        this.simpleKey22.Name = "cForceFix";
        this.simpleKey22.Size = new System.Drawing.Size(45, 45);
        this.simpleKey22.TabIndex = 414;
        this.simpleKey22.Visible = false;
        this.simpleKey22.Click += new System.EventHandler(this.ShowMapBackground);
        //
        // backgroundPanel
        //
        this.backgroundPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.backgroundPanel.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("Tc3SegNew.ImageBack0")));
        this.backgroundPanel.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("Tc3SegNew.ImageBack1")));
        this.backgroundPanel.Location = new System.Drawing.Point(699, 279);
        this.backgroundPanel.Name = "Tc3SegNew";
        this.backgroundPanel.Size = new System.Drawing.Size(45, 45);
        this.backgroundPanel.TabIndex = 416;
        this.backgroundPanel.TimerSetMs = 2400D;
        this.backgroundPanel.Event3Sec += new System.EventHandler(this.ShowSimpleKeys);
        this.backgroundPanel.Event1Sec += new System.EventHandler(this.OnProcessGuideMode);
        //
        // MainForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        // With Dpi scaling and a design base of 96 DPI, every size and location below is
        // multiplied at load by the actual DPI divided by 96. At 120 DPI the factor is 1.25: the
        // 800×480 client area becomes 1000×600 and a 45 px key becomes about 56 px.
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.White;
        // The layout fills exactly this area. panelD and panelJ are 800 px wide, and panelJ ends
        // at 433 + 47 = 480.
        this.ClientSize = new System.Drawing.Size(800, 480);
        this.ControlBox = false;
        // A control added first sits higher in the z-order. Where two controls overlap, the one
        // added earlier is drawn on top and receives the touch. Reordering these Add calls changes
        // which control wins in every overlap on this form.
        this.Controls.Add(this.backgroundPanel);
        // simpleKey21 and simpleKey11 share the bounds (648, 279, 45×45). simpleKey21 is added
        // first, so it covers simpleKey11 completely when both are visible. A control whose
        // Visible is false takes no touches, so only the shown one of the pair reacts.
        this.Controls.Add(this.simpleKey21);
        this.Controls.Add(this.simpleKey22);
        // manufacturerPanel is visible from the start and added early, at bounds (194, 125) to
        // (367, 375). It covers panelI, mapPicture and the top of manualPanel wherever they reach
        // into that area.
        this.Controls.Add(this.manufacturerPanel);
        // cutTestPanel (74, 377) to (209, 432) overlaps labelH (3, 414) to (143, 432). The panel
        // is added first, so it hides that label from x 74 on.
        this.Controls.Add(this.cutTestPanel);
        // manualPanel (245, 348) to (456, 422) overlaps panelB (294, 355) to (517, 436).
        // manualPanel is added first, so it is in front if both are shown.
        this.Controls.Add(this.manualPanel);
        this.Controls.Add(this.pictureI);
        this.Controls.Add(this.panelJ);
        this.Controls.Add(this.panelI);
        this.Controls.Add(this.sidePanelKey);
        this.Controls.Add(this.simpleKey17);
        // simpleKey15 and simpleKey16 at y 119 overlap buttonI and buttonD, which cover (484, 122)
        // to (580, 167). The keys are added earlier, so once shown they cover those buttons where
        // the areas meet.
        this.Controls.Add(this.simpleKey15);
        this.Controls.Add(this.simpleKey16);
        // panelKeyB (546, 229) to (591, 274) overlaps buttonF (535, 224) to (580, 269). panelKeyB
        // is added first, so it is in front of that button when shown.
        this.Controls.Add(this.panelKeyB);
        this.Controls.Add(this.simpleKey13);
        this.Controls.Add(this.labelH);
        this.Controls.Add(this.panelD);
        // labelB ends at x 539 + 158 = 697, the same right edge as labelP (144 + 553 = 697), and
        // lies in labelP's row. labelB is added first, so it stays in front when labelP is shown.
        this.Controls.Add(this.labelB);
        this.Controls.Add(this.buttonC);
        this.Controls.Add(this.buttonA);
        this.Controls.Add(this.simpleKeyExtra);
        this.Controls.Add(this.simpleKey11);
        this.Controls.Add(this.simpleKey10);
        this.Controls.Add(this.modeKey);
        this.Controls.Add(this.simpleKey8);
        this.Controls.Add(this.simpleKey7);
        this.Controls.Add(this.simpleKey6);
        this.Controls.Add(this.backKey);
        this.Controls.Add(this.panelKeyA);
        this.Controls.Add(this.simpleKey4);
        this.Controls.Add(this.simpleKey3);
        this.Controls.Add(this.simpleKey2);
        this.Controls.Add(this.simpleKey1);
        this.Controls.Add(this.controlBar);
        // areaPerimetral covers (621, 131) to (746, 282). It is added after the key columns at x
        // 648 and 699, so those keys are drawn over it where they overlap.
        this.Controls.Add(this.areaPerimetral);
        // mapPicture spans (268, 202) to (538, 342), which lies inside panelI's (263, 201) to
        // (541, 345). It is added after panelI, so panelI covers it whenever both are visible.
        this.Controls.Add(this.mapPicture);
        this.Controls.Add(this.buttonI);
        this.Controls.Add(this.buttonH);
        this.Controls.Add(this.buttonG);
        this.Controls.Add(this.buttonF);
        this.Controls.Add(this.buttonE);
        this.Controls.Add(this.buttonD);
        // panelA spans (0, 443) to (800, 480), which lies wholly inside panelJ's (0, 433) to (800,
        // 480). It is added after panelJ, so it stays behind it. It can be seen only while panelJ
        // is hidden or after the z-order of the two changes.
        this.Controls.Add(this.panelA);
        this.Controls.Add(this.panelB);
        this.Controls.Add(this.labelP);
        this.Controls.Add(this.autoPanel);
        this.Controls.Add(this.consignaPanel);
        this.ForeColor = System.Drawing.Color.White;
        // With no border and no control box, the window has no title bar or system buttons. Moving
        // and closing it are left to code.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        // Closed is raised only after the form has closed, so OnIdleEvent can no longer cancel the
        // close.
        this.Closed += new System.EventHandler(this.OnIdleEvent);
        // Form-level MouseDown and MouseMove fire only over bare form area. Presses and moves over
        // a child control go to that child, so these handlers never see touches on keys or panels.
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleGuideAreaClick);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackMousePosition);
        // Children are resumed before the form. Passing false skips the immediate layout pass, and
        // the pending layout runs later.
        this.panelA.ResumeLayout(false);
        this.panelB.ResumeLayout(false);
        this.manufacturerPanel.ResumeLayout(false);
        this.panelD.ResumeLayout(false);
        this.manualPanel.ResumeLayout(false);
        this.consignaPanel.ResumeLayout(false);
        this.autoPanel.ResumeLayout(false);
        this.cutTestPanel.ResumeLayout(false);
        this.panelI.ResumeLayout(false);
        this.panelJ.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
