/*
 * Shows a full-screen settings form whose three pages are panels stacked at the same spot, with
 * one button that brings the next page to the front. The constructor loads two settings stores
 * from the registry, the static BackInfoSect and the BackInfoSectSyncro instance BIC, fetches
 * localized labels, then fills every tile through SchangeParameters. Tile handlers either cycle a
 * BIC mode and save BIC at once, or change BackInfoSect in memory until the back button, a port
 * dialog or a module action saves it. GetArrayOfStruct turns the registry copy of the sync
 * settings into bytes for the module transfer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using _BackInfoSect;
using _BackInfoSectSyncro;
using _BackInfoSectSyncro1024;
using _TeclaConfIbTd;
using _TeclaConfIbTdCo;
using _GetStringIdioma;
using _SectClassAux;
using _CPorts;
using _SyncDeviceToModuloEE;
using _TeclaFPSimple;
using _SelectAntenna;
using _SectConfModule;
using _LoaderFirmware;
using _UbloxConfGnss;

namespace _SectConfMain
{
    /// <summary>
    /// Configuración Varios.
    /// </summary>
    public class Reventa : Form
    {
        #region Variables
        /// <summary>
        /// Nothing in the shown code assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Back button; its handler saves BackInfoSect and BIC before closing, so pending in-memory
        /// edits are written only when the form is left this way.
        /// </summary>
        TeclaFPSimple teclaAtras;
        TeclaConfIbTd ibV0Antenna;
        TeclaConfIbTd ibV0Numcm;
        TeclaConfIbTd ibV0FilterSpeedZero;
        TeclaConfIbTd ibV0ZoomBandera;
        TeclaConfIbTd ibExtendRect;
        TeclaConfIbTd ibV0SectionsMode;
        TeclaConfIbTd ibV0ValvuleMode;
        TeclaConfIbTd ibV0CorteGeneral;
        TeclaConfIbTd ibV0Caudal;
        TeclaConfIbTd ibV0BarssLight;
        TeclaConfIbTd ibV0Paramet;
        TeclaConfIbTd ibV0MapSections;
        TeclaConfIbTd ibV0ConfModule;
        TeclaConfIbTd ibv1AnticipeOns;
        TeclaConfIbTd ibv1AnticipeOffs;
        /// <summary>
        /// First page, with twelve tiles. Some of them have names starting with ibv1 or ibv2, so a
        /// name's prefix does not tell which panel a tile is on; InitializeComponent's Controls.Add
        /// calls do.
        /// </summary>
        Panel pV0Reventa;
        TeclaConfIbTd ibv1GnssConfig;
        TeclaConfIbTd ibv1ModuleSwichera;
        TeclaConfIbTd ibv1SwicheraPort;
        TeclaConfIbTd ibv1SectionOffWithPlayModeManual;
        TeclaConfIbTd ibv1TankCapacity;
        TeclaConfIbTd ibv1MasterOffWithSpeedZero;
        TeclaConfIbTd ibv1ConfigSectionsPort;
        TeclaConfIbTd ibv1ResolutionFlowMtReport;
        /// <summary>
        /// Second page, with eleven tiles, among them the four mode tiles that cycle BIC values and
        /// the port tiles for the module, antenna and the other modules.
        /// </summary>
        Panel pV1Paramet;
        TeclaConfIbTd ibv2ProgramPortAnt;
        TeclaConfIbTd ibv2VersionModule;
        TeclaConfIbTd ibv2Default;
        TeclaConfIbTd ibv2Updater;
        TeclaConfIbTd ibv2MFRModulePort;
        TeclaConfIbTd ibv2MFRConfig;
        /// <summary>
        /// Third page, with six tiles, mostly yes/no toggles of BackInfoSect plus tank capacity and
        /// the firmware loader.
        /// </summary>
        Panel pV2Paramet;
        /// <summary>
        /// Added to the form itself rather than to a panel, so it stays visible on all three pages.
        /// </summary>
        TeclaFPSimple pV0Reventa_ButtonMas;
        #endregion
        #region Variables Privadas
        /// <summary>
        /// Set to true after the module configuration sequence or the firmware loader dialog.
        /// Nothing in this form sets it back to false, so once true it stays true while the form
        /// exists.
        /// </summary>
        public bool ResuGetVersion;
        /// <summary>
        /// Message helper used for OK-only notices and the yes/no prompt. Each call passes the
        /// current language and two numeric arguments.
        /// </summary>
        CMensajesFP.Mensaje msg;
        /// <summary>
        /// Set to true when one of the four BIC mode tiles is pressed with the needed license. The
        /// flow resolution edit and the license fallback in SchangeParameters also save BIC but do
        /// not set it.
        /// </summary>
        public bool ResuSyncro;
        // Read by MainForm, which opens this screen as Cliente; nothing here asks for a licence,
        // so it stays false.
        public bool ResuCreateLicense;
        /// <summary>
        /// These labels are filled once in the constructor and reused across several tiles. StrMap,
        /// for example, labels True_GNSS in every mode tile and NoUse in the MFR and swichera
        /// tiles.
        /// </summary>
        string StrMap = string.Empty;
        string StrFlow = string.Empty;
        string strActivate = string.Empty;
        string strPorM_s = string.Empty;
        string strKmH = string.Empty;
        string strManual = string.Empty;
        string strManual0 = string.Empty;
        string strSi = string.Empty;
        string strNo = string.Empty;
        /// <summary>
        /// Form-wide copy of the sync settings. The constructor loads it, the mode tiles and flow
        /// resolution change and save it, and the module action reloads it after its dialog.
        /// </summary>
        _BackInfoSectSyncro.BackInfoSectSyncro BIC = new _BackInfoSectSyncro.BackInfoSectSyncro();
        /// <summary>
        /// Both license flags come from the constructor and never change. They decide which mode
        /// tiles respond and which stored modes SchangeParameters keeps.
        /// </summary>
        bool LicenseMapSections;
        bool LicenseMapFlow;
        /// <summary>
        /// Also passed to SectConfModule, so that dialog and GetArrayOfStruct work with the same
        /// choice of firmware layout.
        /// </summary>
        bool FirmwareNew;
        #endregion
        /// <summary>
        /// Settings form with three pages that share one area: pV0Reventa, pV1Paramet and
        /// pV2Paramet. Mode tiles write to BIC and save it at once. The other tiles write to the
        /// static BackInfoSect, which is saved later.
        /// </summary>
        public Reventa(string Version, bool licenseMapSections, bool licenseMapFlow, bool firmwareNew)
        {
            // Stored before anything else because GetArrayOfStruct uses it to choose which struct
            // layout goes to the module.
            FirmwareNew = firmwareNew;
            // Creates the panels and tiles, so it must run before ShowPage and the language loops,
            // which use them.
            InitializeComponent();
            LicenseMapSections = licenseMapSections;
            LicenseMapFlow = licenseMapFlow;
            // Created before any tile can be pressed, because every error path in the handlers
            // calls it.
            msg = new CMensajesFP.Mensaje();
            // Both registry loads must come before the string lookups, because every lookup reads
            // BackInfoSect.Idioma.
            BackInfoSect.GetInfoFromRegistry();
            // Loads the modes that SchangeParameters reads and may correct against the licenses.
            BIC.GetInfoFromRegistry();
            // Each label is looked up by the current language and a numeric id; the ids here are
            // fixed per label.
            StrMap = GetStringIdioma.GetString(BackInfoSect.Idioma, 416);
            StrFlow = GetStringIdioma.GetString(BackInfoSect.Idioma, 699);
            strActivate = GetStringIdioma.GetString(BackInfoSect.Idioma, 700);
            strPorM_s = GetStringIdioma.GetString(BackInfoSect.Idioma, 357);
            strKmH = GetStringIdioma.GetString(BackInfoSect.Idioma, 703);
            strManual = GetStringIdioma.GetString(BackInfoSect.Idioma, 704);
            strManual0 = GetStringIdioma.GetString(BackInfoSect.Idioma, 705);
            strSi = GetStringIdioma.GetString(BackInfoSect.Idioma, 701);
            strNo = GetStringIdioma.GetString(BackInfoSect.Idioma, 702);
            // Always opens on the first page, whatever page was shown last time.
            BackInfoSect.MenuConfReventa = 0;
            // Each tile's Idioma is set only after BackInfoSect.Idioma has been loaded from the
            // registry.
            ShowPage();
            // Only the direct children of each panel are visited. InitializeComponent gives every
            // tile Idioma = -1, and these loops replace it with the loaded language.
            foreach (Control Ctrl in pV0Reventa.Controls)
            {
                if (Ctrl is TeclaConfIbTd)
                    ((TeclaConfIbTd)Ctrl).Idioma = BackInfoSect.Idioma;
                if (Ctrl is TeclaConfIbTdCo)
                    ((TeclaConfIbTdCo)Ctrl).Idioma = BackInfoSect.Idioma;
            }
            // Same replacement for the second page, checking both tile types.
            foreach (Control Ctrl in pV1Paramet.Controls)
            {
                if (Ctrl is TeclaConfIbTd)
                    ((TeclaConfIbTd)Ctrl).Idioma = BackInfoSect.Idioma;
                if (Ctrl is TeclaConfIbTdCo)
                    ((TeclaConfIbTdCo)Ctrl).Idioma = BackInfoSect.Idioma;
            }
            // The third page's loop checks only TeclaConfIbTd; all six tiles added to this panel
            // are of that type.
            foreach (Control Ctrl in pV2Paramet.Controls)
            {
                if (Ctrl is TeclaConfIbTd)
                    ((TeclaConfIbTd)Ctrl).Idioma = BackInfoSect.Idioma;
            }
            // Runs last because it uses the localized strings loaded above.
            SchangeParameters();
        }
        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual Dispose pattern: managed components only when disposing is true,
            // then the base form always.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseńador, 
        /// no se puede modificar el contenido del método 
        /// con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reventa));
            this.pV0Reventa = new System.Windows.Forms.Panel();
            this.ibV0Antenna = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1AnticipeOffs = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0MapSections = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1AnticipeOns = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0Paramet = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0ConfModule = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv2Default = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1GnssConfig = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0Numcm = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv2Updater = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0ZoomBandera = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibExtendRect = new _TeclaConfIbTd.TeclaConfIbTd();
            this.pV0Reventa_ButtonMas = new _TeclaFPSimple.TeclaFPSimple();
            this.teclaAtras = new _TeclaFPSimple.TeclaFPSimple();
            this.ibv2ProgramPortAnt = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1ConfigSectionsPort = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0FilterSpeedZero = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0SectionsMode = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0ValvuleMode = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0CorteGeneral = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0Caudal = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibV0BarssLight = new _TeclaConfIbTd.TeclaConfIbTd();
            this.pV1Paramet = new System.Windows.Forms.Panel();
            this.ibv1ResolutionFlowMtReport = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1SwicheraPort = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv2MFRModulePort = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1ModuleSwichera = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv2MFRConfig = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1TankCapacity = new _TeclaConfIbTd.TeclaConfIbTd();
            this.pV2Paramet = new System.Windows.Forms.Panel();
            this.ibv1MasterOffWithSpeedZero = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv2VersionModule = new _TeclaConfIbTd.TeclaConfIbTd();
            this.ibv1SectionOffWithPlayModeManual = new _TeclaConfIbTd.TeclaConfIbTd();
            this.pV0Reventa.SuspendLayout();
            this.pV1Paramet.SuspendLayout();
            this.pV2Paramet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pV0Reventa
            // 
            this.pV0Reventa.BackColor = System.Drawing.Color.Navy;
            this.pV0Reventa.Controls.Add(this.ibV0Antenna);
            this.pV0Reventa.Controls.Add(this.ibv1AnticipeOffs);
            this.pV0Reventa.Controls.Add(this.ibV0MapSections);
            this.pV0Reventa.Controls.Add(this.ibv1AnticipeOns);
            this.pV0Reventa.Controls.Add(this.ibV0Paramet);
            this.pV0Reventa.Controls.Add(this.ibV0ConfModule);
            this.pV0Reventa.Controls.Add(this.ibv2Default);
            this.pV0Reventa.Controls.Add(this.ibv1GnssConfig);
            this.pV0Reventa.Controls.Add(this.ibV0Numcm);
            this.pV0Reventa.Controls.Add(this.ibv2Updater);
            this.pV0Reventa.Controls.Add(this.ibV0ZoomBandera);
            this.pV0Reventa.Controls.Add(this.ibExtendRect);
            this.pV0Reventa.Location = new System.Drawing.Point(0, 0);
            this.pV0Reventa.Name = "pV0Reventa";
            this.pV0Reventa.Size = new System.Drawing.Size(800, 370);
            // 
            // ibV0Antenna
            // 
            this.ibV0Antenna.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0Antenna.Dato = "";
            this.ibV0Antenna.DatoColor = System.Drawing.Color.Black;
            this.ibV0Antenna.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0Antenna.DatoY = 55;
            this.ibV0Antenna.Idioma = -1;
            this.ibV0Antenna.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0Antenna.ImageBack0")));
            this.ibV0Antenna.Location = new System.Drawing.Point(9, 5);
            this.ibV0Antenna.MargenDatoUnit = 1;
            this.ibV0Antenna.Name = "ibV0Antenna";
            this.ibV0Antenna.Size = new System.Drawing.Size(190, 116);
            this.ibV0Antenna.TabIndex = 42;
            this.ibV0Antenna.Title0Color = System.Drawing.Color.White;
            this.ibV0Antenna.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Antenna.Title0Num = 87;
            this.ibV0Antenna.Title0Text = "";
            this.ibV0Antenna.Title0Y = 5;
            this.ibV0Antenna.Title1Color = System.Drawing.Color.White;
            this.ibV0Antenna.Title1Enabled = true;
            this.ibV0Antenna.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Antenna.Title1Num = 88;
            this.ibV0Antenna.Title1Text = "";
            this.ibV0Antenna.Title1Y = 25;
            this.ibV0Antenna.UnitColor = System.Drawing.Color.Black;
            this.ibV0Antenna.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Antenna.UnitNum = -1;
            this.ibV0Antenna.UnitText = "";
            this.ibV0Antenna.UnitY = 72;
            this.ibV0Antenna.Click += new EventHandler(this.ibV0Antenna_Click);
            // 
            // ibv1AnticipeOffs
            // 
            this.ibv1AnticipeOffs.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1AnticipeOffs.Dato = "";
            this.ibv1AnticipeOffs.DatoColor = System.Drawing.Color.Black;
            this.ibv1AnticipeOffs.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOffs.DatoY = 55;
            this.ibv1AnticipeOffs.Idioma = -1;
            this.ibv1AnticipeOffs.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1AnticipeOffs.ImageBack0")));
            this.ibv1AnticipeOffs.Location = new System.Drawing.Point(403, 249);
            this.ibv1AnticipeOffs.MargenDatoUnit = 5;
            this.ibv1AnticipeOffs.Name = "ibv1AnticipeOffs";
            this.ibv1AnticipeOffs.Size = new System.Drawing.Size(190, 116);
            this.ibv1AnticipeOffs.TabIndex = 58;
            this.ibv1AnticipeOffs.Title0Color = System.Drawing.Color.White;
            this.ibv1AnticipeOffs.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOffs.Title0Num = 70;
            this.ibv1AnticipeOffs.Title0Text = "";
            this.ibv1AnticipeOffs.Title0Y = 5;
            this.ibv1AnticipeOffs.Title1Color = System.Drawing.Color.White;
            this.ibv1AnticipeOffs.Title1Enabled = true;
            this.ibv1AnticipeOffs.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOffs.Title1Num = 348;
            this.ibv1AnticipeOffs.Title1Text = "";
            this.ibv1AnticipeOffs.Title1Y = 25;
            this.ibv1AnticipeOffs.UnitColor = System.Drawing.Color.Black;
            this.ibv1AnticipeOffs.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOffs.UnitNum = -1;
            this.ibv1AnticipeOffs.UnitText = "";
            this.ibv1AnticipeOffs.UnitY = 72;
            this.ibv1AnticipeOffs.Click += new EventHandler(this.ibv1AnticipeOffs_Click);
            // 
            // ibV0MapSections
            // 
            this.ibV0MapSections.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0MapSections.Dato = "";
            this.ibV0MapSections.DatoColor = System.Drawing.Color.Black;
            this.ibV0MapSections.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0MapSections.DatoY = 55;
            this.ibV0MapSections.Idioma = -1;
            this.ibV0MapSections.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0MapSections.ImageBack0")));
            this.ibV0MapSections.Location = new System.Drawing.Point(9, 127);
            this.ibV0MapSections.MargenDatoUnit = 1;
            this.ibV0MapSections.Name = "ibV0MapSections";
            this.ibV0MapSections.Size = new System.Drawing.Size(190, 116);
            this.ibV0MapSections.TabIndex = 43;
            this.ibV0MapSections.Title0Color = System.Drawing.Color.White;
            this.ibV0MapSections.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0MapSections.Title0Num = 105;
            this.ibV0MapSections.Title0Text = "";
            this.ibV0MapSections.Title0Y = 5;
            this.ibV0MapSections.Title1Color = System.Drawing.Color.White;
            this.ibV0MapSections.Title1Enabled = true;
            this.ibV0MapSections.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0MapSections.Title1Num = 106;
            this.ibV0MapSections.Title1Text = "";
            this.ibV0MapSections.Title1Y = 25;
            this.ibV0MapSections.UnitColor = System.Drawing.Color.Black;
            this.ibV0MapSections.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0MapSections.UnitNum = -1;
            this.ibV0MapSections.UnitText = "";
            this.ibV0MapSections.UnitY = 72;
            this.ibV0MapSections.Click += new EventHandler(this.ibV0MapSections_Click);
            // 
            // ibv1AnticipeOns
            // 
            this.ibv1AnticipeOns.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1AnticipeOns.Dato = "";
            this.ibv1AnticipeOns.DatoColor = System.Drawing.Color.Black;
            this.ibv1AnticipeOns.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOns.DatoY = 55;
            this.ibv1AnticipeOns.Idioma = -1;
            this.ibv1AnticipeOns.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1AnticipeOns.ImageBack0")));
            this.ibv1AnticipeOns.Location = new System.Drawing.Point(206, 249);
            this.ibv1AnticipeOns.MargenDatoUnit = 5;
            this.ibv1AnticipeOns.Name = "ibv1AnticipeOns";
            this.ibv1AnticipeOns.Size = new System.Drawing.Size(190, 116);
            this.ibv1AnticipeOns.TabIndex = 57;
            this.ibv1AnticipeOns.Title0Color = System.Drawing.Color.White;
            this.ibv1AnticipeOns.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOns.Title0Num = 70;
            this.ibv1AnticipeOns.Title0Text = "";
            this.ibv1AnticipeOns.Title0Y = 5;
            this.ibv1AnticipeOns.Title1Color = System.Drawing.Color.White;
            this.ibv1AnticipeOns.Title1Enabled = true;
            this.ibv1AnticipeOns.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOns.Title1Num = 347;
            this.ibv1AnticipeOns.Title1Text = "";
            this.ibv1AnticipeOns.Title1Y = 25;
            this.ibv1AnticipeOns.UnitColor = System.Drawing.Color.Black;
            this.ibv1AnticipeOns.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1AnticipeOns.UnitNum = -1;
            this.ibv1AnticipeOns.UnitText = "";
            this.ibv1AnticipeOns.UnitY = 72;
            this.ibv1AnticipeOns.Click += new EventHandler(this.ibv1AnticipeOns_Click);
            // 
            // ibV0Paramet
            // 
            this.ibV0Paramet.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0Paramet.Dato = "";
            this.ibV0Paramet.DatoColor = System.Drawing.Color.Black;
            this.ibV0Paramet.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0Paramet.DatoY = 55;
            this.ibV0Paramet.Idioma = -1;
            this.ibV0Paramet.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0Paramet.ImageBack0")));
            this.ibV0Paramet.Location = new System.Drawing.Point(403, 127);
            this.ibV0Paramet.MargenDatoUnit = 1;
            this.ibV0Paramet.Name = "ibV0Paramet";
            this.ibV0Paramet.Size = new System.Drawing.Size(190, 116);
            this.ibV0Paramet.TabIndex = 44;
            this.ibV0Paramet.Title0Color = System.Drawing.Color.White;
            this.ibV0Paramet.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Paramet.Title0Num = 103;
            this.ibV0Paramet.Title0Text = "";
            this.ibV0Paramet.Title0Y = 5;
            this.ibV0Paramet.Title1Color = System.Drawing.Color.White;
            this.ibV0Paramet.Title1Enabled = true;
            this.ibV0Paramet.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Paramet.Title1Num = 104;
            this.ibV0Paramet.Title1Text = "";
            this.ibV0Paramet.Title1Y = 25;
            this.ibV0Paramet.UnitColor = System.Drawing.Color.Black;
            this.ibV0Paramet.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Paramet.UnitNum = -1;
            this.ibV0Paramet.UnitText = "";
            this.ibV0Paramet.UnitY = 72;
            this.ibV0Paramet.Click += new EventHandler(this.ibV0Paramet_Click);
            // 
            // ibV0ConfModule
            // 
            this.ibV0ConfModule.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0ConfModule.Dato = "";
            this.ibV0ConfModule.DatoColor = System.Drawing.Color.Black;
            this.ibV0ConfModule.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0ConfModule.DatoY = 55;
            this.ibV0ConfModule.Idioma = -1;
            this.ibV0ConfModule.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0ConfModule.ImageBack0")));
            this.ibV0ConfModule.Location = new System.Drawing.Point(600, 249);
            this.ibV0ConfModule.MargenDatoUnit = 1;
            this.ibV0ConfModule.Name = "ibV0ConfModule";
            this.ibV0ConfModule.Size = new System.Drawing.Size(190, 116);
            this.ibV0ConfModule.TabIndex = 56;
            this.ibV0ConfModule.Title0Color = System.Drawing.Color.White;
            this.ibV0ConfModule.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ConfModule.Title0Num = 155;
            this.ibV0ConfModule.Title0Text = "";
            this.ibV0ConfModule.Title0Y = 5;
            this.ibV0ConfModule.Title1Color = System.Drawing.Color.White;
            this.ibV0ConfModule.Title1Enabled = true;
            this.ibV0ConfModule.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ConfModule.Title1Num = 289;
            this.ibV0ConfModule.Title1Text = "";
            this.ibV0ConfModule.Title1Y = 25;
            this.ibV0ConfModule.UnitColor = System.Drawing.Color.Black;
            this.ibV0ConfModule.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ConfModule.UnitNum = -1;
            this.ibV0ConfModule.UnitText = "";
            this.ibV0ConfModule.UnitY = 72;
            this.ibV0ConfModule.Click += new EventHandler(this.ibV0ConfModule_Click);
            // 
            // ibv2Default
            // 
            this.ibv2Default.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2Default.Dato = "";
            this.ibv2Default.DatoColor = System.Drawing.Color.Black;
            this.ibv2Default.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv2Default.DatoY = 55;
            this.ibv2Default.Idioma = -1;
            this.ibv2Default.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2Default.ImageBack0")));
            this.ibv2Default.Location = new System.Drawing.Point(206, 127);
            this.ibv2Default.MargenDatoUnit = 1;
            this.ibv2Default.Name = "ibv2Default";
            this.ibv2Default.Size = new System.Drawing.Size(190, 116);
            this.ibv2Default.TabIndex = 45;
            this.ibv2Default.Title0Color = System.Drawing.Color.White;
            this.ibv2Default.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Default.Title0Num = 107;
            this.ibv2Default.Title0Text = "";
            this.ibv2Default.Title0Y = 5;
            this.ibv2Default.Title1Color = System.Drawing.Color.White;
            this.ibv2Default.Title1Enabled = true;
            this.ibv2Default.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Default.Title1Num = 108;
            this.ibv2Default.Title1Text = "";
            this.ibv2Default.Title1Y = 25;
            this.ibv2Default.UnitColor = System.Drawing.Color.Black;
            this.ibv2Default.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Default.UnitNum = -1;
            this.ibv2Default.UnitText = "";
            this.ibv2Default.UnitY = 72;
            this.ibv2Default.Click += new EventHandler(this.ibv2Default_Click);
            // 
            // ibv1GnssConfig
            // 
            this.ibv1GnssConfig.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1GnssConfig.Dato = "";
            this.ibv1GnssConfig.DatoColor = System.Drawing.Color.Black;
            this.ibv1GnssConfig.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1GnssConfig.DatoY = 55;
            this.ibv1GnssConfig.Idioma = -1;
            this.ibv1GnssConfig.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1GnssConfig.ImageBack0")));
            this.ibv1GnssConfig.Location = new System.Drawing.Point(9, 249);
            this.ibv1GnssConfig.MargenDatoUnit = 1;
            this.ibv1GnssConfig.Name = "ibv1GnssConfig";
            this.ibv1GnssConfig.Size = new System.Drawing.Size(190, 116);
            this.ibv1GnssConfig.TabIndex = 55;
            this.ibv1GnssConfig.Title0Color = System.Drawing.Color.White;
            this.ibv1GnssConfig.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1GnssConfig.Title0Num = 155;
            this.ibv1GnssConfig.Title0Text = "";
            this.ibv1GnssConfig.Title0Y = 5;
            this.ibv1GnssConfig.Title1Color = System.Drawing.Color.White;
            this.ibv1GnssConfig.Title1Enabled = true;
            this.ibv1GnssConfig.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1GnssConfig.Title1Num = 88;
            this.ibv1GnssConfig.Title1Text = "";
            this.ibv1GnssConfig.Title1Y = 25;
            this.ibv1GnssConfig.UnitColor = System.Drawing.Color.Black;
            this.ibv1GnssConfig.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1GnssConfig.UnitNum = -1;
            this.ibv1GnssConfig.UnitText = "";
            this.ibv1GnssConfig.UnitY = 72;
            this.ibv1GnssConfig.Click += new EventHandler(this.ibv1GnssConfig_Click);
            // 
            // ibV0Numcm
            // 
            this.ibV0Numcm.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0Numcm.Dato = "";
            this.ibV0Numcm.DatoColor = System.Drawing.Color.Black;
            this.ibV0Numcm.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0Numcm.DatoY = 55;
            this.ibV0Numcm.Idioma = -1;
            this.ibV0Numcm.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0Numcm.ImageBack0")));
            this.ibV0Numcm.Location = new System.Drawing.Point(206, 5);
            this.ibV0Numcm.MargenDatoUnit = 1;
            this.ibV0Numcm.Name = "ibV0Numcm";
            this.ibV0Numcm.Size = new System.Drawing.Size(190, 116);
            this.ibV0Numcm.TabIndex = 51;
            this.ibV0Numcm.Title0Color = System.Drawing.Color.White;
            this.ibV0Numcm.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Numcm.Title0Num = 89;
            this.ibV0Numcm.Title0Text = "";
            this.ibV0Numcm.Title0Y = 5;
            this.ibV0Numcm.Title1Color = System.Drawing.Color.White;
            this.ibV0Numcm.Title1Enabled = true;
            this.ibV0Numcm.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Numcm.Title1Num = 90;
            this.ibV0Numcm.Title1Text = "";
            this.ibV0Numcm.Title1Y = 25;
            this.ibV0Numcm.UnitColor = System.Drawing.Color.Black;
            this.ibV0Numcm.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0Numcm.UnitNum = 111;
            this.ibV0Numcm.UnitText = "";
            this.ibV0Numcm.UnitY = 72;
            this.ibV0Numcm.Click += new EventHandler(this.ibV0Numcm_Click);
            // 
            // ibv2Updater
            // 
            this.ibv2Updater.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2Updater.Dato = "";
            this.ibv2Updater.DatoColor = System.Drawing.Color.Black;
            this.ibv2Updater.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv2Updater.DatoY = 55;
            this.ibv2Updater.Idioma = -1;
            this.ibv2Updater.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2Updater.ImageBack0")));
            this.ibv2Updater.Location = new System.Drawing.Point(600, 127);
            this.ibv2Updater.MargenDatoUnit = 1;
            this.ibv2Updater.Name = "ibv2Updater";
            this.ibv2Updater.Size = new System.Drawing.Size(190, 116);
            this.ibv2Updater.TabIndex = 54;
            this.ibv2Updater.Title0Color = System.Drawing.Color.White;
            this.ibv2Updater.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Updater.Title0Num = 203;
            this.ibv2Updater.Title0Text = "";
            this.ibv2Updater.Title0Y = 5;
            this.ibv2Updater.Title1Color = System.Drawing.Color.White;
            this.ibv2Updater.Title1Enabled = true;
            this.ibv2Updater.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Updater.Title1Num = 80;
            this.ibv2Updater.Title1Text = "";
            this.ibv2Updater.Title1Y = 25;
            this.ibv2Updater.UnitColor = System.Drawing.Color.Black;
            this.ibv2Updater.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2Updater.UnitNum = -1;
            this.ibv2Updater.UnitText = "";
            this.ibv2Updater.UnitY = 72;
            this.ibv2Updater.Click += new EventHandler(this.ibv2Updater_Click);
            // 
            // ibV0ZoomBandera
            // 
            this.ibV0ZoomBandera.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0ZoomBandera.Dato = "";
            this.ibV0ZoomBandera.DatoColor = System.Drawing.Color.Black;
            this.ibV0ZoomBandera.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0ZoomBandera.DatoY = 55;
            this.ibV0ZoomBandera.Idioma = -1;
            this.ibV0ZoomBandera.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0ZoomBandera.ImageBack0")));
            this.ibV0ZoomBandera.Location = new System.Drawing.Point(403, 5);
            this.ibV0ZoomBandera.MargenDatoUnit = 1;
            this.ibV0ZoomBandera.Name = "ibV0ZoomBandera";
            this.ibV0ZoomBandera.Size = new System.Drawing.Size(190, 116);
            this.ibV0ZoomBandera.TabIndex = 52;
            this.ibV0ZoomBandera.Title0Color = System.Drawing.Color.White;
            this.ibV0ZoomBandera.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ZoomBandera.Title0Num = 91;
            this.ibV0ZoomBandera.Title0Text = "";
            this.ibV0ZoomBandera.Title0Y = 5;
            this.ibV0ZoomBandera.Title1Color = System.Drawing.Color.White;
            this.ibV0ZoomBandera.Title1Enabled = true;
            this.ibV0ZoomBandera.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ZoomBandera.Title1Num = 92;
            this.ibV0ZoomBandera.Title1Text = "";
            this.ibV0ZoomBandera.Title1Y = 25;
            this.ibV0ZoomBandera.UnitColor = System.Drawing.Color.Black;
            this.ibV0ZoomBandera.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0ZoomBandera.UnitNum = -1;
            this.ibV0ZoomBandera.UnitText = "";
            this.ibV0ZoomBandera.UnitY = 72;
            this.ibV0ZoomBandera.Click += new EventHandler(this.ibV0ZoomBandera_Click);
            // 
            // ibExtendRect
            // 
            this.ibExtendRect.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibExtendRect.Dato = "";
            this.ibExtendRect.DatoColor = System.Drawing.Color.Black;
            this.ibExtendRect.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibExtendRect.DatoY = 55;
            this.ibExtendRect.Idioma = -1;
            this.ibExtendRect.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibExtendRect.ImageBack0")));
            this.ibExtendRect.Location = new System.Drawing.Point(600, 5);
            this.ibExtendRect.MargenDatoUnit = 1;
            this.ibExtendRect.Name = "ibExtendRect";
            this.ibExtendRect.Size = new System.Drawing.Size(190, 116);
            this.ibExtendRect.TabIndex = 53;
            this.ibExtendRect.Title0Color = System.Drawing.Color.White;
            this.ibExtendRect.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibExtendRect.Title0Num = 99;
            this.ibExtendRect.Title0Text = "";
            this.ibExtendRect.Title0Y = 5;
            this.ibExtendRect.Title1Color = System.Drawing.Color.White;
            this.ibExtendRect.Title1Enabled = true;
            this.ibExtendRect.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibExtendRect.Title1Num = 100;
            this.ibExtendRect.Title1Text = "";
            this.ibExtendRect.Title1Y = 25;
            this.ibExtendRect.UnitColor = System.Drawing.Color.Black;
            this.ibExtendRect.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibExtendRect.UnitNum = 109;
            this.ibExtendRect.UnitText = "";
            this.ibExtendRect.UnitY = 72;
            this.ibExtendRect.Click += new EventHandler(this.ibExtendRect_Click);
            // 
            // pV0Reventa_ButtonMas
            // 
            this.pV0Reventa_ButtonMas.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.pV0Reventa_ButtonMas.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("pV0Reventa_ButtonMas.ImageBack0")));
            this.pV0Reventa_ButtonMas.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("pV0Reventa_ButtonMas.ImageBack1")));
            this.pV0Reventa_ButtonMas.Location = new System.Drawing.Point(722, 379);
            this.pV0Reventa_ButtonMas.Name = "pV0Reventa_ButtonMas";
            this.pV0Reventa_ButtonMas.Size = new System.Drawing.Size(70, 70);
            this.pV0Reventa_ButtonMas.TabIndex = 141;
            this.pV0Reventa_ButtonMas.Click += new EventHandler(this.pV0Reventa_ButtonMas_Click);
            // 
            // teclaAtras
            // 
            this.teclaAtras.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaAtras.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaAtras.ImageBack0")));
            this.teclaAtras.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("teclaAtras.ImageBack1")));
            this.teclaAtras.Location = new System.Drawing.Point(5, 379);
            this.teclaAtras.Name = "teclaAtras";
            this.teclaAtras.Size = new System.Drawing.Size(70, 70);
            this.teclaAtras.TabIndex = 36;
            this.teclaAtras.Click += new EventHandler(this.teclaAtras_Click);
            // 
            // ibv2ProgramPortAnt
            // 
            this.ibv2ProgramPortAnt.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2ProgramPortAnt.Dato = "";
            this.ibv2ProgramPortAnt.DatoColor = System.Drawing.Color.Black;
            this.ibv2ProgramPortAnt.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv2ProgramPortAnt.DatoY = 55;
            this.ibv2ProgramPortAnt.Idioma = -1;
            this.ibv2ProgramPortAnt.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2ProgramPortAnt.ImageBack0")));
            this.ibv2ProgramPortAnt.Location = new System.Drawing.Point(8, 4);
            this.ibv2ProgramPortAnt.MargenDatoUnit = 2;
            this.ibv2ProgramPortAnt.Name = "ibv2ProgramPortAnt";
            this.ibv2ProgramPortAnt.Size = new System.Drawing.Size(190, 116);
            this.ibv2ProgramPortAnt.TabIndex = 136;
            this.ibv2ProgramPortAnt.Title0Color = System.Drawing.Color.White;
            this.ibv2ProgramPortAnt.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2ProgramPortAnt.Title0Num = 155;
            this.ibv2ProgramPortAnt.Title0Text = "";
            this.ibv2ProgramPortAnt.Title0Y = 5;
            this.ibv2ProgramPortAnt.Title1Color = System.Drawing.Color.White;
            this.ibv2ProgramPortAnt.Title1Enabled = true;
            this.ibv2ProgramPortAnt.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2ProgramPortAnt.Title1Num = 48;
            this.ibv2ProgramPortAnt.Title1Text = "";
            this.ibv2ProgramPortAnt.Title1Y = 25;
            this.ibv2ProgramPortAnt.UnitColor = System.Drawing.Color.Black;
            this.ibv2ProgramPortAnt.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv2ProgramPortAnt.UnitNum = -1;
            this.ibv2ProgramPortAnt.UnitText = "";
            this.ibv2ProgramPortAnt.UnitY = 72;
            this.ibv2ProgramPortAnt.Click += new EventHandler(this.ibv2ProgramPortAnt_Click);
            // 
            // ibv1ConfigSectionsPort
            // 
            this.ibv1ConfigSectionsPort.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1ConfigSectionsPort.Dato = "";
            this.ibv1ConfigSectionsPort.DatoColor = System.Drawing.Color.Black;
            this.ibv1ConfigSectionsPort.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1ConfigSectionsPort.DatoY = 55;
            this.ibv1ConfigSectionsPort.Idioma = -1;
            this.ibv1ConfigSectionsPort.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1ConfigSectionsPort.ImageBack0")));
            this.ibv1ConfigSectionsPort.Location = new System.Drawing.Point(205, 4);
            this.ibv1ConfigSectionsPort.MargenDatoUnit = 2;
            this.ibv1ConfigSectionsPort.Name = "ibv1ConfigSectionsPort";
            this.ibv1ConfigSectionsPort.Size = new System.Drawing.Size(190, 116);
            this.ibv1ConfigSectionsPort.TabIndex = 137;
            this.ibv1ConfigSectionsPort.Title0Color = System.Drawing.Color.White;
            this.ibv1ConfigSectionsPort.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ConfigSectionsPort.Title0Num = 155;
            this.ibv1ConfigSectionsPort.Title0Text = "";
            this.ibv1ConfigSectionsPort.Title0Y = 5;
            this.ibv1ConfigSectionsPort.Title1Color = System.Drawing.Color.White;
            this.ibv1ConfigSectionsPort.Title1Enabled = true;
            this.ibv1ConfigSectionsPort.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ConfigSectionsPort.Title1Num = 204;
            this.ibv1ConfigSectionsPort.Title1Text = "";
            this.ibv1ConfigSectionsPort.Title1Y = 25;
            this.ibv1ConfigSectionsPort.UnitColor = System.Drawing.Color.Black;
            this.ibv1ConfigSectionsPort.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1ConfigSectionsPort.UnitNum = -1;
            this.ibv1ConfigSectionsPort.UnitText = "";
            this.ibv1ConfigSectionsPort.UnitY = 72;
            this.ibv1ConfigSectionsPort.Click += new EventHandler(this.ibv1ConfigSectionsPort_Click);
            // 
            // ibV0FilterSpeedZero
            // 
            this.ibV0FilterSpeedZero.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0FilterSpeedZero.Dato = "";
            this.ibV0FilterSpeedZero.DatoColor = System.Drawing.Color.Black;
            this.ibV0FilterSpeedZero.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0FilterSpeedZero.DatoY = 55;
            this.ibV0FilterSpeedZero.Idioma = -1;
            this.ibV0FilterSpeedZero.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0Zoom.ImageBack0")));
            this.ibV0FilterSpeedZero.Location = new System.Drawing.Point(9, 5);
            this.ibV0FilterSpeedZero.MargenDatoUnit = 10;
            this.ibV0FilterSpeedZero.Name = "ibV0Zoom";
            this.ibV0FilterSpeedZero.Size = new System.Drawing.Size(190, 116);
            this.ibV0FilterSpeedZero.TabIndex = 138;
            this.ibV0FilterSpeedZero.Title0Color = System.Drawing.Color.White;
            this.ibV0FilterSpeedZero.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0FilterSpeedZero.Title0Num = -1;
            this.ibV0FilterSpeedZero.Title0Text = "";
            this.ibV0FilterSpeedZero.Title0Y = 5;
            this.ibV0FilterSpeedZero.Title1Color = System.Drawing.Color.White;
            this.ibV0FilterSpeedZero.Title1Enabled = true;
            this.ibV0FilterSpeedZero.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0FilterSpeedZero.Title1Num = 202;
            this.ibV0FilterSpeedZero.Title1Text = "";
            this.ibV0FilterSpeedZero.Title1Y = 25;
            this.ibV0FilterSpeedZero.UnitColor = System.Drawing.Color.Black;
            this.ibV0FilterSpeedZero.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0FilterSpeedZero.UnitNum = -1;
            this.ibV0FilterSpeedZero.UnitText = "";
            this.ibV0FilterSpeedZero.UnitY = -1;
            this.ibV0FilterSpeedZero.Click += new EventHandler(this.ibV0FilterSpeedZero_Click);
            // 
            // ibV0SectionsMode
            // 
            this.ibV0SectionsMode.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0SectionsMode.Dato = "incho";
            this.ibV0SectionsMode.DatoColor = System.Drawing.Color.Black;
            this.ibV0SectionsMode.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibV0SectionsMode.DatoY = 65;
            this.ibV0SectionsMode.Idioma = -1;
            this.ibV0SectionsMode.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0AnchoPali.ImageBack0")));
            this.ibV0SectionsMode.Location = new System.Drawing.Point(8, 127);
            this.ibV0SectionsMode.MargenDatoUnit = 1;
            this.ibV0SectionsMode.Name = "ibV0AnchoPali";
            this.ibV0SectionsMode.Size = new System.Drawing.Size(190, 116);
            this.ibV0SectionsMode.TabIndex = 139;
            this.ibV0SectionsMode.Title0Color = System.Drawing.Color.White;
            this.ibV0SectionsMode.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0SectionsMode.Title0Num = 220;
            this.ibV0SectionsMode.Title0Text = "Ancho";
            this.ibV0SectionsMode.Title0Y = 5;
            this.ibV0SectionsMode.Title1Color = System.Drawing.Color.White;
            this.ibV0SectionsMode.Title1Enabled = true;
            this.ibV0SectionsMode.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0SectionsMode.Title1Num = 70;
            this.ibV0SectionsMode.Title1Text = "";
            this.ibV0SectionsMode.Title1Y = 25;
            this.ibV0SectionsMode.UnitColor = System.Drawing.Color.Black;
            this.ibV0SectionsMode.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0SectionsMode.UnitNum = -1;
            this.ibV0SectionsMode.UnitText = "";
            this.ibV0SectionsMode.UnitY = 72;
            this.ibV0SectionsMode.MouseDown += new MouseEventHandler(this.ibV0SectionsMode_MouseDown);
            // 
            // ibV0ValvuleMode
            // 
            this.ibV0ValvuleMode.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0ValvuleMode.Dato = "incho";
            this.ibV0ValvuleMode.DatoColor = System.Drawing.Color.Black;
            this.ibV0ValvuleMode.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibV0ValvuleMode.DatoY = 65;
            this.ibV0ValvuleMode.Idioma = -1;
            this.ibV0ValvuleMode.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0LineLiberyCut.ImageBack0")));
            this.ibV0ValvuleMode.Location = new System.Drawing.Point(205, 127);
            this.ibV0ValvuleMode.MargenDatoUnit = 1;
            this.ibV0ValvuleMode.Name = "ibV0LineLiberyCut";
            this.ibV0ValvuleMode.Size = new System.Drawing.Size(190, 116);
            this.ibV0ValvuleMode.TabIndex = 140;
            this.ibV0ValvuleMode.Title0Color = System.Drawing.Color.White;
            this.ibV0ValvuleMode.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ValvuleMode.Title0Num = 220;
            this.ibV0ValvuleMode.Title0Text = "Ancho";
            this.ibV0ValvuleMode.Title0Y = 5;
            this.ibV0ValvuleMode.Title1Color = System.Drawing.Color.White;
            this.ibV0ValvuleMode.Title1Enabled = true;
            this.ibV0ValvuleMode.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0ValvuleMode.Title1Num = 351;
            this.ibV0ValvuleMode.Title1Text = "";
            this.ibV0ValvuleMode.Title1Y = 25;
            this.ibV0ValvuleMode.UnitColor = System.Drawing.Color.Black;
            this.ibV0ValvuleMode.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0ValvuleMode.UnitNum = -1;
            this.ibV0ValvuleMode.UnitText = "";
            this.ibV0ValvuleMode.UnitY = 72;
            this.ibV0ValvuleMode.MouseDown += new MouseEventHandler(this.ibV0ValvuleMode_MouseDown);
            // 
            // ibV0CorteGeneral
            // 
            this.ibV0CorteGeneral.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0CorteGeneral.Dato = "incho";
            this.ibV0CorteGeneral.DatoColor = System.Drawing.Color.Black;
            this.ibV0CorteGeneral.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibV0CorteGeneral.DatoY = 65;
            this.ibV0CorteGeneral.Idioma = -1;
            this.ibV0CorteGeneral.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0CorteGeneral.ImageBack0")));
            this.ibV0CorteGeneral.Location = new System.Drawing.Point(599, 127);
            this.ibV0CorteGeneral.MargenDatoUnit = 1;
            this.ibV0CorteGeneral.Name = "ibV0CorteGeneral";
            this.ibV0CorteGeneral.Size = new System.Drawing.Size(190, 116);
            this.ibV0CorteGeneral.TabIndex = 141;
            this.ibV0CorteGeneral.Title0Color = System.Drawing.Color.White;
            this.ibV0CorteGeneral.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0CorteGeneral.Title0Num = 220;
            this.ibV0CorteGeneral.Title0Text = "Ancho";
            this.ibV0CorteGeneral.Title0Y = 5;
            this.ibV0CorteGeneral.Title1Color = System.Drawing.Color.White;
            this.ibV0CorteGeneral.Title1Enabled = true;
            this.ibV0CorteGeneral.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0CorteGeneral.Title1Num = 352;
            this.ibV0CorteGeneral.Title1Text = "";
            this.ibV0CorteGeneral.Title1Y = 25;
            this.ibV0CorteGeneral.UnitColor = System.Drawing.Color.Black;
            this.ibV0CorteGeneral.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0CorteGeneral.UnitNum = -1;
            this.ibV0CorteGeneral.UnitText = "";
            this.ibV0CorteGeneral.UnitY = 72;
            this.ibV0CorteGeneral.MouseDown += new MouseEventHandler(this.ibV0CorteGeneral_MouseDown);
            // 
            // ibV0Caudal
            // 
            this.ibV0Caudal.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0Caudal.Dato = "incho";
            this.ibV0Caudal.DatoColor = System.Drawing.Color.Black;
            this.ibV0Caudal.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibV0Caudal.DatoY = 65;
            this.ibV0Caudal.Idioma = -1;
            this.ibV0Caudal.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0Caudal.ImageBack0")));
            this.ibV0Caudal.Location = new System.Drawing.Point(402, 127);
            this.ibV0Caudal.MargenDatoUnit = 1;
            this.ibV0Caudal.Name = "ibV0Caudal";
            this.ibV0Caudal.Size = new System.Drawing.Size(190, 116);
            this.ibV0Caudal.TabIndex = 142;
            this.ibV0Caudal.Title0Color = System.Drawing.Color.White;
            this.ibV0Caudal.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Caudal.Title0Num = 220;
            this.ibV0Caudal.Title0Text = "Ancho";
            this.ibV0Caudal.Title0Y = 5;
            this.ibV0Caudal.Title1Color = System.Drawing.Color.White;
            this.ibV0Caudal.Title1Enabled = true;
            this.ibV0Caudal.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0Caudal.Title1Num = 346;
            this.ibV0Caudal.Title1Text = "";
            this.ibV0Caudal.Title1Y = 25;
            this.ibV0Caudal.UnitColor = System.Drawing.Color.Black;
            this.ibV0Caudal.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0Caudal.UnitNum = -1;
            this.ibV0Caudal.UnitText = "";
            this.ibV0Caudal.UnitY = 72;
            this.ibV0Caudal.MouseDown += new MouseEventHandler(this.ibV0Caudal_MouseDown);
            // 
            // ibV0BarssLight
            // 
            this.ibV0BarssLight.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibV0BarssLight.Dato = "SecMode OFF";
            this.ibV0BarssLight.DatoColor = System.Drawing.Color.Black;
            this.ibV0BarssLight.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibV0BarssLight.DatoY = 55;
            this.ibV0BarssLight.Idioma = -1;
            this.ibV0BarssLight.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibV0BarssLight.ImageBack0")));
            this.ibV0BarssLight.Location = new System.Drawing.Point(403, 5);
            this.ibV0BarssLight.MargenDatoUnit = 10;
            this.ibV0BarssLight.Name = "ibV0BarssLight";
            this.ibV0BarssLight.Size = new System.Drawing.Size(190, 116);
            this.ibV0BarssLight.TabIndex = 143;
            this.ibV0BarssLight.Title0Color = System.Drawing.Color.White;
            this.ibV0BarssLight.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0BarssLight.Title0Num = 379;
            this.ibV0BarssLight.Title0Text = "";
            this.ibV0BarssLight.Title0Y = 5;
            this.ibV0BarssLight.Title1Color = System.Drawing.Color.White;
            this.ibV0BarssLight.Title1Enabled = true;
            this.ibV0BarssLight.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibV0BarssLight.Title1Num = 380;
            this.ibV0BarssLight.Title1Text = "";
            this.ibV0BarssLight.Title1Y = 25;
            this.ibV0BarssLight.UnitColor = System.Drawing.Color.Black;
            this.ibV0BarssLight.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibV0BarssLight.UnitNum = -1;
            this.ibV0BarssLight.UnitText = "";
            this.ibV0BarssLight.UnitY = -1;
            this.ibV0BarssLight.MouseDown += new MouseEventHandler(this.ibV0BarssLight_MouseDown);
            // 
            // pV1Paramet
            // 
            this.pV1Paramet.BackColor = System.Drawing.Color.Navy;
            this.pV1Paramet.Controls.Add(this.ibv1ResolutionFlowMtReport);
            this.pV1Paramet.Controls.Add(this.ibV0Caudal);
            this.pV1Paramet.Controls.Add(this.ibV0CorteGeneral);
            this.pV1Paramet.Controls.Add(this.ibV0ValvuleMode);
            this.pV1Paramet.Controls.Add(this.ibv1SwicheraPort);
            this.pV1Paramet.Controls.Add(this.ibv2MFRModulePort);
            this.pV1Paramet.Controls.Add(this.ibv1ConfigSectionsPort);
            this.pV1Paramet.Controls.Add(this.ibv2ProgramPortAnt);
            this.pV1Paramet.Controls.Add(this.ibv1ModuleSwichera);
            this.pV1Paramet.Controls.Add(this.ibv2MFRConfig);
            this.pV1Paramet.Controls.Add(this.ibV0SectionsMode);
            this.pV1Paramet.Location = new System.Drawing.Point(0, 0);
            this.pV1Paramet.Name = "pV1Paramet";
            this.pV1Paramet.Size = new System.Drawing.Size(800, 370);
            // 
            // ibv1ResolutionFlowMtReport
            // 
            this.ibv1ResolutionFlowMtReport.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1ResolutionFlowMtReport.Dato = "GNSS";
            this.ibv1ResolutionFlowMtReport.DatoColor = System.Drawing.Color.Black;
            this.ibv1ResolutionFlowMtReport.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1ResolutionFlowMtReport.DatoY = 55;
            this.ibv1ResolutionFlowMtReport.Idioma = -1;
            this.ibv1ResolutionFlowMtReport.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1ResolutionFlowMtReport.ImageBack0")));
            this.ibv1ResolutionFlowMtReport.Location = new System.Drawing.Point(205, 249);
            this.ibv1ResolutionFlowMtReport.MargenDatoUnit = 2;
            this.ibv1ResolutionFlowMtReport.Name = "ibv1ResolutionFlowMtReport";
            this.ibv1ResolutionFlowMtReport.Size = new System.Drawing.Size(190, 116);
            this.ibv1ResolutionFlowMtReport.TabIndex = 143;
            this.ibv1ResolutionFlowMtReport.Title0Color = System.Drawing.Color.White;
            this.ibv1ResolutionFlowMtReport.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ResolutionFlowMtReport.Title0Num = 346;
            this.ibv1ResolutionFlowMtReport.Title0Text = "";
            this.ibv1ResolutionFlowMtReport.Title0Y = 5;
            this.ibv1ResolutionFlowMtReport.Title1Color = System.Drawing.Color.White;
            this.ibv1ResolutionFlowMtReport.Title1Enabled = true;
            this.ibv1ResolutionFlowMtReport.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ResolutionFlowMtReport.Title1Num = 245;
            this.ibv1ResolutionFlowMtReport.Title1Text = "";
            this.ibv1ResolutionFlowMtReport.Title1Y = 25;
            this.ibv1ResolutionFlowMtReport.UnitColor = System.Drawing.Color.Black;
            this.ibv1ResolutionFlowMtReport.UnitFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibv1ResolutionFlowMtReport.UnitNum = -1;
            this.ibv1ResolutionFlowMtReport.UnitText = "";
            this.ibv1ResolutionFlowMtReport.UnitY = 80;
            this.ibv1ResolutionFlowMtReport.Click += new EventHandler(this.ibv1ResolutionFlowMtReport_Click);
            // 
            // ibv1SwicheraPort
            // 
            this.ibv1SwicheraPort.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1SwicheraPort.Dato = "";
            this.ibv1SwicheraPort.DatoColor = System.Drawing.Color.Black;
            this.ibv1SwicheraPort.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1SwicheraPort.DatoY = 55;
            this.ibv1SwicheraPort.Idioma = -1;
            this.ibv1SwicheraPort.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1SwicheraPort.ImageBack0")));
            this.ibv1SwicheraPort.Location = new System.Drawing.Point(598, 5);
            this.ibv1SwicheraPort.MargenDatoUnit = 2;
            this.ibv1SwicheraPort.Name = "ibv1SwicheraPort";
            this.ibv1SwicheraPort.Size = new System.Drawing.Size(190, 116);
            this.ibv1SwicheraPort.TabIndex = 137;
            this.ibv1SwicheraPort.Title0Color = System.Drawing.Color.White;
            this.ibv1SwicheraPort.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1SwicheraPort.Title0Num = 155;
            this.ibv1SwicheraPort.Title0Text = "";
            this.ibv1SwicheraPort.Title0Y = 5;
            this.ibv1SwicheraPort.Title1Color = System.Drawing.Color.White;
            this.ibv1SwicheraPort.Title1Enabled = true;
            this.ibv1SwicheraPort.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1SwicheraPort.Title1Num = 408;
            this.ibv1SwicheraPort.Title1Text = "";
            this.ibv1SwicheraPort.Title1Y = 25;
            this.ibv1SwicheraPort.UnitColor = System.Drawing.Color.Black;
            this.ibv1SwicheraPort.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1SwicheraPort.UnitNum = -1;
            this.ibv1SwicheraPort.UnitText = "";
            this.ibv1SwicheraPort.UnitY = 72;
            this.ibv1SwicheraPort.MouseDown += new MouseEventHandler(this.ibv1SwicheraPort_MouseDown);
            // 
            // ibv2MFRModulePort
            // 
            this.ibv2MFRModulePort.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2MFRModulePort.Dato = "";
            this.ibv2MFRModulePort.DatoColor = System.Drawing.Color.Black;
            this.ibv2MFRModulePort.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRModulePort.DatoY = 55;
            this.ibv2MFRModulePort.Idioma = -1;
            this.ibv2MFRModulePort.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2ConfigModulePort.ImageBack0")));
            this.ibv2MFRModulePort.Location = new System.Drawing.Point(402, 5);
            this.ibv2MFRModulePort.MargenDatoUnit = 2;
            this.ibv2MFRModulePort.Name = "ibv2ConfigModulePort";
            this.ibv2MFRModulePort.Size = new System.Drawing.Size(190, 116);
            this.ibv2MFRModulePort.TabIndex = 137;
            this.ibv2MFRModulePort.Title0Color = System.Drawing.Color.White;
            this.ibv2MFRModulePort.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRModulePort.Title0Num = 155;
            this.ibv2MFRModulePort.Title0Text = "";
            this.ibv2MFRModulePort.Title0Y = 5;
            this.ibv2MFRModulePort.Title1Color = System.Drawing.Color.White;
            this.ibv2MFRModulePort.Title1Enabled = true;
            this.ibv2MFRModulePort.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRModulePort.Title1Num = 405;
            this.ibv2MFRModulePort.Title1Text = "";
            this.ibv2MFRModulePort.Title1Y = 25;
            this.ibv2MFRModulePort.UnitColor = System.Drawing.Color.Black;
            this.ibv2MFRModulePort.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRModulePort.UnitNum = -1;
            this.ibv2MFRModulePort.UnitText = "";
            this.ibv2MFRModulePort.UnitY = 72;
            this.ibv2MFRModulePort.MouseDown += new MouseEventHandler(this.ibv2MFRModulePort_MouseDown);
            // 
            // ibv1ModuleSwichera
            // 
            this.ibv1ModuleSwichera.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1ModuleSwichera.Dato = "incho";
            this.ibv1ModuleSwichera.DatoColor = System.Drawing.Color.Black;
            this.ibv1ModuleSwichera.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibv1ModuleSwichera.DatoY = 65;
            this.ibv1ModuleSwichera.Idioma = -1;
            this.ibv1ModuleSwichera.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1ModuleSwichera.ImageBack0")));
            this.ibv1ModuleSwichera.Location = new System.Drawing.Point(402, 249);
            this.ibv1ModuleSwichera.MargenDatoUnit = 1;
            this.ibv1ModuleSwichera.Name = "ibv1ModuleSwichera";
            this.ibv1ModuleSwichera.Size = new System.Drawing.Size(190, 116);
            this.ibv1ModuleSwichera.TabIndex = 139;
            this.ibv1ModuleSwichera.Title0Color = System.Drawing.Color.White;
            this.ibv1ModuleSwichera.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ModuleSwichera.Title0Num = 220;
            this.ibv1ModuleSwichera.Title0Text = "Ancho";
            this.ibv1ModuleSwichera.Title0Y = 5;
            this.ibv1ModuleSwichera.Title1Color = System.Drawing.Color.White;
            this.ibv1ModuleSwichera.Title1Enabled = true;
            this.ibv1ModuleSwichera.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1ModuleSwichera.Title1Num = -1;
            this.ibv1ModuleSwichera.Title1Text = "";
            this.ibv1ModuleSwichera.Title1Y = 25;
            this.ibv1ModuleSwichera.UnitColor = System.Drawing.Color.Black;
            this.ibv1ModuleSwichera.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1ModuleSwichera.UnitNum = -1;
            this.ibv1ModuleSwichera.UnitText = "";
            this.ibv1ModuleSwichera.UnitY = 72;
            this.ibv1ModuleSwichera.MouseDown += new MouseEventHandler(this.ibv1ModuleSwichera_MouseDown);
            // 
            // ibv2MFRConfig
            // 
            this.ibv2MFRConfig.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2MFRConfig.Dato = "incho";
            this.ibv2MFRConfig.DatoColor = System.Drawing.Color.Black;
            this.ibv2MFRConfig.DatoFont = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRConfig.DatoY = 65;
            this.ibv2MFRConfig.Idioma = -1;
            this.ibv2MFRConfig.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2MFRConfig.ImageBack0")));
            this.ibv2MFRConfig.Location = new System.Drawing.Point(8, 249);
            this.ibv2MFRConfig.MargenDatoUnit = 1;
            this.ibv2MFRConfig.Name = "ibv2MFRConfig";
            this.ibv2MFRConfig.Size = new System.Drawing.Size(190, 116);
            this.ibv2MFRConfig.TabIndex = 139;
            this.ibv2MFRConfig.Title0Color = System.Drawing.Color.White;
            this.ibv2MFRConfig.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRConfig.Title0Num = 220;
            this.ibv2MFRConfig.Title0Text = "Ancho";
            this.ibv2MFRConfig.Title0Y = 5;
            this.ibv2MFRConfig.Title1Color = System.Drawing.Color.White;
            this.ibv2MFRConfig.Title1Enabled = true;
            this.ibv2MFRConfig.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRConfig.Title1Num = -1;
            this.ibv2MFRConfig.Title1Text = "";
            this.ibv2MFRConfig.Title1Y = 25;
            this.ibv2MFRConfig.UnitColor = System.Drawing.Color.Black;
            this.ibv2MFRConfig.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv2MFRConfig.UnitNum = -1;
            this.ibv2MFRConfig.UnitText = "";
            this.ibv2MFRConfig.UnitY = 72;
            this.ibv2MFRConfig.MouseDown += new MouseEventHandler(this.ibv2MFRConfig_MouseDown);
            // 
            // ibv1TankCapacity
            // 
            this.ibv1TankCapacity.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1TankCapacity.Dato = "ntes led";
            this.ibv1TankCapacity.DatoColor = System.Drawing.Color.Black;
            this.ibv1TankCapacity.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1TankCapacity.DatoY = 55;
            this.ibv1TankCapacity.Idioma = -1;
            this.ibv1TankCapacity.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1TankCapacity.ImageBack0")));
            this.ibv1TankCapacity.Location = new System.Drawing.Point(206, 5);
            this.ibv1TankCapacity.MargenDatoUnit = 5;
            this.ibv1TankCapacity.Name = "ibv1TankCapacity";
            this.ibv1TankCapacity.Size = new System.Drawing.Size(190, 116);
            this.ibv1TankCapacity.TabIndex = 144;
            this.ibv1TankCapacity.Title0Color = System.Drawing.Color.White;
            this.ibv1TankCapacity.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1TankCapacity.Title0Num = 694;
            this.ibv1TankCapacity.Title0Text = "Ancho";
            this.ibv1TankCapacity.Title0Y = 5;
            this.ibv1TankCapacity.Title1Color = System.Drawing.Color.White;
            this.ibv1TankCapacity.Title1Enabled = true;
            this.ibv1TankCapacity.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1TankCapacity.Title1Num = -1;
            this.ibv1TankCapacity.Title1Text = "";
            this.ibv1TankCapacity.Title1Y = 25;
            this.ibv1TankCapacity.UnitColor = System.Drawing.Color.Black;
            this.ibv1TankCapacity.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1TankCapacity.UnitNum = -1;
            this.ibv1TankCapacity.UnitText = "";
            this.ibv1TankCapacity.UnitY = 72;
            this.ibv1TankCapacity.MouseDown += new MouseEventHandler(this.ibv1TankCapacity_MouseDown);
            // 
            // pV2Paramet
            // 
            this.pV2Paramet.BackColor = System.Drawing.Color.Navy;
            this.pV2Paramet.Controls.Add(this.ibv1MasterOffWithSpeedZero);
            this.pV2Paramet.Controls.Add(this.ibv2VersionModule);
            this.pV2Paramet.Controls.Add(this.ibV0BarssLight);
            this.pV2Paramet.Controls.Add(this.ibv1TankCapacity);
            this.pV2Paramet.Controls.Add(this.ibv1SectionOffWithPlayModeManual);
            this.pV2Paramet.Controls.Add(this.ibV0FilterSpeedZero);
            this.pV2Paramet.Location = new System.Drawing.Point(0, 0);
            this.pV2Paramet.Name = "pV2Paramet";
            this.pV2Paramet.Size = new System.Drawing.Size(800, 370);
            // 
            // ibv1MasterOffWithSpeedZero
            // 
            this.ibv1MasterOffWithSpeedZero.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1MasterOffWithSpeedZero.Dato = "";
            this.ibv1MasterOffWithSpeedZero.DatoColor = System.Drawing.Color.Black;
            this.ibv1MasterOffWithSpeedZero.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1MasterOffWithSpeedZero.DatoY = 55;
            this.ibv1MasterOffWithSpeedZero.Idioma = -1;
            this.ibv1MasterOffWithSpeedZero.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1SectionsON_OFF_Selections.ImageBack0")));
            this.ibv1MasterOffWithSpeedZero.Location = new System.Drawing.Point(207, 127);
            this.ibv1MasterOffWithSpeedZero.MargenDatoUnit = 10;
            this.ibv1MasterOffWithSpeedZero.Name = "ibv1SectionsON_OFF_Selections";
            this.ibv1MasterOffWithSpeedZero.Size = new System.Drawing.Size(190, 116);
            this.ibv1MasterOffWithSpeedZero.TabIndex = 150;
            this.ibv1MasterOffWithSpeedZero.Title0Color = System.Drawing.Color.White;
            this.ibv1MasterOffWithSpeedZero.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1MasterOffWithSpeedZero.Title0Num = 352;
            this.ibv1MasterOffWithSpeedZero.Title0Text = "";
            this.ibv1MasterOffWithSpeedZero.Title0Y = 5;
            this.ibv1MasterOffWithSpeedZero.Title1Color = System.Drawing.Color.White;
            this.ibv1MasterOffWithSpeedZero.Title1Enabled = true;
            this.ibv1MasterOffWithSpeedZero.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1MasterOffWithSpeedZero.Title1Num = 549;
            this.ibv1MasterOffWithSpeedZero.Title1Text = "";
            this.ibv1MasterOffWithSpeedZero.Title1Y = 25;
            this.ibv1MasterOffWithSpeedZero.UnitColor = System.Drawing.Color.Black;
            this.ibv1MasterOffWithSpeedZero.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1MasterOffWithSpeedZero.UnitNum = -1;
            this.ibv1MasterOffWithSpeedZero.UnitText = "";
            this.ibv1MasterOffWithSpeedZero.UnitY = -1;
            this.ibv1MasterOffWithSpeedZero.Click += new EventHandler(this.ibv1MasterOffWithSpeedZero_Click);
            // 
            // ibv2VersionModule
            // 
            this.ibv2VersionModule.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv2VersionModule.Dato = "";
            this.ibv2VersionModule.DatoColor = System.Drawing.Color.Black;
            this.ibv2VersionModule.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv2VersionModule.DatoY = 55;
            this.ibv2VersionModule.Idioma = -1;
            this.ibv2VersionModule.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv2VersionModule.ImageBack0")));
            this.ibv2VersionModule.Location = new System.Drawing.Point(10, 127);
            this.ibv2VersionModule.MargenDatoUnit = 1;
            this.ibv2VersionModule.Name = "ibv2VersionModule";
            this.ibv2VersionModule.Size = new System.Drawing.Size(190, 116);
            this.ibv2VersionModule.TabIndex = 146;
            this.ibv2VersionModule.Title0Color = System.Drawing.Color.White;
            this.ibv2VersionModule.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2VersionModule.Title0Num = 491;
            this.ibv2VersionModule.Title0Text = "";
            this.ibv2VersionModule.Title0Y = 5;
            this.ibv2VersionModule.Title1Color = System.Drawing.Color.White;
            this.ibv2VersionModule.Title1Enabled = true;
            this.ibv2VersionModule.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2VersionModule.Title1Num = 289;
            this.ibv2VersionModule.Title1Text = "";
            this.ibv2VersionModule.Title1Y = 25;
            this.ibv2VersionModule.UnitColor = System.Drawing.Color.Black;
            this.ibv2VersionModule.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv2VersionModule.UnitNum = -1;
            this.ibv2VersionModule.UnitText = "";
            this.ibv2VersionModule.UnitY = 72;
            this.ibv2VersionModule.MouseDown += new MouseEventHandler(this.ibv2VersionModule_MouseDown);
            // 
            // ibv1SectionOffWithPlayModeManual
            // 
            this.ibv1SectionOffWithPlayModeManual.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ibv1SectionOffWithPlayModeManual.Dato = "";
            this.ibv1SectionOffWithPlayModeManual.DatoColor = System.Drawing.Color.Black;
            this.ibv1SectionOffWithPlayModeManual.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.ibv1SectionOffWithPlayModeManual.DatoY = 55;
            this.ibv1SectionOffWithPlayModeManual.Idioma = -1;
            this.ibv1SectionOffWithPlayModeManual.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ibv1Stop_Master_OffSectWithSpeedZero.ImageBack0")));
            this.ibv1SectionOffWithPlayModeManual.Location = new System.Drawing.Point(599, 5);
            this.ibv1SectionOffWithPlayModeManual.MargenDatoUnit = 10;
            this.ibv1SectionOffWithPlayModeManual.Name = "ibv1Stop_Master_OffSectWithSpeedZero";
            this.ibv1SectionOffWithPlayModeManual.Size = new System.Drawing.Size(190, 116);
            this.ibv1SectionOffWithPlayModeManual.TabIndex = 138;
            this.ibv1SectionOffWithPlayModeManual.Title0Color = System.Drawing.Color.White;
            this.ibv1SectionOffWithPlayModeManual.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1SectionOffWithPlayModeManual.Title0Num = 695;
            this.ibv1SectionOffWithPlayModeManual.Title0Text = "";
            this.ibv1SectionOffWithPlayModeManual.Title0Y = 5;
            this.ibv1SectionOffWithPlayModeManual.Title1Color = System.Drawing.Color.White;
            this.ibv1SectionOffWithPlayModeManual.Title1Enabled = true;
            this.ibv1SectionOffWithPlayModeManual.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ibv1SectionOffWithPlayModeManual.Title1Num = 696;
            this.ibv1SectionOffWithPlayModeManual.Title1Text = "";
            this.ibv1SectionOffWithPlayModeManual.Title1Y = 25;
            this.ibv1SectionOffWithPlayModeManual.UnitColor = System.Drawing.Color.Black;
            this.ibv1SectionOffWithPlayModeManual.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.ibv1SectionOffWithPlayModeManual.UnitNum = -1;
            this.ibv1SectionOffWithPlayModeManual.UnitText = "";
            this.ibv1SectionOffWithPlayModeManual.UnitY = -1;
            this.ibv1SectionOffWithPlayModeManual.MouseDown += new MouseEventHandler(this.ibv1SectionOffWithPlayModeManual_MouseDown);
            // 
            // Reventa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(798, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pV0Reventa_ButtonMas);
            this.Controls.Add(this.teclaAtras);
            this.Controls.Add(this.pV1Paramet);
            this.Controls.Add(this.pV2Paramet);
            this.Controls.Add(this.pV0Reventa);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Reventa";
            this.Text = "Configuración";
            this.Paint += new PaintEventHandler(this.Reventa_Paint);
            this.pV0Reventa.ResumeLayout(false);
            this.pV1Paramet.ResumeLayout(false);
            this.pV2Paramet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Funciones Auxiliares
        /// <summary>
        /// Fills every tile from the current settings. If a stored mode needs a license this unit
        /// does not have, the mode falls back to True_GNSS and is written back to the registry. A
        /// mode value that no case matches leaves the tile's text unchanged.
        /// </summary>
        private void SchangeParameters()
        {
            // Set by any license fallback below, so BIC is saved at most once per refresh.
            bool saveBIC = false;

            // Numeric settings are shown with ToString, which uses the current culture, the same
            // culture the edit handlers parse with.
            ibV0Numcm.Dato = BackInfoSect.CmPerLed.ToString();
            ibV0ZoomBandera.Dato = BackInfoSect.ZoomBandera.ToString();
            // Shown as an integer because ExtendRectaAB is parsed with Convert.ToInt32 when
            // edited.
            ibExtendRect.Dato = BackInfoSect.ExtendRectaAB.ToString();
            // Math.Round rounds halves to even, so a stored 12.5 ms shows as 12 and 13.5 ms shows
            // as 14.
            ibv1AnticipeOns.Dato = (Math.Round(BackInfoSect.SectAnticipoOnTimerMs)).ToString();
            // Same half-to-even rounding as the anticipation-on value above; the stored float
            // keeps its fraction.
            ibv1AnticipeOffs.Dato = (Math.Round(BackInfoSect.SectAnticipoOffTimerMs)).ToString();
            // A yes/no label rather than a number; the same mapping is used by its click handler.
            if (BackInfoSect.FilterSpeedZeroEnable)
                ibV0FilterSpeedZero.Dato = strSi;
            else
                ibV0FilterSpeedZero.Dato = strNo;

            #region Modo del Trabajo

            // Example: stored Regulador with LicenseMapSections false takes the else branch, sets
            // BIC to True_GNSS, shows StrMap and marks BIC for saving. With the license it shows
            // "Reg Caudal".
            switch (BIC.SectionsModeWork1)
            {
                // True_GNSS and Full_OFF need no license and are always shown as they are.
                case SectionsModeWork.True_GNSS:
                    ibV0SectionsMode.Dato = StrMap;
                    break;
                case SectionsModeWork.Full_OFF:
                    ibV0SectionsMode.Dato = "SecMode OFF";
                    break;
                // The section modes beyond True_GNSS and Full_OFF are shown only when
                // LicenseMapSections is true.
                case SectionsModeWork.Regulador:
                    if (LicenseMapSections)
                        ibV0SectionsMode.Dato = "Reg Caudal";
                    else
                    {
                        // Changes only the in-memory BIC here; the write to the registry happens
                        // once, after all switches.
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                // AutoSimple is also reachable from the tile's own cycle, after Regulador.
                case SectionsModeWork.AutoSimple:
                    if (LicenseMapSections)
                        ibV0SectionsMode.Dato = "SecMode TirarDervie2ModModulo3";
                    else
                    {
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                // ManualSimple and ManualFull can be shown here, but the tile's cycle never
                // produces them; one press moves either to True_GNSS.
                case SectionsModeWork.ManualSimple:
                    if (LicenseMapSections)
                        ibV0SectionsMode.Dato = "SecMode TirarDervie4ModModulo5";
                    else
                    {
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                case SectionsModeWork.ManualFull:
                    if (LicenseMapSections)
                        ibV0SectionsMode.Dato = "SecMode TirarDervie5ModModulo4";
                    else
                    {
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
            }
            // Each non-GNSS valve mode with LicenseMapFlow false falls back like the section
            // modes. Example: stored CaudalSeg without the license becomes True_GNSS and is saved.
            switch (BIC.ValvuleRegModeWork1)
            {
                case ValvuleRegModeWork.True_GNSS:
                    ibV0ValvuleMode.Dato = StrMap;
                    break;
                // Every valve mode except True_GNSS requires LicenseMapFlow.
                case ValvuleRegModeWork.CaudalMap:
                    if (LicenseMapFlow)
                        ibV0ValvuleMode.Dato = "Reg Caudal";
                    else
                    {
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                        ibV0ValvuleMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                case ValvuleRegModeWork.LockManual:
                    if (LicenseMapFlow)
                        ibV0ValvuleMode.Dato = "Anti Fault";
                    else
                    {
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                        ibV0ValvuleMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                // CaudalProp and CaudalSeg have labels here, but the valve tile's cycle never
                // produces them.
                case ValvuleRegModeWork.CaudalProp:
                    if (LicenseMapFlow)
                        ibV0ValvuleMode.Dato = "Reg FlojoProp";
                    else
                    {
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                        ibV0ValvuleMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
                case ValvuleRegModeWork.CaudalSeg:
                    if (LicenseMapFlow)
                        ibV0ValvuleMode.Dato = "Reg FlojoCent";
                    else
                    {
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                        ibV0ValvuleMode.Dato = StrMap;
                        saveBIC = true;
                    }
                    break;
            }
            // The cutoff tile cycles these three values with no license check, so a unit without
            // LicenseMapSections can pick Velocidad2Mod and see it replaced by True_GNSS the next
            // time this method runs.
            switch (BIC.CorteGeneralModeWork1)
            {
                case CorteGeneralModeWork.True_GNSS:
                    ibV0CorteGeneral.Dato = StrMap;
                    break;
                // Cutoff modes depend on LicenseMapSections here, but the cutoff tile's own click
                // handler does not check any license.
                case CorteGeneralModeWork.Velocidad2Mod:
                    if (LicenseMapSections)
                        ibV0CorteGeneral.Dato = StrFlow;
                    else
                    {
                        // Label and stored value are both reset; the order of these two
                        // assignments has no effect.
                        ibV0CorteGeneral.Dato = StrMap;
                        BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.True_GNSS;
                        saveBIC = true;
                    }
                    break;
                case CorteGeneralModeWork.Velocidad3Mod:
                    if (LicenseMapSections)
                        ibV0CorteGeneral.Dato = strActivate;
                    else
                    {
                        ibV0CorteGeneral.Dato = StrMap;
                        BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.True_GNSS;
                        saveBIC = true;
                    }
                    break;
            }
            // No license check here, although the tile's click requires LicenseMapFlow, so a
            // stored Yeast is shown even without it.
            switch (BIC.CaudalimetroModeWork1)
            {
                case CaudalimetroModeWork.True_GNSS:
                    ibV0Caudal.Dato = StrMap;
                    break;
                case CaudalimetroModeWork.Yeast:
                    ibV0Caudal.Dato = "Levadura";
                    break;
            }
            #endregion
            // Same labels as the bars-light toggle handler; "SecMode OFF" is shared with the
            // section mode tile's Full_OFF label.
            if (BackInfoSect.BarLightWithAntReal)
                ibV0BarssLight.Dato = "Lum Ant";
            else
                ibV0BarssLight.Dato = "SecMode OFF";
            // Also called on its own by the MFR tile, so it must update only ibv2MFRConfig.
            ShowModuleMFRMode();
            // Shown as stored; the edit handler limits new values to the Int16 range.
            ibv1TankCapacity.Dato = BackInfoSect.RegCapacityTank.ToString();

            // Values other than NoUse and Active leave the tile's text as it is.
            switch (BackInfoSect.ModuleSwichera1)
            {
                case ModuleSwichera.NoUse:
                    ibv1ModuleSwichera.Dato = StrMap;
                    break;
                case ModuleSwichera.Active:
                    ibv1ModuleSwichera.Dato = strManual0;
                    break;
            }
            // Both toggles below use the shared yes/no labels strSi and strNo.
            if (BackInfoSect.EnableSecctionOffWithPlayModeManual)
                ibv1SectionOffWithPlayModeManual.Dato = strSi;
            else
                ibv1SectionOffWithPlayModeManual.Dato = strNo;

            if (BackInfoSect.EnableMasterToOffWhitSpeedZero)
                ibv1MasterOffWithSpeedZero.Dato = strSi;
            else
                ibv1MasterOffWithSpeedZero.Dato = strNo;

            // Only BIC is saved here. The BackInfoSect values shown above are displayed, not
            // persisted.
            if (saveBIC)
                BIC.SaveToRegistry();

            // Shown last and never corrected, since FlowResolution has no license rule.
            ibv1ResolutionFlowMtReport.Dato = BIC.FlowResolution.ToString();
        }

        /// <summary>
        /// Unknown MFR values show "Modulo MRF" and leave ModuleMFRMode1 as it is.
        /// </summary>
        private void ShowModuleMFRMode()
        {
            // Reads BackInfoSect directly, so after the MFR tile changes it in memory, this shows
            // the new value before it is saved.
            switch (BackInfoSect.ModuleMFRMode1)
            {
                case ModuleMFRMode.NoUse:
                    ibv2MFRConfig.Dato = StrMap;
                    break;
                // The labels for the MFR modes reuse strings fetched in the constructor under
                // other names; the mapping here is the only one for this tile.
                case ModuleMFRMode.OnlyMaster:
                    ibv2MFRConfig.Dato = strPorM_s;
                    break;
                case ModuleMFRMode.OnlyFlow:
                    ibv2MFRConfig.Dato = strKmH;
                    break;
                case ModuleMFRMode.MasteAndFlow:
                    ibv2MFRConfig.Dato = strManual;
                    break;
                default:
                    ibv2MFRConfig.Dato = "Modulo MRF";
                    break;
            }
        }
        /// <summary>
        /// The dialog receives the current antenna type, language and antenna port, but only the
        /// antenna type is taken back; port and speed are changed through the antenna port tile
        /// instead.
        /// </summary>
        private void ibV0Antenna_Click(object sender, EventArgs e)
        {
            //Antenna Used
            SelectAntenna selectAntena = new SelectAntenna(BackInfoSect.TypeAntena, BackInfoSect.Idioma, BackInfoSect.PortAntenaNumber, BackInfoSect.PortAntenaSpeed);
            // Modal, so the next line runs only after the dialog has been dismissed.
            selectAntena.ShowDialog();
            // Takes TypeAntena after the dialog however it was closed. It is saved only when a
            // later handler saves BackInfoSect.
            BackInfoSect.TypeAntena = selectAntena.TypeAntena;
            selectAntena.Close();
        }
        /// <summary>
        /// Returns the module payload as raw bytes. Uses the new layout when FirmwareNew is true
        /// and the 1024 layout otherwise. It reads from the registry, not from this form's fields,
        /// so unsaved changes are not included.
        /// </summary>
        public System.Byte[] GetArrayOfStruct()
        {
            // Marshalled size of whichever struct the firmware flag selects; it sets both the byte
            // array length and the unmanaged buffer size.
            int   size;
            byte[] Datos;
            IntPtr pBuff;
            // This local hides the BIC field. Callers must save the field to the registry first,
            // or its changes are not sent.
            _BackInfoSectSyncro.BackInfoSectSyncro BIC = new _BackInfoSectSyncro.BackInfoSectSyncro();
            // Both layouts are created and loaded from the registry even though only one is
            // marshalled.
            _BackInfoSectSyncro1024.BackInfoSectSyncro BIC1024 = new _BackInfoSectSyncro1024.BackInfoSectSyncro();

            // Loading fresh from the registry is what ties the payload to the last saved state.
            BIC.GetInfoFromRegistry();
            BIC1024.GetInfoFromRegistry();

            // The buffer size comes from the chosen struct's marshalled size. The size and the
            // struct must both come from the same branch.
            if (FirmwareNew)
                size = System.Runtime.InteropServices.Marshal.SizeOf(BIC);
            else
                size = System.Runtime.InteropServices.Marshal.SizeOf(BIC1024);
            // The array length equals the buffer size, so the Copy below fills the whole array.
            Datos = new byte[size];
            // Unmanaged memory from AllocHGlobal; it is not tracked by the garbage collector and
            // must be freed explicitly.
            pBuff = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // The unmanaged buffer is freed in finally, so it is released even if StructureToPtr
            // or Copy throws.
            try
            {
                // fDeleteOld is false because the freshly allocated buffer holds no earlier
                // structure whose fields would need freeing.
                if (FirmwareNew)
                    System.Runtime.InteropServices.Marshal.StructureToPtr(BIC, pBuff, false);
                else
                    System.Runtime.InteropServices.Marshal.StructureToPtr(BIC1024, pBuff, false);
                System.Runtime.InteropServices.Marshal.Copy(pBuff, Datos, 0, size);
                // The finally block still runs before the caller receives the array, and the array
                // is managed memory, so freeing the buffer does not affect it.
                return (Datos);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBuff);
            }
        }
        /// <summary>
        /// Reads the edited text back from Dato after EditNumber returns true; when it returns
        /// false the setting is left alone and no message appears.
        /// </summary>
        private void ibv1AnticipeOns_Click(object sender, EventArgs e)
        {
            // The setting changes only when the edit is accepted and the text parses with the
            // current culture. If parsing fails, the old setting stays and a message is shown.
            if (ibv1AnticipeOns.EditNumber("Valor", ibv1AnticipeOns.Dato))
                try
                {
                    // Stored as a float in milliseconds. The value is not range-checked, so any
                    // number the culture accepts, negatives included, is kept.
                    BackInfoSect.SectAnticipoOnTimerMs = Convert.ToSingle(ibv1AnticipeOns.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        /// <summary>
        /// Same edit-parse-or-message sequence as the anticipation-on tile, for the off timer.
        /// </summary>
        private void ibv1AnticipeOffs_Click(object sender, EventArgs e)
        {
            if (ibv1AnticipeOffs.EditNumber("Valor", ibv1AnticipeOffs.Dato))
                try
                {
                    BackInfoSect.SectAnticipoOffTimerMs = Convert.ToSingle(ibv1AnticipeOffs.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        #endregion
        /// <summary>
        /// The page index lives in the static BackInfoSect, but the constructor resets it to 0, so
        /// a new form never opens on a later page.
        /// </summary>
        private void pV0Reventa_ButtonMas_Click(object sender, EventArgs e)
        {
            // Cycles through pages 0, 1, 2 and back to 0.
            BackInfoSect.MenuConfReventa++;
            // Example: on page 2 the increment gives 3, which wraps to 0, bringing the first page
            // back.
            if (BackInfoSect.MenuConfReventa > 2)
                BackInfoSect.MenuConfReventa = 0;
            ShowPage();
        }
        /// <summary>
        /// Same edit-parse-or-message sequence as the other numeric tiles, parsed as a whole
        /// number.
        /// </summary>
        private void ibV0Numcm_Click(object sender, EventArgs e)
        {
            if (ibV0Numcm.EditNumber("Valor", ibV0Numcm.Dato))
                try
                {
                    // Text that is not an integer, or is outside the Int32 range, goes to the
                    // catch.
                    BackInfoSect.CmPerLed = Convert.ToInt32(ibV0Numcm.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        private void ibV0ZoomBandera_Click(object sender, EventArgs e)
        {
            if (ibV0ZoomBandera.EditNumber("Valor", ibV0ZoomBandera.Dato))
                try
                {
                    BackInfoSect.ZoomBandera = Convert.ToDouble(ibV0ZoomBandera.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        private void ibExtendRect_Click(object sender, EventArgs e)
        {
            if (ibExtendRect.EditNumber("Valor", ibExtendRect.Dato))
                try
                {
                    // Same as the cm-per-led tile; fractional text such as 2.5 is not an integer
                    // and goes to the catch.
                    BackInfoSect.ExtendRectaAB = Convert.ToInt32(ibExtendRect.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        /// <summary>
        /// Saves both stores before closing. The form has no control box, so this button is the
        /// normal way to leave it.
        /// </summary>
        private void teclaAtras_Click(object sender, EventArgs e)
        {
            // BackInfoSect is written first, then BIC; Close follows only after both saves return.
            BackInfoSect.SaveToRegistry();
            BIC.SaveToRegistry();
            Close();
        }
        /// <summary>
        /// Runs on each Paint event, so a moved form snaps back to (0, 0) at its next repaint.
        /// </summary>
        private void Reventa_Paint(object sender, PaintEventArgs e)
        {
            // Moves the form back to the top-left corner on every paint, which keeps it fixed on
            // the screen.
            Location = new Point(0, 0);
        }

        /// <summary>
        /// Saves first because the reload after the dialog overwrites BackInfoSect in memory.
        /// Without the save, unsaved edits would be lost.
        /// </summary>
        private void ibv1GnssConfig_Click(object sender, EventArgs e)
        {
            // The dialog receives the language and the antenna port number and speed, so a port
            // changed on the port tile is used only after that tile has saved it.
            BackInfoSect.SaveToRegistry();
            _UbloxConfGnss.UbloxConfGnss ubx = new _UbloxConfGnss.UbloxConfGnss(BackInfoSect.Idioma, BackInfoSect.PortAntenaNumber,BackInfoSect.PortAntenaSpeed);
            ubx.ShowDialog();
            ubx.Close();
            // Any values the GNSS dialog wrote to the registry become the in-memory BackInfoSect;
            // tiles are not redrawn here.
            BackInfoSect.GetInfoFromRegistry();
        }
        /// <summary>
        /// Starts the tool and does not wait for it. Any failure to start shows the same message.
        /// </summary>
        private void ibV0Paramet_Click(object sender, EventArgs e)
        {
            // Starts an external program by a fixed path; the Process object is not waited on, so
            // the form stays responsive.
            try
            {
                System.Diagnostics.Process P = new System.Diagnostics.Process();
                P.StartInfo.FileName = (@"\Archivos de programa\Mint.exe");
                // When the path does not exist or the program cannot start, Start throws and the
                // catch shows the message.
                P.Start();
            }
            catch
            {
                    msg.MostrarOK(BackInfoSect.Idioma, 13, 46);
            }
        }
        /// <summary>
        /// Same launch-or-message pattern as the parameters tile, with another fixed path.
        /// </summary>
        private void ibV0MapSections_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process P = new System.Diagnostics.Process();
                P.StartInfo.FileName = (@"\Archivos de programa\SectionsInspector\SectionsInspector.exe");
                P.Start();
            }
            catch
            {
                    msg.MostrarOK(BackInfoSect.Idioma, 13, 46);
            }
        }
        /// <summary>
        /// Available only with at least one license. The order matters: save both stores, let the
        /// module dialog write to the registry, reload BIC, send the payload, then reload and
        /// redraw.
        /// </summary>
        private void ibV0ConfModule_Click(object sender, EventArgs e)
        {
            // Without either license the tap does nothing and shows no message.
            if (LicenseMapFlow || LicenseMapSections)
            {
                // GetArrayOfStruct reads the registry, so the current values must be saved before
                // the payload is built.
                BIC.SaveToRegistry();
                BackInfoSect.SaveToRegistry();

                // Receives the same firmware flag that GetArrayOfStruct uses, so the dialog and
                // the payload agree on the layout.
                SectConfModule ScM = new SectConfModule(FirmwareNew);
                ScM.ShowDialog();
                ScM.Close();

                // Picks up whatever SectConfModule saved, so BIC is not stale afterwards.
                BIC.GetInfoFromRegistry();
                // GetArrayOfStruct runs while this argument list is evaluated, after the BIC
                // reload, so the payload holds what the module dialog saved.
                SyncDeviceToModuleEE SincEE = new SyncDeviceToModuleEE(BackInfoSect.PortModuleNumber, BackInfoSect.PortModuleSpeed, BackInfoSect.Idioma, GetArrayOfStruct());
                SincEE.ShowDialog();
                // The result is read before Close.
                bool Resu = SincEE.ResuOk;
                SincEE.Close();
                // A failed sync only shows a message. The local settings stay saved either way.
                if (!Resu)
                    msg.MostrarOK(BackInfoSect.Idioma, 149, 197);
                // Reloaded after the sync so the tile refresh below shows the registry values.
                BackInfoSect.GetInfoFromRegistry();
                // May save BIC again if a mode is no longer licensed.
                SchangeParameters();
                // Public flag for the caller; it is set even when the sync failed.
                ResuGetVersion = true;
            }
        }
        /// <summary>
        /// Cycles True_GNSS, Velocidad2Mod, Velocidad3Mod and back to True_GNSS. Unknown values
        /// restart at True_GNSS.
        /// </summary>
        private void ibV0CorteGeneral_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: from Velocidad2Mod one press gives Velocidad3Mod with the strActivate
            // label; a further press returns to True_GNSS and StrMap.
            switch (BIC.CorteGeneralModeWork1)
            {
                case CorteGeneralModeWork.True_GNSS:
                    BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.Velocidad2Mod;
                    ibV0CorteGeneral.Dato = StrFlow;
                    break;
                case CorteGeneralModeWork.Velocidad2Mod:
                    BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.Velocidad3Mod;
                    ibV0CorteGeneral.Dato = strActivate;
                    break;
                case CorteGeneralModeWork.Velocidad3Mod:
                    BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.True_GNSS;
                    ibV0CorteGeneral.Dato = StrMap;
                    break;
                default:
                    BIC.CorteGeneralModeWork1 = CorteGeneralModeWork.True_GNSS;
                    ibV0CorteGeneral.Dato = StrMap;
                    break;
            }
            // ResuSyncro tells the caller that BIC changed; BIC is also saved right away.
            ResuSyncro = true;
            // Saved on every press, so each step of the cycle reaches the registry.
            BIC.SaveToRegistry();
        }
        /// <summary>
        /// Without LicenseMapSections the mode is left unchanged and a message is shown.
        /// </summary>
        private void ibV0SectionsMode_MouseDown(object sender, MouseEventArgs e)
        {
            if (LicenseMapSections)
            {
                // Cycles True_GNSS, Full_OFF, Regulador,
                // AutoSimple. Any other stored mode, including those
                // SchangeParameters can display, goes back to True_GNSS.
                switch (BIC.SectionsModeWork1)
                {
                    // Example: from Full_OFF one press gives Regulador with label "Reg Caudal";
                    // two more presses reach True_GNSS.
                    case SectionsModeWork.True_GNSS:
                        BIC.SectionsModeWork1 = SectionsModeWork.Full_OFF;
                        ibV0SectionsMode.Dato = "SecMode OFF";
                        break;
                    case SectionsModeWork.Full_OFF:
                        BIC.SectionsModeWork1 = SectionsModeWork.Regulador;
                        ibV0SectionsMode.Dato = "Reg Caudal";
                        break;
                    case SectionsModeWork.Regulador:
                        BIC.SectionsModeWork1 = SectionsModeWork.AutoSimple;
                        ibV0SectionsMode.Dato = "SecMode TirarDervie2ModModulo3";
                        break;
                    case SectionsModeWork.AutoSimple:
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        break;
                    default:
                        BIC.SectionsModeWork1 = SectionsModeWork.True_GNSS;
                        ibV0SectionsMode.Dato = StrMap;
                        break;
                }
                ResuSyncro = true;
                // Saved on every press, like the cutoff tile.
                BIC.SaveToRegistry();
            }
            else
                msg.MostrarOK(BackInfoSect.Idioma, 389,383);
        }
        /// <summary>
        /// Requires LicenseMapFlow; otherwise only a message is shown and BIC is untouched.
        /// </summary>
        private void ibV0ValvuleMode_MouseDown(object sender, MouseEventArgs e)
        {
            if (LicenseMapFlow)
            {
                // Cycles True_GNSS, CaudalMap, LockManual. CaudalProp, CaudalSeg and unknown
                // values go back to True_GNSS.
                switch (BIC.ValvuleRegModeWork1)
                {
                    // Example: True_GNSS to CaudalMap to LockManual, and a third press back to
                    // True_GNSS.
                    case ValvuleRegModeWork.True_GNSS:
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.CaudalMap;
                        ibV0ValvuleMode.Dato = "Reg Caudal";
                        break;
                    case ValvuleRegModeWork.CaudalMap:
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.LockManual;
                        ibV0ValvuleMode.Dato = "Anti Fault";
                        break;
                    case ValvuleRegModeWork.LockManual:
                        BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                        ibV0ValvuleMode.Dato = StrMap;
                        break;
                    default:
                    BIC.ValvuleRegModeWork1 = ValvuleRegModeWork.True_GNSS;
                    ibV0ValvuleMode.Dato = StrMap;
                        break;
                }
                ResuSyncro = true;
                BIC.SaveToRegistry();
            }
            else
                msg.MostrarOK(BackInfoSect.Idioma, 389, 384);
        }
        /// <summary>
        /// Gated by the same flow license as the valve tile, showing the same message when it is
        /// missing.
        /// </summary>
        private void ibV0Caudal_MouseDown(object sender, MouseEventArgs e)
        {
            if (LicenseMapFlow)
            {
                // Switches between True_GNSS and Yeast. Any other value resets to True_GNSS.
                switch (BIC.CaudalimetroModeWork1)
                {
                    case CaudalimetroModeWork.True_GNSS:
                        BIC.CaudalimetroModeWork1 = CaudalimetroModeWork.Yeast;
                        ibV0Caudal.Dato = "Levadura";
                        break;
                    case CaudalimetroModeWork.Yeast:
                        BIC.CaudalimetroModeWork1 = CaudalimetroModeWork.True_GNSS;
                        ibV0Caudal.Dato = StrMap;
                        break;
                    default:
                    BIC.CaudalimetroModeWork1 = CaudalimetroModeWork.True_GNSS;
                        ibV0Caudal.Dato = StrMap;
                        break;
                }
                ResuSyncro = true;
                BIC.SaveToRegistry();
            }
            else
                msg.MostrarOK(BackInfoSect.Idioma, 389, 384);
        }
        /// <summary>
        /// A plain toggle with no license check; the label mapping matches SchangeParameters.
        /// </summary>
        private void ibV0BarssLight_MouseDown(object sender, MouseEventArgs e)
        {
            // Changes BackInfoSect only, so it is not saved until a later handler saves
            // BackInfoSect.
            BackInfoSect.BarLightWithAntReal = !BackInfoSect.BarLightWithAntReal;
            if (BackInfoSect.BarLightWithAntReal)
                ibV0BarssLight.Dato = "Lum Ant";
            else
                ibV0BarssLight.Dato = "SecMode OFF";
        }
        /// <summary>
        /// Only the in-memory value changes; it is written when another action saves BackInfoSect,
        /// or lost if the form is left without saving.
        /// </summary>
        private void ibv2MFRConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // Cycles NoUse, OnlyMaster, OnlyFlow, MasteAndFlow, then back to
            // NoUse. Not saved here.
            switch (BackInfoSect.ModuleMFRMode1)
            {
                case ModuleMFRMode.NoUse:
                    BackInfoSect.ModuleMFRMode1 = ModuleMFRMode.OnlyMaster;
                    break;
                case ModuleMFRMode.OnlyMaster:
                    BackInfoSect.ModuleMFRMode1 = ModuleMFRMode.OnlyFlow;
                    break;
                case ModuleMFRMode.OnlyFlow:
                    BackInfoSect.ModuleMFRMode1 = ModuleMFRMode.MasteAndFlow;
                    break;
                case ModuleMFRMode.MasteAndFlow:
                    BackInfoSect.ModuleMFRMode1 = ModuleMFRMode.NoUse;
                    break;
                default:
                    BackInfoSect.ModuleMFRMode1 = ModuleMFRMode.NoUse;
                    break;
            }
            // Redraws only the MFR tile rather than the whole page.
            ShowModuleMFRMode();
        }
        /// <summary>
        /// Example: changing the port here also writes, say, a just-toggled bars-light setting,
        /// since the whole BackInfoSect is saved.
        /// </summary>
        private void ibv2MFRModulePort_MouseDown(object sender, MouseEventArgs e)
        {
            // Applies the dialog's port and speed however it was closed, and saves BackInfoSect
            // right away. Any other pending BackInfoSect edits are saved with them.
            PortFP P0 = new PortFP(BackInfoSect.PortModuleMFRNumber, BackInfoSect.PortModuleMFRSpeed);
            P0.ShowDialog();
            BackInfoSect.PortModuleMFRNumber = P0.ResuPort;
            BackInfoSect.PortModuleMFRSpeed = P0.ResuSpeed;
            P0.Close();
            BackInfoSect.SaveToRegistry();
        }
        /// <summary>
        /// Same edit-parse-or-message sequence as the other numeric tiles.
        /// </summary>
        private void ibv1TankCapacity_MouseDown(object sender, MouseEventArgs e)
        {
            if (ibv1TankCapacity.EditNumber("Valor", ibv1TankCapacity.Dato))
                try
                {
                    // Int16 limits the value to -32768..32767. A value such as 40000 overflows,
                    // goes to the catch and leaves the old capacity in place.
                    BackInfoSect.RegCapacityTank = Convert.ToInt16(ibv1TankCapacity.Dato);
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }
        /// <summary>
        /// Same dialog-then-save sequence as the MFR port tile, for the swichera module's port.
        /// </summary>
        private void ibv1SwicheraPort_MouseDown(object sender, MouseEventArgs e)
        {
            PortFP P0 = new PortFP(BackInfoSect.PortModuleSwicheraNumber, BackInfoSect.PortModuleSwicheraSpeed);
            P0.ShowDialog();
            BackInfoSect.PortModuleSwicheraNumber = P0.ResuPort;
            BackInfoSect.PortModuleSwicheraSpeed = P0.ResuSpeed;
            P0.Close();
            BackInfoSect.SaveToRegistry();
        }
        /// <summary>
        /// This port is also the one the module configuration sync and the firmware loader open.
        /// </summary>
        private void ibv1ConfigSectionsPort_Click(object sender, EventArgs e)
        {
            PortFP P0 = new PortFP(BackInfoSect.PortModuleNumber, BackInfoSect.PortModuleSpeed);
            P0.ShowDialog();
            BackInfoSect.PortModuleNumber = P0.ResuPort;
            BackInfoSect.PortModuleSpeed = P0.ResuSpeed;
            P0.Close();
            BackInfoSect.SaveToRegistry();
        }
        /// <summary>
        /// This antenna port is also passed to the antenna selection dialog and the GNSS
        /// configuration dialog.
        /// </summary>
        private void ibv2ProgramPortAnt_Click(object sender, EventArgs e)
        {
            PortFP P0 = new PortFP(BackInfoSect.PortAntenaNumber, BackInfoSect.PortAntenaSpeed);
            P0.ShowDialog();
            BackInfoSect.PortAntenaNumber = P0.ResuPort;
            BackInfoSect.PortAntenaSpeed = P0.ResuSpeed;
            P0.Close();
            BackInfoSect.SaveToRegistry();
        }
        /// <summary>
        /// A yes/no toggle saved only with the next save of BackInfoSect.
        /// </summary>
        private void ibv1SectionOffWithPlayModeManual_MouseDown(object sender, MouseEventArgs e)
        {
            BackInfoSect.EnableSecctionOffWithPlayModeManual = !BackInfoSect.EnableSecctionOffWithPlayModeManual;
            if (BackInfoSect.EnableSecctionOffWithPlayModeManual)
                ibv1SectionOffWithPlayModeManual.Dato = strSi;
            else
                ibv1SectionOffWithPlayModeManual.Dato = strNo;
        }
        /// <summary>
        /// The default label is placed first, but C# picks the case by value, so its position does
        /// not change the result.
        /// </summary>
        private void ibv1ModuleSwichera_MouseDown(object sender, MouseEventArgs e)
        {
            // Values other than NoUse and Active are left unchanged, and the tile is not redrawn.
            switch (BackInfoSect.ModuleSwichera1)
            {
                default:
                    break;
                case ModuleSwichera.NoUse:
                    BackInfoSect.ModuleSwichera1 = ModuleSwichera.Active;
                    ibv1ModuleSwichera.Dato = strManual0;
                    break;
                case ModuleSwichera.Active:
                    BackInfoSect.ModuleSwichera1 = ModuleSwichera.NoUse;
                    ibv1ModuleSwichera.Dato = StrMap;
                    break;
            }
        }
        /// <summary>
        /// The loader receives the module port, the same one the configuration sync uses.
        /// </summary>
        private void ibv2VersionModule_MouseDown(object sender, MouseEventArgs e)
        {
            _LoaderFirmware.LoaderFirmware lF = new LoaderFirmware(BackInfoSect.Idioma, BackInfoSect.PortModuleNumber, BackInfoSect.PortModuleSpeed);
            lF.ShowDialog();
            lF.Close();
            // Public flag for the caller, set however the loader dialog ended.
            ResuGetVersion = true;
        }
        /// <summary>
        /// Without a yes answer nothing changes.
        /// </summary>
        private void ibv2Default_Click(object sender, EventArgs e)
        {
            // The reset happens only after a yes answer. ValoresFabrica changes only BackInfoSect,
            // not the BIC modes, and nothing is saved here.
            if (msg.MostrarSiNo(BackInfoSect.Idioma, 50, 51))
            {
                BackInfoSect.ValoresFabrica();
                // Redraws the tiles so they show the factory values. This can also save BIC if a
                // license fallback applies.
                SchangeParameters();
            }
        }
        /// <summary>
        /// Same launch-or-message pattern as the other external tools.
        /// </summary>
        private void ibv2Updater_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process P = new System.Diagnostics.Process();
                P.StartInfo.FileName = (@"\Archivos de programa\UpdateModuleFW.exe");
                P.Start();
            }
            catch
            {
                    msg.MostrarOK(BackInfoSect.Idioma, 13, 46);
            }
        }
        /// <summary>
        /// Same edit-parse-or-message sequence, but the value goes into BIC rather than
        /// BackInfoSect.
        /// </summary>
        private void ibv1ResolutionFlowMtReport_Click(object sender, EventArgs e)
        {
            if (ibv1ResolutionFlowMtReport.EditNumber("Valor", ibv1ResolutionFlowMtReport.Dato))
                try
                {
                    // UInt16 accepts 0..65535, so negative text goes to the catch. This value is
                    // in BIC and is saved right away.
                    BIC.FlowResolution = Convert.ToUInt16(ibv1ResolutionFlowMtReport.Dato);
                    // Runs only when the parse succeeded, so a rejected value is never saved.
                    BIC.SaveToRegistry();
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
        }

        /// <summary>
        /// All three panels share the same position and size, so bringing one to the front picks
        /// the visible page. Values outside 0..2 change neither the page nor the title.
        /// </summary>
        void ShowPage()
        {
            // The title is fetched before the switch, so it is looked up even when the page index
            // is out of range and nothing changes.
            string strTitle = GetStringIdioma.GetString(BackInfoSect.Idioma, 445);
                switch (BackInfoSect.MenuConfReventa)
                {
                    default:
                        return;
                    case 0:
                        pV0Reventa.BringToFront();
                        Text = strTitle + " Antenna";
                        return;
                    case 1:
                        pV1Paramet.BringToFront();
                        Text = strTitle + " Modulo";
                        return;
                    case 2:
                        pV2Paramet.BringToFront();
                        Text =strTitle + " Avanzado";
                        return;
                }
        }

        /// <summary>
        /// No license check and no save here; it is written with the next save of BackInfoSect.
        /// </summary>
        private void ibV0FilterSpeedZero_Click(object sender, EventArgs e)
        {
            // The label is strSi when the setting is true and strNo when it is false, the
            // same as in SchangeParameters.
            BackInfoSect.FilterSpeedZeroEnable = !BackInfoSect.FilterSpeedZeroEnable;
            if (BackInfoSect.FilterSpeedZeroEnable)
                ibV0FilterSpeedZero.Dato = strSi;
            else
                ibV0FilterSpeedZero.Dato = strNo;
        }

        /// <summary>
        /// Same toggle and label mapping as the other yes/no tiles on this page.
        /// </summary>
        private void ibv1MasterOffWithSpeedZero_Click(object sender, EventArgs e)
        {
            // Changes BackInfoSect only, so it is not saved until a later handler saves
            // BackInfoSect.
            BackInfoSect.EnableMasterToOffWhitSpeedZero = !BackInfoSect.EnableMasterToOffWhitSpeedZero;
            if (BackInfoSect.EnableMasterToOffWhitSpeedZero)
                ibv1MasterOffWithSpeedZero.Dato = strSi;
            else
                ibv1MasterOffWithSpeedZero.Dato = strNo;
        }
    }
}
