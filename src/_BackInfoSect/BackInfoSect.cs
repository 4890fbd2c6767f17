/*
 * Holds the program's settings as public static fields and moves them between memory and the
 * registry. GetInfoFromRegistry reads each value from a subkey under Registry.Users, replacing
 * some missing, zero or malformed values with defaults and clamping a few ranges. If the read
 * throws an exception that it does not catch locally, ValoresFabrica assigns factory values and
 * SaveToRegistry writes them back before an alert is shown. SaveToRegistry stores every value as
 * text under the names the loader reads, so each name and its conversion must stay paired across
 * the two methods. ConvertStringColorToInt packs the dash-separated color strings into integers.
 */
using System;
using CMensajesFP;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using TypesPoint;

namespace _BackInfoSect
{
    /// <summary>
    /// Every member is static, so the fields form one process-wide set of settings that any code
    /// can read or change directly. The values only reach the registry when SaveToRegistry is
    /// called. Field initializers apply until GetInfoFromRegistry runs and overwrites most of them.
    /// ValoresFabrica supplies a third set of values that differs from these initializers in
    /// several places; for example, TimerShp starts at 1 here but is 2 after a factory reset.
    /// </summary>
    public static class BackInfoSect
    {
        /// <summary>
        /// Fixes the length of SectionsLength at 16, and with it the sixteen SectionsLength0 to
        /// SectionsLength15 registry values that the load, save and reset loops walk. SectionsCount
        /// is stored separately and is not tied to this constant by any code here.
        /// </summary>
        public const int SECTIONS_COUNT = 16 ;
        
        /// <summary>
        /// Page indexes read with Convert.ToInt32, so a missing registry value gives 0. Of these
        /// four, only MenuConfModuloTestSolapa is set to 1 rather than 0 by a factory reset.
        /// </summary>
        public static int MenuSectionsOpcionsPage = 0;
        public static int MenuConfModuloTestSolapa = 0;
        public static int ProInsPage = 0;
        public static int MenuConfReventa = 0;

        /// <summary>
        /// The loader treats a zero in these timers as a missing value. It replaces a stored 0 with
        /// a fixed number: TimerPatron 100, TimerShp 1, TimerRMCandVTG 1, TimerBar 5,
        /// TimerSaveMapshp 3000 and TimerUpdateCorteAll 2. As a result, none of them can be kept at
        /// 0 across a load.
        /// </summary>
        public static int TimerPatron = 100 ;
        public static int TimerShp = 1;
        public static int TimerRMCandVTG = 1;
        public static int TimerBar = 5;
        /// <summary>
        /// The initializer is 2000, but both the loader's zero fallback and ValoresFabrica use
        /// 3000, so 2000 only holds until the first load or reset.
        /// </summary>
        public static int TimerSaveMapshp = 2000;
        /// <summary>
        /// Has no initializer and no zero fallback in the loader, so it stays 0 until the registry
        /// supplies a value; ValoresFabrica sets it to 20.
        /// </summary>
        public static int TimerSaveMapshpSeed;
        public static int TimerUpdateCorteAll = 2;

        /// <summary>
        /// Live readings: neither is read from nor written to the registry, and ValoresFabrica
        /// leaves them alone.
        /// </summary>
        public static double Speed;
        public static double SpeedGps;

        public static bool SpeedManualMode = false;
        /// <summary>
        /// Float settings like this one are saved with Convert.ToString and read back with
        /// Convert.ToSingle. Both calls use the current culture, so the decimal separator written
        /// must be the one the reader expects.
        /// </summary>
        public static float SpeedManualValue = 10.3f;
        public static bool SpeedManualEnableFuntion = false;

        public static bool AlarmEnableSirena = false;
        public static int AlarmSonoraTimerEnable = 0;

        public static bool BarLightWithAntReal = true;
        /// <summary>
        /// Stored as the decimal text of Color.ToArgb(), a packed 32-bit ARGB integer. The alpha
        /// byte of an opaque color fills the top bits, so the text is a negative number. This is a
        /// different format from the dash-separated strings used by MachineColorBar and the guide
        /// colors, and ConvertStringColorToInt cannot read it.
        /// </summary>
        public static string ColorBackgroundDay = Color.Yellow.ToArgb().ToString();
        public static string ColorBackgroundNight = Color.Blue.ToArgb().ToString();

        // Enums
        public static ModeLighting ModeLightingMap;
        /// <summary>
        /// Enum fields without initializers start at their zero member. Each is saved as the enum's
        /// byte value and read back through Convert.ToByte, so the stored number must fit in a
        /// byte. A number above 255 makes the read throw and sends the load into its factory-reset
        /// path.
        /// </summary>
        public static TypeOfUnit UnitProduct;
        public static bool ForceSectionVirtualSpecial = true;
        public static bool EnableMasterToOffWhitSpeedZero = false;

        /// <summary>
        /// Saved under ModuleMFRModev3 and ModuleSwicheraModev3; a factory reset sets both to their
        /// NoUse member.
        /// </summary>
        public static ModuleMFRMode ModuleMFRMode1;
        public static ModuleSwichera ModuleSwichera1;

        public static bool EnableSecctionOffWithPlayModeManual = false;
        /// <summary>
        /// Read with Convert.ToUInt16, so a stored negative number or one above 65535 throws and
        /// triggers the full factory reset rather than a local fallback.
        /// </summary>
        public static UInt16 SectionsManualBack;

        /// <summary>
        /// No initializer, so 0 until loaded. Its factory value is 45, while SectionsOverPorcent
        /// gets 100.
        /// </summary>
        public static float SectionsOverPorcentMin ;

        /// <summary>
        /// Before any load both hold their enum's zero member; the factory values are
        /// ModeWorkSystem.Map and ModeConsigna.Manual.
        /// </summary>
        public static ModeWorkSystem VariModeWorkSystem ;
        public static ModeConsigna VariModeConsigna ;

        public static bool VariModoSetpointRpm = false;
        public static bool VariModoInfoRmp = false;
        /// <summary>
        /// Four manual dose values whose registry names do not follow the field digits.
        /// VariDosisManual uses VariDosisManual2v3, VariDosisManual1 uses VariDosisManual1v3,
        /// VariDosisManual2 uses VariDosisManual0v3 and VariDosisManual3 uses VariDosisManual3v3.
        /// Load and save use the same pairing, so the values round-trip, but renaming a key on one
        /// side only would swap two doses.
        /// </summary>
        public static float VariDosisManual = 100;
        public static float VariDosisManual1 = 100;
        public static float VariDosisManual2 = 100;
        public static float VariDosisManual3 = 100;
        public static int VariDosisManualKeySelected = 1;
        public static bool VariPanelConsignaManualEnable = false ;
        public static float VariTestEjeRpmSetpoint = 50;

        /// <summary>
        /// Calibration settings loaded as stored with no zero fallback, so a missing value reads as
        /// 0. The factory values equal these initializers.
        /// </summary>
        public static int VariCalibTurns = 5;
        public static int VariCalibPorcentage = 50;
        public static int VariCalibMode = 0;

        /// <summary>
        /// Millisecond values whose initializers (500 and 10) differ from the factory values (1000
        /// and 50). A missing registry value loads as 0.
        /// </summary>
        public static float SectAnticipoOnTimerMs = 500;
        public static float SectAnticipoOffTimerMs = 10;

        /// <summary>
        /// The byte fields are read with Convert.ToByte, so the stored text must be an integer from
        /// 0 to 255. The factory values are TestSpeed 18, TestLxHa 80 and TestPower 100.
        /// </summary>
        public static byte TestSpeed ;
        public static int TestLxHa ;
        public static byte TestPower ;

        /// <summary>
        /// The Int16 fields must hold stored text between -32768 and 32767, or Convert.ToInt16
        /// throws and the whole load falls back to factory values. The factory values are 3200 for
        /// capacity, 0 for the minimum level and 30 for the tolerance byte.
        /// </summary>
        public static Int16 RegCapacityTank;       
        public static Int16 RegLevelMinimumTank ;
        public static byte RegPorcentToleranceRegulation ;

        public static bool PlayStopExternEnable = false;
        public static bool PlayStopAutoEnable = false;

        /// <summary>
        /// The loader accepts the value read from DSKv3 only if it equals one of
        /// sProgramacionMaquina.DSK1 to DSK5. Anything else, including a missing value, becomes
        /// DSK1.
        /// </summary>
        public static string DSK;
        // The licence file's name on the SD card: blank in this source, like the key file names.
        public static string FileName = String.Empty;

        /// <summary>
        /// Saved as HoraToUpdateDevicev3, HoraAjusteGPSv3 and HoraAjusteDevicev3. The two
        /// adjustments have no fallback, so a missing value loads as 0, while ValoresFabrica sets
        /// -3 and 5.
        /// </summary>
        public static bool HoraToUpdateDevice = false;
        public static double HoraAjusteGPS = 0;
        public static double HoraAjusteDevice = 0;
        /// <summary>
        /// determina que se guardaran los valores por defecto
        /// </summary>
        public static bool MakeFactoryDefault = false;
        /// <summary>
        /// es el factor en pixeles que se desplazara el punto referencial de la maquina desde el centro de la imagen
        /// </summary>
        public static int FactorPositionMachine = 70;

        /// <summary>
        /// Drive roots. The loader replaces a missing or empty value with these same strings, and
        /// ValoresFabrica leaves both untouched.
        /// </summary>
        public static string DriveUSB = @"\USB Disk";
        public static string DriveSD = @"\My Documents";
        
        /// <summary>
        /// Desde mi documents
        /// </summary>
        public static string PathWorksJob = string.Empty;
        /// <summary>
        /// Like PathWorksJob, this is loaded with no fallback, so a missing registry value leaves
        /// it null rather than empty. ValoresFabrica does not change either path.
        /// </summary>
        public static string PathWorksApp = string.Empty;
        /// <summary>
        /// These two flags are loaded and saved as booleans but are not touched by ValoresFabrica,
        /// so a factory reset keeps their current values.
        /// </summary>
        public static bool ToUpdateApplication = false;

        public static bool ToRunGpsCar = false;

        /// <summary>
        /// es el ZOOM que se aplicara a los PERIMETROS exteriores.
        /// </summary>
        public static double ZoomPerimetro = 1;
        /// <summary>
        /// tipo de seleccion de idiomas
        /// </summary>
        public static int Idioma = 0;

        /// <summary>
        /// esta en %y coordenadas de grillas es el factor adicional que se desplaza hacia arriba
        /// el centro de rotacion de las imagenes
        /// </summary>
        public static int CenterRotationImagesPorcentY = 75;
        
        /// <summary>
        /// The loader substitutes \Storage\data\ when the value is missing or empty. ValoresFabrica
        /// does not assign this field.
        /// </summary>
        public static string PathRunApplication = string.Empty;

        /// <summary>
        /// Enable flags for optional screens and keys, each saved as True or False text. A factory
        /// reset clears all of them except EnableKeysModeModulo, which it sets to true.
        /// </summary>
        public static bool EnableInfoFabricante = false;
        public static bool EnableKeyOtherConf = false;
        public static bool EnableKeyFeedBack = false;
        public static bool EnableMenuEx = false;
        public static bool EnableInfoSaveFile = false;
        public static bool EnableInfoPortSeed = false;
        public static bool EnableKeyTestSensor = false;

        public static bool EnablePanelCorteVirtualInfoTest = false;
        public static bool EnableKeysModeModulo = false;

        /// <summary>
        /// Never loaded or saved here. ValoresFabrica compares it with 1504 to choose
        /// GradesAverageCount, so whatever value it holds at reset time decides that choice.
        /// </summary>
        public static uint VersionAppMain = 0;


        /// <summary>
        /// numero de demostracion seleccionada
        /// </summary>
        public static int DemoNumber = 1;

        /// <summary>
        /// es el mapa generado en dispositivo externo
        /// este mapa se carga en la parte de configuracion de mapas, en caso de estar seleccionado la aplicacion
        /// de CONROL VRI
        /// </summary>
        public static string MapAppFile = @"\data";
        /// <summary>
        /// es el factor de ZOOM aplicado a la escala del MAPA, la referencia es el 7 del Grf.
        /// </summary>
        public static float MapAppZoomGrf = 1f;

        /// <summary>
        /// Seven entries, saved and loaded one by one as MapAppRangePorcentv30 to
        /// MapAppRangePorcentv36 by loops bounded by the array length. Each missing entry loads as
        /// 0.
        /// </summary>
        public static int[] MapAppRangePorcent = new int[7];
        /// <summary>
        /// es el array de los colores en RGB.
        /// </summary>
        public static int[] MapAppRangeColor = new int[7];

        /// <summary>
        /// Not loaded, saved or reset by any method here.
        /// </summary>
        public static bool MapAppChangeColorEnable = false;
        
        public static bool SectionsToUse = false;
        public static bool SectionsEnablePaint = false ;
        /// <summary>
        /// The initializer is 30, the factory value is 100, and the loader applies no zero
        /// fallback.
        /// </summary>
        public static float SectionsOverPorcent = 30;
        /// <summary>
        /// After a successful load every entry is at least 0.5, because the loader turns small,
        /// missing or unreadable entries into 5.
        /// </summary>
        public static float[] SectionsLength = new float[SECTIONS_COUNT];

        /// <summary>
        /// Loaded as stored; SectionsLength keeps all 16 entries whatever this count says. The
        /// factory value is 3.
        /// </summary>
        public static int SectionsCount = 3;

        /// <summary>
        /// Distance thresholds loaded with no fallback; the factory values are 0.7, 1.6 and 20
        /// against these initializers.
        /// </summary>
        public static float DesDistanceRectToPoint = 0.4f;
        /// <summary>
        /// es la distancia minima en cm para determinar que se agergan dos puntos al SHP
        /// </summary>
        public static float DistanceMinimumTwoPoint = 1.0f;
        public static float DistanceMaximumTwoPoint = 15;

        public static bool VirtualAntennaCameraGradeGps = false;

        /// <summary>
        /// Job-file state saved as IsOpenFileJobSavev3, IsOpenFileJobv3 and FileToJobv3. FileToJob
        /// has no fallback, so a missing value loads as null, and ValoresFabrica leaves all three
        /// unchanged.
        /// </summary>
        public static bool IsOpenFileJobSave = false;
        public static bool IsOpenFileJob = false;
        public static string FileToJob = @"\data\map.prog";
       
        /// <summary>
        /// Both flags start as true, but a missing registry value loads as false, and a factory
        /// reset does not touch them.
        /// </summary>
        public static bool EnabledShowJob = true;
        public static bool ShpJobToReferenceToGps = true;

        public static float FactorSolapamiento = 1f;
        /// <summary>
        /// Dash-separated color strings taken from sColorNS; an empty or missing stored value falls
        /// back to sColorNS.Yellow. ColorPalygonInProcess is saved under the name
        /// ColorPolygonInProcessv3, which is spelled differently from the field.
        /// </summary>
        public static string ColorNoZolapado = sColorNS.Yellow;
        public static string ColorPalygonInProcess = sColorNS.Yellow;
        
        /// <summary>
        /// es la trasparencia para el uso del MAPA del trabajo.
        /// </summary>
        public static float MapShpAlfa = 0.6f;
        /// <summary>
        /// Loaded with no zero fallback; the factory value is 6.
        /// </summary>
        public static int MapAppTimerCheckColor = 6;

        /// <summary>
        /// es el factor debe determinar el % de solapeo por default
        /// </summary>
        public static int TypeOfZolapamiento = 0;
        /// <summary>
        /// Percentages loaded as stored. The factory value of PercentageScreenAlfaV is 100, against
        /// an initializer of 70.
        /// </summary>
        public static int PercentageScreenAlfaH = 70;
        public static int PercentageScreenAlfaV = 70;
        public static int AlfaPositionY = 0;

        /// <summary>
        /// Loaded as stored, except that FactorAjusteDiscriminacion gets a lower bound on load. The
        /// factory values are 120, 0.25, 8 and 3.
        /// </summary>
        public static double DesAngular = 120 ;
        public static float SoftTurnFactor = 0.2f;
        public static int SoftTurnCount = 8;
        public static double FactorAjusteDiscriminacion = 0.5;

        public static bool MapJobEnableMarkAnticipo = true;
        /// <summary>
        /// Has no initializer, so it is 0 until loaded; the factory value is 1.2.
        /// </summary>
        public static float MapJobFactorAjustmentSpeedAngular;
        public static bool MapJobEnableDiscriminate = true;

        /// <summary>
        /// Grid and flag display settings. ExtendRectaAB and CountPass have factory values of 1200
        /// and 70, above their initializers of 300 and 50.
        /// </summary>
        public static bool GrillaVisible = false;
        public static bool BanderasVisible = false;
        public static double ZoomBandera = 0.05;
        public static double ExtendRectaAB = 300;
        public static int CountPass = 50;
        public static double ZoomAnchoPass = 0.2;
        public static double ZoomNumberPass = 0.3;

        public static bool GuieCorrectionA = false;
        public static bool GuieCorrectionB = false;

        /// <summary>
        /// Each guide kind (line, curve, head, parallel) has a width, an info zoom and a color. On
        /// load, a color that is empty, missing or not a three-part dash string becomes
        /// sColorNS.Yellow, and the factory reset gives the head and parallel guides their own
        /// three-part colors.
        /// </summary>
        public static double GuiaLineaAnchoLinea = 0.2;
        public static double GuiaLineaZoomInfo = 1.0;
        public static string GuiaLineaColorLinea = sColorNS.Yellow;

        public static double GuiaCurvaAnchoLinea = 0.2;
        public static double GuiaCurvaZoomInfo = 1.0;
        public static string GuiaCurvaColorLinea = sColorNS.Yellow;

        public static double GuiaHeadAnchoLinea = 0.2;
        public static double GuiaHeadZoomInfo = 1.0;
        public static string GuiaHeadColorLinea = sColorNS.Yellow;

        public static double GuiaParallelAnchoLinea = 0.2;
        public static double GuiaParallelZoomInfo = 1.0;
        public static string GuiaParallelColorLinea = sColorNS.Yellow;

        /// <summary>
        /// Head and curve thresholds, loaded with no fallback. Their factory values differ: head
        /// uses max 50 and min 2.5, curve uses max 5 and min 2.0, and both use 0.7 and 18 for the
        /// other two.
        /// </summary>
        public static double UmbralHeadDistanceToRect = 0.8;
        public static double UmbralHeadDistanceToPointMax = 2.5;
        public static double UmbralHeadDistanceToPointMin = 5;
        public static double UmbralHeadGradesToRect = 18;

        public static double UmbralCurveDistanceToRect = 0.8;
        public static double UmbralCurveDistanceToPointMax = 2.5;
        public static double UmbralCurveDistanceToPointMin = 5;
        public static double UmbralCurveGradesToRect = 18;

        public static bool GuieModoA = false;
        public static bool GuieModoB = false;
        public static bool GuieModoC = false ;

        /// <summary>
        /// Factory values are 7, 1.8 and 50, against 15 for each initializer.
        /// </summary>
        public static double GuieControlDoubleA = 15;
        public static double GuieControlDoubleB = 15;
        public static double GuieControlDoubleC = 15;

        /// <summary>
        /// Zoom reads 0 as missing and becomes 1.0 on load. The initializer is 30 and
        /// ValoresFabrica sets 650, so which value applies depends on the path that ran last.
        /// </summary>
        public static double Zoom = 30;
        public static double ZoomMulti = 1;

        /// <summary>
        /// Saved as the enum's int value and cast back from Convert.ToInt32. A C# enum cast accepts
        /// any int, so the stored number is taken as is.
        /// </summary>
        public static TypesPoint.TypeCuves TypeOfGuie = TypesPoint.TypeCuves.Line;

        /// <summary>
        /// Port names and baud rates. On a missing value, the loader gives names a fallback only
        /// for the Ex antenna, module, MFR and switch ports, and speeds a fallback only for those
        /// same four. PortAntenaNumber and PortAntenaSpeed load exactly as stored, so a missing
        /// name is null and a missing speed is 0.
        /// </summary>
        public static string PortAntenaNumber = "COM1";
        public static int PortAntenaSpeed = 19200;
        public static string PortAntenaNumberEx = "COM1";
        public static int PortAntenaSpeedEx = 19200;

        public static string PortModuleNumber = "COM2";
        public static int PortModuleSpeed = 19200;

        /// <summary>
        /// A stored empty string is kept as is for both names, because the loader replaces only
        /// null. A missing MFR name becomes empty, while a missing switch name becomes COM2.
        /// </summary>
        public static string PortModuleMFRNumber = "";
        public static int PortModuleMFRSpeed = 19200;
        public static string PortModuleSwicheraNumber = "";
        public static int PortModuleSwicheraSpeed = 19200;

        /// <summary>
        /// The factory value depends on VersionAppMain: it is 2 when VersionAppMain equals 1504 and
        /// 10 otherwise. The loader applies no fallback.
        /// </summary>
        public static int GradesAverageCount = 3;

        /// <summary>
        /// Loaded and saved, but not changed by ValoresFabrica.
        /// </summary>
        public static double HectareasAux = 0;

        /// <summary>
        /// A load turns any value below 1, including a missing one, into 20.5, the same as the
        /// factory value.
        /// </summary>
        public static double AnchoLabor = 0;
        public static bool IsDosisActive = false ;

        public static int SpeedAverageCount = 5;

        public static bool ModoTrabajoBarra = false ;
        public static double dKMetrosLatitud = 1849.1;
        /// <summary>
        /// Saved under the name iCmPorLedFv3; a stored or missing 0 loads as 30.
        /// </summary>
        public static int CmPerLed = 30;
        
        public static int TypeAntena = 0;
        public static int iApertura = 45 ;
        public static double OffsetAntenaX = 0;
        public static double OffsetAntenaY = 0;

        /// <summary>
        /// DistanceOutReference has no fallback; its factory value is 15, against an initializer of
        /// 5.
        /// </summary>
        public static bool SimulatorContinue = true ;
        public static bool SimulatorAutoRef = true;
        public static double DistanceOutReference = 5;

        /// <summary>
        /// The factory value of SpeedUmbralMin is 0.12, against 0.5 here.
        /// </summary>
        public static bool FilterSpeedZeroEnable = true ;
        public static double SpeedUmbralMin = 0.5;

        public static bool ReadGradesEnableWithSpeed = true;
        public static int ReadGradesConditionSpeed = 1;
        
        /// <summary>
        /// Machine drawing colors. When the stored text is empty or missing, the bar, tractor and
        /// triangle colors fall back to sColorNS.Yellow and the second bar color falls back to
        /// sColorNS.Transparency.
        /// </summary>
        public static string MachineColorBar = sColorNS.Yellow;
        public static string MachineColorBarB = sColorNS.Transparency;
        public static string MachineColorTractor = sColorNS.Yellow;
        public static string MachineColorTriangle = sColorNS.Yellow;

        public static float MachineAlfaBar;
        public static float MachineAlfaTractor;
        public static float MachineAlfaTriangle;


        /// <summary>
        /// CuMaDistanceToAdd is the one setting in this group stored without the v3 suffix; load
        /// and save both use the bare name.
        /// </summary>
        public static float CuMaDistanceToAdd = 0.4f;
        /// <summary>
        /// Starts at -1, and a factory reset sets it back to -1. The loader has no fallback, so a
        /// missing value becomes 0 rather than -1.
        /// </summary>
        public static int CuMaSpAnOffsetIndex = -1;
        public static int CuMaTrayectoryAverageCount = 3;
        public static int CuMaSpAnAverageCount = 3;
        /// <summary>
        /// The initializer is 3.0 while the factory value is 1.2.
        /// </summary>
        public static float CuMaFactorAjustmentSpeedAngular = (float)3.0;
        public static bool CuToUsedGradeGpsAlways = true;

        public static bool CorVirProEnableAngularComponent = true;
        /// <summary>
        /// The initializer and factory value are 5, and every successful load leaves it between 4
        /// and 10.
        /// </summary>
        public static int CorVirCountDivisionSeccion = 5;



        /// <summary>
        /// Packs a dash-separated color string into one int: the first part goes to bits 16 to 23,
        /// the second to bits 8 to 15 and the third to the low byte. Shift binds tighter than OR,
        /// so each part is shifted before they are combined. Example: "173-216-230" gives 173*65536
        /// + 216*256 + 230 = 11393254. Parts after the third are ignored. Fewer than three parts
        /// throws IndexOutOfRangeException, and a non-numeric part throws FormatException.
        /// </summary>
        public static int ConvertStringColorToInt(string S)
        {
            string[] SubStr = S.Split('-');
            return Convert.ToInt32(SubStr[0]) << 16 |
                Convert.ToInt32(SubStr[1]) << 8 |
                Convert.ToInt32(SubStr[2]);
        }

        /// <summary>
        /// en esta funcion se lee desde el registro los valores dejados para usarse una vez inicializada la aplicacion
        /// </summary>
        public static void GetInfoFromRegistry()
        {
            // Registry.Users serves only as the parent for OpenSubKey. The variable then holds the
            // opened subkey, which the finally block closes.
            RegistryKey _RegistryRoot = null;
            try
            {
                _RegistryRoot = Registry.Users;
                // OpenSubKey returns null when the subkey does not exist and opens it read-only
                // otherwise. With null, the first GetValue throws, and the catch below applies
                // factory values and saves them.
                _RegistryRoot = _RegistryRoot.OpenSubKey("Software\\CM4\\CONTROL-VRI");
                // General rule for every read in this method: GetValue returns null for an absent
                // value, and Convert turns null into 0, false or 0.0, so many settings below treat
                // 0 as missing. Values are stored as text, so each Convert call parses a string
                // and throws on malformed text.
                MenuSectionsOpcionsPage = Convert.ToInt32(_RegistryRoot.GetValue("MenuSectionsOpcionsPagev3"));
                MenuConfModuloTestSolapa = Convert.ToInt32(_RegistryRoot.GetValue("MenuConfModuloTestSolapaV3")) ;
                ProInsPage = Convert.ToInt32(_RegistryRoot.GetValue("ProInformeConfPagev3"));
                MenuConfReventa = Convert.ToInt32(_RegistryRoot.GetValue("MenuConfReventa"));
 
                TimerPatron = Convert.ToInt32(_RegistryRoot.GetValue("TimerPatron"));
                if (TimerPatron == 0)
                {
                    TimerPatron = 100;
                }

                TimerShp = Convert.ToInt32(_RegistryRoot.GetValue("TimerShp"));
                if (TimerShp == 0)
                {
                    TimerShp = 1;
                }

                TimerRMCandVTG = Convert.ToInt32(_RegistryRoot.GetValue("TimerRMCandVTG"));
                if (TimerRMCandVTG == 0)
                {
                    TimerRMCandVTG = 1;
                }

                TimerBar = Convert.ToInt32(_RegistryRoot.GetValue("TimerBar"));
                if (TimerBar == 0)
                {
                    TimerBar = 5;
                }

                TimerSaveMapshp = Convert.ToInt32(_RegistryRoot.GetValue("TimerSaveMapshp"));
                if (TimerSaveMapshp == 0)
                {
                    TimerSaveMapshp = 3000;
                }

                TimerUpdateCorteAll = Convert.ToInt32(_RegistryRoot.GetValue("TimerUpdateCorteAll"));
                if (TimerUpdateCorteAll == 0)
                {
                    TimerUpdateCorteAll = 2;
                }

                TimerSaveMapshpSeed = Convert.ToInt32(_RegistryRoot.GetValue("TimerSaveMapshpSeed"));
     
                
                SpeedManualMode = Convert.ToBoolean(_RegistryRoot.GetValue("SpeedManualModev3"));
                SpeedManualValue = Convert.ToSingle(_RegistryRoot.GetValue("SpeedManualValuev3"));
                SpeedManualEnableFuntion = Convert.ToBoolean(_RegistryRoot.GetValue("SpeedManualEnableFuntionv3"));
        
                AlarmEnableSirena = Convert.ToBoolean(_RegistryRoot.GetValue("AlarmEnableSirenav3"));
                AlarmSonoraTimerEnable = Convert.ToInt32(_RegistryRoot.GetValue("AlarmSonoraTimerEnablev3"));


                BarLightWithAntReal = Convert.ToBoolean(_RegistryRoot.GetValue("BarLightWithAntRealv3"));
                                
                // The cast requires a string value. SaveToRegistry always writes text, and an
                // empty or missing value restores the ARGB default.
                ColorBackgroundDay = (string)_RegistryRoot.GetValue("ColorBackgroundDayv3");
                if(ColorBackgroundDay == String.Empty || ColorBackgroundDay == null)
                {
                    ColorBackgroundDay = Color.Yellow.ToArgb().ToString();
                }

                ColorBackgroundNight = (string)_RegistryRoot.GetValue("ColorBackgroundNightv3");
                if(ColorBackgroundNight == String.Empty || ColorBackgroundNight == null)
                {
                    ColorBackgroundNight =  Color.Blue.ToArgb().ToString();
                }

                ModeLightingMap = (ModeLighting)Convert.ToByte(_RegistryRoot.GetValue("ModeLightingMapv3"));
                ForceSectionVirtualSpecial = Convert.ToBoolean(_RegistryRoot.GetValue("ForceSectionVirtualSpecialv3"));
                
                UnitProduct = (TypeOfUnit)Convert.ToByte(_RegistryRoot.GetValue("UnitProductv3"));

                // This read has its own try/catch, so malformed text sets the flag to false
                // instead of aborting the load and resetting every setting.
                try
                {
                    EnableMasterToOffWhitSpeedZero = Convert.ToBoolean(_RegistryRoot.GetValue("EnableMasterToOffWhitSpeedZerov3"));
                }
                catch
                {
                    EnableMasterToOffWhitSpeedZero = false;
                }

                ModuleMFRMode1 = (ModuleMFRMode)Convert.ToByte(_RegistryRoot.GetValue("ModuleMFRModev3"));
                ModuleSwichera1 = (ModuleSwichera)Convert.ToByte(_RegistryRoot.GetValue("ModuleSwicheraModev3"));

                EnableSecctionOffWithPlayModeManual = Convert.ToBoolean(_RegistryRoot.GetValue("EnableSecctionOffWithPlayModeManualv3"));
                SectionsManualBack = Convert.ToUInt16(_RegistryRoot.GetValue("SecctionsBackManualv3"));
                SectionsOverPorcentMin = Convert.ToSingle(_RegistryRoot.GetValue("SectionsOverPorcentMinv3"));

                VariModeWorkSystem = (ModeWorkSystem)Convert.ToByte(_RegistryRoot.GetValue("VariModeWorkSystemv3"));
                VariModeConsigna = (ModeConsigna)Convert.ToByte(_RegistryRoot.GetValue("VariModeConsignav3"));
                
                VariModoSetpointRpm = Convert.ToBoolean(_RegistryRoot.GetValue("VariModoSetpointRpmv3"));
                VariModoInfoRmp = Convert.ToBoolean(_RegistryRoot.GetValue("VariModoInforRmpv3"));
                VariDosisManual = Convert.ToSingle(_RegistryRoot.GetValue("VariDosisManual2v3"));
                VariDosisManual1 = Convert.ToSingle(_RegistryRoot.GetValue("VariDosisManual1v3"));
                VariDosisManual2 = Convert.ToSingle(_RegistryRoot.GetValue("VariDosisManual0v3"));
                VariDosisManual3 = Convert.ToSingle(_RegistryRoot.GetValue("VariDosisManual3v3"));
                VariDosisManualKeySelected = Convert.ToInt32(_RegistryRoot.GetValue("VariDosisManualKeySelectedv3"));
                VariTestEjeRpmSetpoint = Convert.ToSingle(_RegistryRoot.GetValue("VariTestEjeRpmSetpointv3"));

                VariCalibTurns = Convert.ToInt32(_RegistryRoot.GetValue("VariCalibTurnsv3"));
                VariCalibPorcentage = Convert.ToInt32(_RegistryRoot.GetValue("VariCalibPorcentagev3"));
                VariCalibMode = Convert.ToInt32(_RegistryRoot.GetValue("VariCalibModev3"));

                SectAnticipoOnTimerMs = Convert.ToSingle(_RegistryRoot.GetValue("SectAnticipoOnTimerMsv3"));
                SectAnticipoOffTimerMs = Convert.ToSingle(_RegistryRoot.GetValue("SectAnticipoOffTimerMsv3"));

                TestSpeed = Convert.ToByte(_RegistryRoot.GetValue("TestSpeedv3"));
                TestLxHa = Convert.ToInt32(_RegistryRoot.GetValue("TestLxHav3"));
                TestPower = Convert.ToByte(_RegistryRoot.GetValue("TestPowerv3"));


                RegCapacityTank = Convert.ToInt16(_RegistryRoot.GetValue("RegCapacityTankv3"));
                RegLevelMinimumTank = Convert.ToInt16(_RegistryRoot.GetValue("RegLevelMinimumTankv3"));
                RegPorcentToleranceRegulation = Convert.ToByte(_RegistryRoot.GetValue("RegPorcentToleranceRegulationv3"));


                PlayStopExternEnable = Convert.ToBoolean(_RegistryRoot.GetValue("PlayStopExternEnablev3"));
                PlayStopAutoEnable = Convert.ToBoolean(_RegistryRoot.GetValue("PlayStopAutoEnablev3"));

                DSK = (string)_RegistryRoot.GetValue("DSKv3");
                if (DSK != sProgramacionMaquina.DSK1 &&
                   DSK != sProgramacionMaquina.DSK2 &&
                   DSK != sProgramacionMaquina.DSK3 &&
                   DSK != sProgramacionMaquina.DSK4 &&
                   DSK != sProgramacionMaquina.DSK5)
                {
                    DSK = sProgramacionMaquina.DSK1;
                }
            
                HoraToUpdateDevice = Convert.ToBoolean(_RegistryRoot.GetValue("HoraToUpdateDevicev3"));
                HoraAjusteGPS = Convert.ToDouble(_RegistryRoot.GetValue("HoraAjusteGPSv3"));
                HoraAjusteDevice = Convert.ToDouble(_RegistryRoot.GetValue("HoraAjusteDevicev3"));

                MakeFactoryDefault = Convert.ToBoolean(_RegistryRoot.GetValue("MakeFactoryDefaultv3"));
                FactorPositionMachine = Convert.ToInt32(_RegistryRoot.GetValue("FactorPositionMachinev3"));

                PathWorksJob = (String)_RegistryRoot.GetValue("PathWorksJob");

                PathWorksApp = (String)_RegistryRoot.GetValue("PathWorksApp");

                // A stored or missing 0 reads back as 1.0, so ZoomPerimetro cannot be kept at 0.
                ZoomPerimetro = Convert.ToDouble(_RegistryRoot.GetValue("ZoomPerimetrov3"));
                if (ZoomPerimetro == 0)
                {
                    ZoomPerimetro = 1.0;
                }

                PathRunApplication = (String)_RegistryRoot.GetValue("PathRunApplication");
                if (PathRunApplication == string.Empty || PathRunApplication == null)
                {
                    PathRunApplication = @"\Storage\data\";
                }

                DriveUSB = (String)_RegistryRoot.GetValue("DriveUSBv3");
                if (DriveUSB == string.Empty || DriveUSB == null)
                {
                    DriveUSB = @"\USB Disk";
                }

                DriveSD = (String)_RegistryRoot.GetValue("DriveSDv3");
                if (DriveSD == String.Empty || DriveSD == null)
                {
                    DriveSD = @"\My Documents";
                }

                ToUpdateApplication = Convert.ToBoolean(_RegistryRoot.GetValue("ToUpdateApplicationv3"));
                ToRunGpsCar = Convert.ToBoolean(_RegistryRoot.GetValue("ToRunGpsCarv3"));

                Idioma = Convert.ToInt32(_RegistryRoot.GetValue("Idiomav3"));
                CenterRotationImagesPorcentY = Convert.ToInt32(_RegistryRoot.GetValue("CenterRotationImagesPorcentYv3"));
                
                EnableInfoFabricante = Convert.ToBoolean(_RegistryRoot.GetValue("EnableInfoFabricantev3"));
                EnableKeyOtherConf = Convert.ToBoolean(_RegistryRoot.GetValue("EnableKeyOtherConfv3"));
                EnableKeyFeedBack = Convert.ToBoolean(_RegistryRoot.GetValue("EnableKeyFeedBackv3"));
                EnableMenuEx = Convert.ToBoolean(_RegistryRoot.GetValue("EnableMenuExv3"));
                EnableInfoSaveFile = Convert.ToBoolean(_RegistryRoot.GetValue("EnableInfoSaveFilev3"));
                EnableInfoPortSeed = Convert.ToBoolean(_RegistryRoot.GetValue("EnableInfoPortSeedv3"));
                EnableKeyTestSensor = Convert.ToBoolean(_RegistryRoot.GetValue("EnableKeyTestSensorv3"));
                EnablePanelCorteVirtualInfoTest = Convert.ToBoolean(_RegistryRoot.GetValue("EnablePanelCorteVirtualInfoTestv3"));
                EnableKeysModeModulo = Convert.ToBoolean(_RegistryRoot.GetValue("EnableKeysModeModulov3"));
                

                // Values from 1 to 5 are kept as stored, while 0 (also what a missing value reads
                // as) and anything above 5 become 1. Example: 7 loads as 1 and 3 stays 3.
                DemoNumber = Convert.ToInt32(_RegistryRoot.GetValue("DemoNumberv3"));
                if (DemoNumber == 0 || DemoNumber > 5)
                {
                    DemoNumber = 1;
                }

                // No fallback: a missing value leaves MapAppFile null instead of the \data
                // initializer.
                MapAppFile = (String)_RegistryRoot.GetValue("MapAppFilev3");

                MapAppZoomGrf = Convert.ToSingle(_RegistryRoot.GetValue("MapAppZoomGrfv3"));
                if (MapAppZoomGrf == 0)
                {
                    MapAppZoomGrf = 1.0f;
                }

                VariPanelConsignaManualEnable = Convert.ToBoolean(_RegistryRoot.GetValue("VariPanelConsignaManualEnablev3"));
                VariPanelConsignaManualEnable = true;

                
                // Each name is built by appending the index to the prefix, such as
                // MapAppRangePorcentv30 for index 0. SaveToRegistry builds the same names, so the
                // prefixes in both methods must stay identical.
                for (int T = 0; T < MapAppRangePorcent.Length; T++)
                {
                    MapAppRangePorcent[T] = Convert.ToInt32(_RegistryRoot.GetValue("MapAppRangePorcentv3" + T.ToString()));
                }
                for (int T = 0; T < MapAppRangeColor.Length; T++)
                {
                    MapAppRangeColor[T] = Convert.ToInt32(_RegistryRoot.GetValue("MapAppRangeColorv3" + T.ToString()));
                }

                MapAppTimerCheckColor = Convert.ToInt32(_RegistryRoot.GetValue("MapAppTimerCheckColorv3"));
                
                ZoomMulti = Convert.ToDouble(_RegistryRoot.GetValue("ZoomMultiv3"));
                TimerShp = Convert.ToInt32(_RegistryRoot.GetValue("TimerShp"));
                if (TimerShp == 0)
                {
                    TimerShp = 1;
                }
                Zoom = Convert.ToDouble(_RegistryRoot.GetValue("Zoomv3"));

             
               
                if (Zoom == 0)
                {
                    Zoom = 1.0;
                }

                TypeOfGuie = (TypesPoint.TypeCuves)Convert.ToInt32(_RegistryRoot.GetValue("TypeOfGuiev3"));
                VirtualAntennaCameraGradeGps =  Convert.ToBoolean(_RegistryRoot.GetValue("VirtualAntennaCameraGradeGpsv3"));
                
                SectionsToUse = Convert.ToBoolean(_RegistryRoot.GetValue("SectionsToUsev3"));
                SectionsEnablePaint = Convert.ToBoolean(_RegistryRoot.GetValue("SectionsEnablePaintv3"));
                SectionsOverPorcent = Convert.ToSingle(_RegistryRoot.GetValue("SectionsOverPorcentv3"));
                SectionsCount = Convert.ToInt32(_RegistryRoot.GetValue("SectionsCountv3"));
               
                // Each section length has its own try/catch, so one unreadable entry falls back to
                // 5 without stopping the rest of the load. These names carry no v3 suffix.
                for (int T = 0; T < SectionsLength.Length; T++)
                {
                    string Nem = "SectionsLength" + Convert.ToString(T);
                    try
                    {
                        SectionsLength[T] = Convert.ToSingle(_RegistryRoot.GetValue(Nem));
                        // Lengths under 0.5, including a missing value read as 0, become 5, while
                        // 0.5 itself is kept. Example: a stored 0.3 loads as 5.
                        if (SectionsLength[T] < 0.5f)
                        {
                            SectionsLength[T] = 5;
                        }
                    }
                    catch
                    {
                        SectionsLength[T] = 5;
                    }
                }
                DesDistanceRectToPoint = Convert.ToSingle(_RegistryRoot.GetValue("DesDistanceRectToPointv3"));
                DistanceMinimumTwoPoint = Convert.ToSingle(_RegistryRoot.GetValue("DistanceMinimumTwoPointv3"));
                DistanceMaximumTwoPoint = Convert.ToSingle(_RegistryRoot.GetValue("DistanceMaximumTwoPointv3"));
                
                IsOpenFileJobSave = Convert.ToBoolean(_RegistryRoot.GetValue("IsOpenFileJobSavev3"));
                IsOpenFileJob = Convert.ToBoolean(_RegistryRoot.GetValue("IsOpenFileJobv3"));
                FileToJob = (string)_RegistryRoot.GetValue("FileToJobv3");
           
            
                ShpJobToReferenceToGps = Convert.ToBoolean(_RegistryRoot.GetValue("ShpJobToReferenceToGpsv3"));
                EnabledShowJob = Convert.ToBoolean(_RegistryRoot.GetValue("EnabledShowJobv3"));

                ColorNoZolapado = (string)(_RegistryRoot.GetValue("ColorNoZolapadov3"));
                if (ColorNoZolapado == String.Empty || ColorNoZolapado == null)
                {
                    ColorNoZolapado = sColorNS.Yellow;
                }

                ColorPalygonInProcess = (string)(_RegistryRoot.GetValue("ColorPolygonInProcessv3"));
                if (ColorPalygonInProcess == String.Empty || ColorPalygonInProcess == null)
                {
                    ColorPalygonInProcess = sColorNS.Yellow;
                }

                // Read as a double and narrowed to float to match the field. A stored or missing 0
                // becomes 1.0.
                FactorSolapamiento = (float)Convert.ToDouble(_RegistryRoot.GetValue("FactorSolapamientov3"));
                if (FactorSolapamiento == 0)
                {
                    FactorSolapamiento = 1.0f;
                }
                
                MapShpAlfa = Convert.ToSingle(_RegistryRoot.GetValue("MapShpAlfav3"));
                TypeOfZolapamiento = Convert.ToInt32(_RegistryRoot.GetValue("TypeOfZolapamientov3"));
                PercentageScreenAlfaH = Convert.ToInt32(_RegistryRoot.GetValue("PercentageScreenAlfaHv3"));
                PercentageScreenAlfaV = Convert.ToInt32(_RegistryRoot.GetValue("PercentageScreenAlfaVv3"));
                AlfaPositionY = Convert.ToInt32(_RegistryRoot.GetValue("AlfaPositionYv3"));
                
                DesAngular = Convert.ToDouble(_RegistryRoot.GetValue("DesAngularv3"));
                SoftTurnFactor = Convert.ToSingle(_RegistryRoot.GetValue("SoftTurnFactorv3"));
                SoftTurnCount = Convert.ToInt32(_RegistryRoot.GetValue("SoftTurnCountv3"));
                FactorAjusteDiscriminacion = Convert.ToDouble(_RegistryRoot.GetValue("FactorAjusteDiscriminacionv3"));
                // The test uses a tiny threshold rather than an equality check, so zero and
                // negative values both become 1.0. Example: -2 loads as 1.0, while 0.5 stays 0.5.
                if (FactorAjusteDiscriminacion < 1e-010)
                {
                    FactorAjusteDiscriminacion = 1.0;
                }

                MapJobEnableMarkAnticipo = Convert.ToBoolean(_RegistryRoot.GetValue("MapJobEnableMarkAnticipov3"));
                MapJobFactorAjustmentSpeedAngular = Convert.ToSingle(_RegistryRoot.GetValue("MapJobFactorAjustmentSpeedAngularv3"));
                MapJobEnableDiscriminate = Convert.ToBoolean(_RegistryRoot.GetValue("MapJobEnableDiscriminatev3"));

                GrillaVisible =  Convert.ToBoolean(_RegistryRoot.GetValue("GrillaVisiblev3"));
                ZoomBandera = Convert.ToDouble(_RegistryRoot.GetValue("ZoomBanderav3"));
                BanderasVisible = Convert.ToBoolean(_RegistryRoot.GetValue("BanderasVisiblev3"));
                ZoomNumberPass = Convert.ToDouble(_RegistryRoot.GetValue("ZoomNumberPassv3"));
                ZoomAnchoPass = Convert.ToDouble(_RegistryRoot.GetValue("ZoomAnchoPassv3"));
                CountPass = Convert.ToInt32(_RegistryRoot.GetValue("CountPassv3"));
                ExtendRectaAB = Convert.ToDouble(_RegistryRoot.GetValue("ExtendRectaABv3"));


                GuieCorrectionA = Convert.ToBoolean(_RegistryRoot.GetValue("GuieCorrectionAv3"));
                GuieCorrectionB = Convert.ToBoolean(_RegistryRoot.GetValue("GuieCorrectionBv3"));


                GuiaLineaAnchoLinea = Convert.ToDouble(_RegistryRoot.GetValue("GuiaLineaAnchoLineav3"));
                GuiaLineaZoomInfo = Convert.ToDouble(_RegistryRoot.GetValue("GuiaLineaZoomInfov3"));
                GuiaLineaColorLinea = (string)_RegistryRoot.GetValue("GuiaLineaColorLineav3");
                // Only a string with exactly three dash-separated parts is kept, the shape
                // ConvertStringColorToInt reads. Example: "0-0-255" stays, while "0-0", "1-2-3-4"
                // or "12" becomes sColorNS.Yellow.
                if(((GuiaLineaColorLinea == string.Empty)) || (GuiaLineaColorLinea == null))
                {
                    GuiaLineaColorLinea = sColorNS.Yellow;
                }
                else
                {
                    if (GuiaLineaColorLinea.Split('-').Length != 3)
                    {
                        GuiaLineaColorLinea = sColorNS.Yellow;
                    }
                }

                GuiaCurvaAnchoLinea = Convert.ToDouble(_RegistryRoot.GetValue("GuiaCurvaAnchoLineav3"));
                GuiaCurvaZoomInfo = Convert.ToDouble(_RegistryRoot.GetValue("GuiaCurvaZoomInfov3"));
                // Same empty, missing and three-part checks as the line guide color; the head and
                // parallel colors below repeat them.
                GuiaCurvaColorLinea = (string)_RegistryRoot.GetValue("GuiaCurvaColorLineav3");
                if(((GuiaCurvaColorLinea == string.Empty)) || (GuiaCurvaColorLinea == null))
                {
                    GuiaCurvaColorLinea = sColorNS.Yellow;
                }
                else
                {
                    if (GuiaCurvaColorLinea.Split('-').Length != 3)
                    {
                        GuiaCurvaColorLinea = sColorNS.Yellow;
                    }
                }
              
                GuiaHeadAnchoLinea = Convert.ToDouble(_RegistryRoot.GetValue("GuiaHeadAnchoLineav3"));
                GuiaHeadZoomInfo = Convert.ToDouble(_RegistryRoot.GetValue("GuiaHeadZoomInfov3"));
                GuiaHeadColorLinea =(string) _RegistryRoot.GetValue("GuiaHeadColorLineav3");
                if(((GuiaHeadColorLinea == string.Empty)) || (GuiaHeadColorLinea == null))
                {
                    GuiaHeadColorLinea = sColorNS.Yellow;
                }
                else
                {
                    if (GuiaHeadColorLinea.Split('-').Length != 3)
                    {
                        GuiaHeadColorLinea = sColorNS.Yellow;
                    }
                }
                GuiaParallelAnchoLinea = Convert.ToDouble(_RegistryRoot.GetValue("GuiaParallelAnchoLineav3"));
                GuiaParallelZoomInfo = Convert.ToDouble(_RegistryRoot.GetValue("GuiaParallelZoomInfov3"));
                GuiaParallelColorLinea = (string)_RegistryRoot.GetValue("GuiaParallelColorLineav3");
                if(((GuiaParallelColorLinea == string.Empty)) || (GuiaParallelColorLinea == null))
                {
                    GuiaParallelColorLinea = sColorNS.Yellow;
                }
                else
                {
                    if (GuiaParallelColorLinea.Split('-').Length != 3)
                    {
                        GuiaParallelColorLinea = sColorNS.Yellow;
                    }
                }

                UmbralCurveDistanceToRect = Convert.ToDouble(_RegistryRoot.GetValue("UmbralCurveDistanceToRectv3"));
                UmbralCurveDistanceToPointMax = Convert.ToDouble(_RegistryRoot.GetValue("UmbralCurveDistanceToPointMaxv3"));
                UmbralCurveDistanceToPointMin = Convert.ToDouble(_RegistryRoot.GetValue("UmbralCurveDistanceToPointMinv3"));
                UmbralCurveGradesToRect = Convert.ToDouble(_RegistryRoot.GetValue("UmbralCurveGradesToRectv3"));
                
                UmbralHeadDistanceToRect = Convert.ToDouble(_RegistryRoot.GetValue("UmbralHeadDistanceToRectv3"));
                UmbralHeadDistanceToPointMax = Convert.ToDouble(_RegistryRoot.GetValue("UmbralHeadDistanceToPointMaxv3"));
                UmbralHeadDistanceToPointMin = Convert.ToDouble(_RegistryRoot.GetValue("UmbralHeadDistanceToPointMinv3"));
                UmbralHeadGradesToRect = Convert.ToDouble(_RegistryRoot.GetValue("UmbralHeadGradesToRectv3"));

                GuieModoA = Convert.ToBoolean(_RegistryRoot.GetValue("GuieModoAv3"));
                GuieModoB = Convert.ToBoolean(_RegistryRoot.GetValue("GuieModoBv3"));
                GuieModoC = Convert.ToBoolean(_RegistryRoot.GetValue("GuieModoCv3"));
 

                GuieControlDoubleA = Convert.ToDouble(_RegistryRoot.GetValue("GuieControlDoubleAv3"));
                GuieControlDoubleB = Convert.ToDouble(_RegistryRoot.GetValue("GuieControlDoubleBv3"));
                GuieControlDoubleC = Convert.ToDouble(_RegistryRoot.GetValue("GuieControlDoubleCv3"));

                // Neither the antenna port name nor its speed gets a fallback, so a missing value
                // leaves the name null and the speed 0.
                PortAntenaNumber = (string)_RegistryRoot.GetValue("PortAntenaNumberv3");
                PortAntenaSpeed = Convert.ToInt32(_RegistryRoot.GetValue("PortAntenaSpeedv3"));

                // Only a missing value (null) is replaced; an empty stored string is kept as the
                // port name.
                PortAntenaNumberEx = (string)_RegistryRoot.GetValue("PortAntenaNumberExv3");
                if(PortAntenaNumberEx == null)
                {
                    PortAntenaNumberEx = "COM1";
                }


                // A zero or missing speed becomes 38400, while the initializer and ValoresFabrica
                // both use 19200 for this port.
                PortAntenaSpeedEx = Convert.ToInt32(_RegistryRoot.GetValue("PortAntenaSpeedExv3"));
                if(PortAntenaSpeedEx == 0)
                {
                    PortAntenaSpeedEx = 38400;
                }

                PortModuleNumber = (string)_RegistryRoot.GetValue("PortModuleNumberv3");
                if(PortModuleNumber == null )
                {
                    PortModuleNumber = "COM2";
                }

                // A zero or missing speed falls back to 38400, while ValoresFabrica uses 19200 for
                // this port.
                PortModuleSpeed = Convert.ToInt32(_RegistryRoot.GetValue("PortModuleSpeedv3"));
                if(PortModuleSpeed == 0)
                {
                    PortModuleSpeed = 38400;
                }

                // A missing MFR port name becomes empty, the same as the factory value.
                PortModuleMFRNumber = (string)_RegistryRoot.GetValue("PortModuleMFRNumberv3");
                if(PortModuleMFRNumber == null)
                {
                    PortModuleMFRNumber = "";
                }
                PortModuleMFRSpeed = Convert.ToInt32(_RegistryRoot.GetValue("PortModuleMFRSpeedv3"));
                if(PortModuleMFRSpeed == 0)
                {
                    PortModuleMFRSpeed = 19200;
                }

                // A missing switch port name becomes COM2, whereas ValoresFabrica sets it empty.
                // The zero-speed fallback below is 19200, whereas the factory speed is 38400.
                PortModuleSwicheraNumber = (string)_RegistryRoot.GetValue("PortModuleSwicheraNumberv3");
                if(PortModuleSwicheraNumber == null)
                {
                    PortModuleSwicheraNumber = "COM2";
                }

                PortModuleSwicheraSpeed = Convert.ToInt32(_RegistryRoot.GetValue("PortModuleSwicheraSpeedv3"));
                if(PortModuleSwicheraSpeed == 0)
                {
                    PortModuleSwicheraSpeed = 19200;
                }


                SpeedAverageCount = Convert.ToInt32(_RegistryRoot.GetValue("SpeedAverageCountv3"));
                TimerBar = Convert.ToInt32(_RegistryRoot.GetValue("TimerBar"));
                if (TimerBar == 0)
                {
                    TimerBar = 5;
                }
                GradesAverageCount = Convert.ToInt32(_RegistryRoot.GetValue("GradesAverageCountv3"));

                HectareasAux = Convert.ToDouble(_RegistryRoot.GetValue("HectareasAuxv3"));
                ModoTrabajoBarra = Convert.ToBoolean(_RegistryRoot.GetValue("ModoTrabajoBarrav3"));
             
            
                // Any width under 1, including a missing value, becomes 20.5. Example: 0.8 loads
                // as 20.5, while 1.0 stays.
                AnchoLabor = Convert.ToDouble(_RegistryRoot.GetValue("AnchoLaborv3"));
                if(AnchoLabor < 1)
                {
                    AnchoLabor = 20.5;
                }

                iApertura = Convert.ToInt32(_RegistryRoot.GetValue("iAperturav3"));
                // The registry name iCmPorLedFv3 differs from the field name, and SaveToRegistry
                // uses the same name.
                CmPerLed = Convert.ToInt32(_RegistryRoot.GetValue("iCmPorLedFv3"));
                if(CmPerLed == 0)
                {
                    CmPerLed = 30;
                }

                TypeAntena = Convert.ToInt32(_RegistryRoot.GetValue("TypeAntenav3"));
                OffsetAntenaX = Convert.ToDouble(_RegistryRoot.GetValue("OffsetAntenaXv3"));
                OffsetAntenaY = Convert.ToDouble(_RegistryRoot.GetValue("OffsetAntenaYv3"));
                
                SimulatorContinue = Convert.ToBoolean(_RegistryRoot.GetValue("SimulatorContinuev3"));
                SimulatorAutoRef = Convert.ToBoolean(_RegistryRoot.GetValue("SimulatorAutoRefv3"));
                DistanceOutReference = Convert.ToDouble(_RegistryRoot.GetValue("DistanceOutReferencev3"));
                
                FilterSpeedZeroEnable = Convert.ToBoolean(_RegistryRoot.GetValue("FilterSpeedZeroEnablev3"));
                SpeedUmbralMin = Convert.ToDouble(_RegistryRoot.GetValue("SpeedUmbralMinv3"));

                ReadGradesEnableWithSpeed = Convert.ToBoolean(_RegistryRoot.GetValue("ReadGradesEnableWithSpeedv3"));
                ReadGradesConditionSpeed = Convert.ToInt32(_RegistryRoot.GetValue("ReadGradesConditionSpeedv3"));

                MachineAlfaBar = Convert.ToSingle(_RegistryRoot.GetValue("MachineAlfaBarv3"));
                MachineColorBar = (string)(_RegistryRoot.GetValue("MachineColorBarv3"));
                if(MachineColorBar == String.Empty || MachineColorBar == null)
                {
                    MachineColorBar = sColorNS.Yellow;
                }
                MachineColorBarB = (string)(_RegistryRoot.GetValue("MachineColorBarBv3"));
                if(MachineColorBarB == String.Empty || MachineColorBarB == null)
                {
                    MachineColorBarB = sColorNS.Transparency;
                }

                MachineAlfaTractor = Convert.ToSingle(_RegistryRoot.GetValue("MachineAlfaTractorv3"));
                MachineColorTractor = (string)(_RegistryRoot.GetValue("MachineColorTractorv3"));
                if(MachineColorTractor == String.Empty ||  MachineColorTractor == null)
                {
                    MachineColorTractor = sColorNS.Yellow;
                }

                MachineAlfaTriangle = Convert.ToSingle(_RegistryRoot.GetValue("MachineAlfaTrianglev3"));
                MachineColorTriangle =(string) (_RegistryRoot.GetValue("MachineColorTrianglev3"));
                if(MachineColorTriangle == String.Empty ||  MachineColorTriangle == null)
                {
                    MachineColorTriangle = sColorNS.Yellow;
                }

                CuMaDistanceToAdd = Convert.ToSingle(_RegistryRoot.GetValue("CuMaDistanceToAdd"));
                CuMaSpAnOffsetIndex = Convert.ToInt32(_RegistryRoot.GetValue("CuMaSpAnOffsetIndexv3"));
                CuMaTrayectoryAverageCount = Convert.ToInt32(_RegistryRoot.GetValue("CuMaTrayectoryAverageCountv3"));
                CuMaSpAnAverageCount = Convert.ToInt32(_RegistryRoot.GetValue("CuMaSpAnAverageCountv3"));
                CuMaFactorAjustmentSpeedAngular = Convert.ToSingle(_RegistryRoot.GetValue("CuMaFactorAjustmentSpeedAngularv3"));
                CuToUsedGradeGpsAlways = Convert.ToBoolean(_RegistryRoot.GetValue("CuToUsedGradeGpsAlwaysv3"));

                CorVirProEnableAngularComponent = Convert.ToBoolean(_RegistryRoot.GetValue("CorVirProEnableAngularComponentv3"));
                CorVirCountDivisionSeccion = Convert.ToInt32(_RegistryRoot.GetValue("CorVirCountDivisionSeccionv3"));
                // Clamps the value into 4 to 10. Example: a stored 12 loads as 10, and a missing
                // value read as 0 loads as 4.
                if (CorVirCountDivisionSeccion > 10) CorVirCountDivisionSeccion = 10;
                if (CorVirCountDivisionSeccion < 4) CorVirCountDivisionSeccion = 4;

            }
            catch
            {
                // The message box is created before the reset but shown only after SaveToRegistry,
                // so the factory values are already written when the alert appears. If that save
                // fails, its own error dialog appears first.
                CMensajeOK Msg = new CMensajeOK( "¡ TaldaFen !" , "¡ Alerta Inicializacion !" );
                // Any exception not caught inside the block lands here, possibly after some fields
                // already hold loaded values. ValoresFabrica overwrites the fields it covers, and
                // fields it does not assign keep whatever was loaded or initialized.
                ValoresFabrica();
                // SaveToRegistry creates the subkey if it was missing, so the next load can find
                // it.
                SaveToRegistry();
                Msg.ShowDialog();
                Msg.Dispose();
            }
            finally
            {
                // The key is closed whether the load ended well or not.
                if (_RegistryRoot != null)
                {
                    _RegistryRoot.Close();
                }
            }
        }

        /// <summary>
        /// Writes every persisted field under the names GetInfoFromRegistry reads. Values go in as
        /// strings: numbers and booleans through Convert.ToString (booleans as True or False),
        /// enums as their byte value, and TypeOfGuie as its int value. If one SetValue throws, the
        /// values before it are already stored and the rest are not. The failure is reported only
        /// through the dialog and is not rethrown.
        /// </summary>
        public static void SaveToRegistry()
        {
            RegistryKey _RegistryRoot = null;
            try
            {
                _RegistryRoot = Registry.Users;
                // CreateSubKey opens the subkey for writing and creates it first if it is absent.
                _RegistryRoot = _RegistryRoot.CreateSubKey("Software\\CM4\\CONTROL-VRI");

                _RegistryRoot.SetValue("MenuSectionsOpcionsPagev3", Convert.ToString(MenuSectionsOpcionsPage));
                _RegistryRoot.SetValue("MenuConfModuloTestSolapaV3", Convert.ToString(MenuConfModuloTestSolapa));
                _RegistryRoot.SetValue("ProInformeConfPagev3", Convert.ToString(ProInsPage));
                _RegistryRoot.SetValue("MenuConfReventa", Convert.ToString(MenuConfReventa));
                _RegistryRoot.SetValue("TimerPatron", Convert.ToString(TimerPatron));
                _RegistryRoot.SetValue("TimerShp", Convert.ToString(TimerShp));
                _RegistryRoot.SetValue("TimerRMCandVTG", Convert.ToString(TimerRMCandVTG));
                _RegistryRoot.SetValue("TimerBar", Convert.ToString(TimerBar));
                _RegistryRoot.SetValue("TimerSaveMapshp", Convert.ToString(TimerSaveMapshp));
                _RegistryRoot.SetValue("TimerUpdateCorteAll", Convert.ToString(TimerUpdateCorteAll));

                _RegistryRoot.SetValue("TimerSaveMapshpSeed", Convert.ToString(TimerSaveMapshpSeed));

                _RegistryRoot.SetValue("SpeedManualModev3", Convert.ToString(SpeedManualMode));
                _RegistryRoot.SetValue("SpeedManualValuev3", Convert.ToString(SpeedManualValue));
                _RegistryRoot.SetValue("SpeedManualEnableFuntionv3", Convert.ToString(SpeedManualEnableFuntion));
                _RegistryRoot.SetValue("AlarmEnableSirenav3", Convert.ToString(AlarmEnableSirena));
                _RegistryRoot.SetValue("AlarmSonoraTimerEnablev3", Convert.ToString(AlarmSonoraTimerEnable));
                
                _RegistryRoot.SetValue("BarLightWithAntRealv3", Convert.ToString(BarLightWithAntReal));
                _RegistryRoot.SetValue("ColorBackgroundDayv3", Convert.ToString(ColorBackgroundDay));
                _RegistryRoot.SetValue("ColorBackgroundNightv3", Convert.ToString(ColorBackgroundNight));
                // Enums are cast to byte before conversion so the text is a number, which
                // GetInfoFromRegistry reads back with Convert.ToByte. Converting the enum directly
                // would store its member name, which Convert.ToByte cannot parse.
                _RegistryRoot.SetValue("ModeLightingMapv3", Convert.ToString((byte)ModeLightingMap));
                _RegistryRoot.SetValue("ForceSectionVirtualSpecialv3", Convert.ToString(ForceSectionVirtualSpecial));
                _RegistryRoot.SetValue("UnitProductv3", Convert.ToString((byte)UnitProduct));
             

                _RegistryRoot.SetValue("EnableMasterToOffWhitSpeedZerov3", Convert.ToString(EnableMasterToOffWhitSpeedZero));

                _RegistryRoot.SetValue("ModuleMFRModev3",Convert.ToString((byte)ModuleMFRMode1));
                _RegistryRoot.SetValue("ModuleSwicheraModev3", Convert.ToString((byte)ModuleSwichera1));

                _RegistryRoot.SetValue("PlayStopExternEnablev3", Convert.ToString(PlayStopExternEnable));
                _RegistryRoot.SetValue("PlayStopAutoEnablev3", Convert.ToString(PlayStopAutoEnable));

                _RegistryRoot.SetValue("DSKv3", Convert.ToString(DSK));
                _RegistryRoot.SetValue("HoraToUpdateDevicev3", Convert.ToString(HoraToUpdateDevice));
                _RegistryRoot.SetValue("HoraAjusteGPSv3", Convert.ToString(HoraAjusteGPS));
                _RegistryRoot.SetValue("HoraAjusteDevicev3", Convert.ToString(HoraAjusteDevice));
                _RegistryRoot.SetValue("MakeFactoryDefaultv3", Convert.ToString(MakeFactoryDefault));
                _RegistryRoot.SetValue("FactorPositionMachinev3", Convert.ToString(FactorPositionMachine));
                _RegistryRoot.SetValue("ZoomPerimetrov3", Convert.ToString(ZoomPerimetro));
                _RegistryRoot.SetValue("PathRunApplication", Convert.ToString(PathRunApplication));
                _RegistryRoot.SetValue("DriveUSBv3", Convert.ToString(DriveUSB));
                _RegistryRoot.SetValue("DriveSDv3", Convert.ToString(DriveSD));
                _RegistryRoot.SetValue("PathWorksJob", Convert.ToString(PathWorksJob));
                _RegistryRoot.SetValue("PathWorksApp", Convert.ToString(PathWorksApp));
                
                _RegistryRoot.SetValue("ToUpdateApplicationv3", Convert.ToString(ToUpdateApplication));
                _RegistryRoot.SetValue("ToRunGpsCarv3", Convert.ToString(ToRunGpsCar));
                _RegistryRoot.SetValue("Idiomav3", Convert.ToString(Idioma));
                _RegistryRoot.SetValue("CenterRotationImagesPorcentYv3", Convert.ToString(CenterRotationImagesPorcentY));

                _RegistryRoot.SetValue("EnableInfoFabricantev3", Convert.ToString(EnableInfoFabricante));
                _RegistryRoot.SetValue("EnableKeyOtherConfv3", Convert.ToString(EnableKeyOtherConf));
                _RegistryRoot.SetValue("EnableKeyFeedBackv3", Convert.ToString(EnableKeyFeedBack));
                _RegistryRoot.SetValue("EnableMenuExv3", Convert.ToString(EnableMenuEx));
                _RegistryRoot.SetValue("EnableInfoSaveFilev3", Convert.ToString(EnableInfoSaveFile));
                _RegistryRoot.SetValue("EnableInfoPortSeedv3", Convert.ToString(EnableInfoPortSeed));
                _RegistryRoot.SetValue("EnableKeyTestSensorv3", Convert.ToString(EnableKeyTestSensor));
                _RegistryRoot.SetValue("EnablePanelCorteVirtualInfoTestv3", Convert.ToString(EnablePanelCorteVirtualInfoTest));
                _RegistryRoot.SetValue("EnableKeysModeModulov3", Convert.ToString(EnableKeysModeModulo));

                _RegistryRoot.SetValue("DemoNumberv3", Convert.ToString(DemoNumber));

                _RegistryRoot.SetValue("EnableSecctionOffWithPlayModeManualv3", Convert.ToString(EnableSecctionOffWithPlayModeManual));
                _RegistryRoot.SetValue("SecctionsBackManualv3", Convert.ToString(SectionsManualBack));
                _RegistryRoot.SetValue("SectionsOverPorcentMinv3", Convert.ToString(SectionsOverPorcentMin));

                _RegistryRoot.SetValue("VariModeWorkSystemv3", Convert.ToString((byte)VariModeWorkSystem));
                _RegistryRoot.SetValue("VariModeConsignav3", Convert.ToString((byte)VariModeConsigna));
                
                _RegistryRoot.SetValue("VariModoSetpointRpmv3", Convert.ToString(VariModoSetpointRpm));
                _RegistryRoot.SetValue("VariModoInforRmpv3", Convert.ToString(VariModoInfoRmp));
                // Crossed names with the same pairing as the loader: VariDosisManual goes to
                // VariDosisManual2v3 and VariDosisManual2 to VariDosisManual0v3.
                _RegistryRoot.SetValue("VariDosisManual2v3", Convert.ToString(VariDosisManual));
                _RegistryRoot.SetValue("VariDosisManual1v3", Convert.ToString(VariDosisManual1));
                _RegistryRoot.SetValue("VariDosisManual0v3", Convert.ToString(VariDosisManual2));
                _RegistryRoot.SetValue("VariDosisManual3v3", Convert.ToString(VariDosisManual3));
                _RegistryRoot.SetValue("VariDosisManualKeySelectedv3", Convert.ToString(VariDosisManualKeySelected));
                _RegistryRoot.SetValue("VariPanelConsignaManualEnablev3", Convert.ToString(VariPanelConsignaManualEnable));

                _RegistryRoot.SetValue("TestSpeedv3", Convert.ToString(TestSpeed));
                _RegistryRoot.SetValue("TestLxHav3", Convert.ToString(TestLxHa));
                _RegistryRoot.SetValue("TestPowerv3", Convert.ToString(TestPower));

                _RegistryRoot.SetValue("RegCapacityTankv3", Convert.ToString(RegCapacityTank));
                _RegistryRoot.SetValue("RegLevelMinimumTankv3", Convert.ToString(RegLevelMinimumTank));
                _RegistryRoot.SetValue("RegPorcentToleranceRegulationv3", Convert.ToString(RegPorcentToleranceRegulation));
                

                // The index suffix and the loops bounded by array length must match the loader's,
                // or the seven entries of each table will not round-trip.
                for (int T = 0; T < MapAppRangePorcent.Length; T++)
                {
                    _RegistryRoot.SetValue("MapAppRangePorcentv3" + Convert.ToString(T), Convert.ToString(MapAppRangePorcent[T]));
                }
                for (int T = 0; T < MapAppRangeColor.Length; T++)
                {
                    _RegistryRoot.SetValue("MapAppRangeColorv3" + Convert.ToString(T), Convert.ToString(MapAppRangeColor[T]));
                }
                _RegistryRoot.SetValue("MapAppTimerCheckColorv3", Convert.ToString(MapAppTimerCheckColor));
                // MapAppFile and FileToJob are passed as strings without Convert.ToString and are
                // stored as text like the rest.
                _RegistryRoot.SetValue("MapAppFilev3", MapAppFile);
                _RegistryRoot.SetValue("MapAppZoomGrfv3", Convert.ToString(MapAppZoomGrf));

                _RegistryRoot.SetValue("VariTestEjeRpmSetpointv3", Convert.ToString(VariTestEjeRpmSetpoint));

                _RegistryRoot.SetValue("VariCalibTurnsv3", Convert.ToString(VariCalibTurns));
                _RegistryRoot.SetValue("VariCalibPorcentagev3", Convert.ToString(VariCalibPorcentage));
                _RegistryRoot.SetValue("VariCalibModev3", Convert.ToString(VariCalibMode));
                _RegistryRoot.SetValue("SectAnticipoOnTimerMsv3", Convert.ToString(SectAnticipoOnTimerMs));
                _RegistryRoot.SetValue("SectAnticipoOffTimerMsv3", Convert.ToString(SectAnticipoOffTimerMs));
                
                _RegistryRoot.SetValue("ZoomMultiv3", Convert.ToString(ZoomMulti));
                _RegistryRoot.SetValue("TimerShp", Convert.ToString(TimerShp));
                _RegistryRoot.SetValue("Zoomv3", Convert.ToString(Zoom));
                // Written as the int value, matching the Convert.ToInt32 read and cast on load.
                _RegistryRoot.SetValue("TypeOfGuiev3", Convert.ToString((int)TypeOfGuie));
                _RegistryRoot.SetValue("VirtualAntennaCameraGradeGpsv3", Convert.ToString(VirtualAntennaCameraGradeGps));
                _RegistryRoot.SetValue("SectionsToUsev3", Convert.ToString(SectionsToUse));
                _RegistryRoot.SetValue("SectionsEnablePaintv3", Convert.ToString(SectionsEnablePaint));

                _RegistryRoot.SetValue("SectionsOverPorcentv3", Convert.ToString(SectionsOverPorcent));
                _RegistryRoot.SetValue("SectionsCountv3", Convert.ToString(SectionsCount));
                
                // All 16 lengths are written whatever SectionsCount says, so lengths beyond that
                // count are kept too.
                for (int T = 0; T < SectionsLength.Length; T++)
                {
                    _RegistryRoot.SetValue("SectionsLength" + Convert.ToString(T), Convert.ToString(SectionsLength[T]));
                }
                    

                _RegistryRoot.SetValue("IsOpenFileJobSavev3", Convert.ToString(IsOpenFileJobSave));
                _RegistryRoot.SetValue("IsOpenFileJobv3", Convert.ToString(IsOpenFileJob));
                _RegistryRoot.SetValue("FileToJobv3", FileToJob);
                
                _RegistryRoot.SetValue("EnabledShowJobv3", Convert.ToString(EnabledShowJob));
                _RegistryRoot.SetValue("ShpJobToReferenceToGpsv3", Convert.ToString(ShpJobToReferenceToGps));

                _RegistryRoot.SetValue("DistanceMinimumTwoPointv3", Convert.ToString(DistanceMinimumTwoPoint));
                _RegistryRoot.SetValue("DistanceMaximumTwoPointv3", Convert.ToString(DistanceMaximumTwoPoint));
                _RegistryRoot.SetValue("DesDistanceRectToPointv3", Convert.ToString(DesDistanceRectToPoint));

                _RegistryRoot.SetValue("ColorNoZolapadov3", Convert.ToString(ColorNoZolapado));
                _RegistryRoot.SetValue("ColorPolygonInProcessv3", Convert.ToString(ColorPalygonInProcess));

                _RegistryRoot.SetValue("MapShpAlfav3", Convert.ToString(MapShpAlfa));
                _RegistryRoot.SetValue("FactorSolapamientov3", Convert.ToString(FactorSolapamiento));
                _RegistryRoot.SetValue("TypeOfZolapamientov3", Convert.ToString(TypeOfZolapamiento));
                _RegistryRoot.SetValue("PercentageScreenAlfaHv3", Convert.ToString(PercentageScreenAlfaH));
                _RegistryRoot.SetValue("PercentageScreenAlfaVv3", Convert.ToString(PercentageScreenAlfaV));
                _RegistryRoot.SetValue("AlfaPositionYv3", Convert.ToString(AlfaPositionY));

                _RegistryRoot.SetValue("DesAngularv3", Convert.ToString(DesAngular));
                _RegistryRoot.SetValue("SoftTurnFactorv3", Convert.ToString(SoftTurnFactor));
                _RegistryRoot.SetValue("SoftTurnCountv3", Convert.ToString(SoftTurnCount));
                _RegistryRoot.SetValue("FactorAjusteDiscriminacionv3", Convert.ToString(FactorAjusteDiscriminacion));

                _RegistryRoot.SetValue("MapJobEnableMarkAnticipov3", Convert.ToString(MapJobEnableMarkAnticipo));
                _RegistryRoot.SetValue("MapJobFactorAjustmentSpeedAngularv3", Convert.ToString(MapJobFactorAjustmentSpeedAngular));
                _RegistryRoot.SetValue("MapJobEnableDiscriminatev3", Convert.ToString(MapJobEnableDiscriminate));

                _RegistryRoot.SetValue("GrillaVisiblev3",Convert.ToString(GrillaVisible));
                _RegistryRoot.SetValue("BanderasVisiblev3",Convert.ToString(BanderasVisible));
                _RegistryRoot.SetValue("ZoomBanderav3",Convert.ToString(ZoomBandera));

                _RegistryRoot.SetValue("ZoomAnchoPassv3",Convert.ToString(ZoomAnchoPass));
                _RegistryRoot.SetValue("ZoomNumberPassv3",Convert.ToString(ZoomNumberPass));
                _RegistryRoot.SetValue("ExtendRectaABv3",Convert.ToString(ExtendRectaAB));
                _RegistryRoot.SetValue("CountPassv3",Convert.ToString(CountPass));

                _RegistryRoot.SetValue("GuieCorrectionAv3", Convert.ToString(GuieCorrectionA));
                _RegistryRoot.SetValue("GuieCorrectionBv3", Convert.ToString(GuieCorrectionB));

                _RegistryRoot.SetValue("GuiaLineaAnchoLineav3",Convert.ToString(GuiaLineaAnchoLinea));
                _RegistryRoot.SetValue("GuiaLineaZoomInfov3",Convert.ToString(GuiaLineaZoomInfo));
                _RegistryRoot.SetValue("GuiaLineaColorLineav3",Convert.ToString(GuiaLineaColorLinea));

                _RegistryRoot.SetValue("GuiaCurvaAnchoLineav3",Convert.ToString(GuiaCurvaAnchoLinea));
                _RegistryRoot.SetValue("GuiaCurvaZoomInfov3",Convert.ToString(GuiaCurvaZoomInfo));
                _RegistryRoot.SetValue("GuiaCurvaColorLineav3",Convert.ToString(GuiaCurvaColorLinea));

                _RegistryRoot.SetValue("GuiaHeadAnchoLineav3",Convert.ToString(GuiaHeadAnchoLinea));
                _RegistryRoot.SetValue("GuiaHeadZoomInfov3",Convert.ToString(GuiaHeadZoomInfo));
                _RegistryRoot.SetValue("GuiaHeadColorLineav3",Convert.ToString(GuiaHeadColorLinea));

                _RegistryRoot.SetValue("GuiaParallelAnchoLineav3",Convert.ToString(GuiaParallelAnchoLinea));
                _RegistryRoot.SetValue("GuiaParallelZoomInfov3",Convert.ToString(GuiaParallelZoomInfo));
                _RegistryRoot.SetValue("GuiaParallelColorLineav3",Convert.ToString(GuiaParallelColorLinea));

                _RegistryRoot.SetValue("UmbralCurveDistanceToRectv3",Convert.ToString(UmbralCurveDistanceToRect));
                _RegistryRoot.SetValue("UmbralCurveDistanceToPointMaxv3",Convert.ToString(UmbralCurveDistanceToPointMax));
                _RegistryRoot.SetValue("UmbralCurveDistanceToPointMinv3",Convert.ToString(UmbralCurveDistanceToPointMin));
                _RegistryRoot.SetValue("UmbralCurveGradesToRectv3",Convert.ToString(UmbralCurveGradesToRect));

                _RegistryRoot.SetValue("UmbralHeadDistanceToRectv3",Convert.ToString(UmbralHeadDistanceToRect));
                _RegistryRoot.SetValue("UmbralHeadDistanceToPointMaxv3",Convert.ToString(UmbralHeadDistanceToPointMax));
                _RegistryRoot.SetValue("UmbralHeadDistanceToPointMinv3",Convert.ToString(UmbralHeadDistanceToPointMin));
                _RegistryRoot.SetValue("UmbralHeadGradesToRectv3",Convert.ToString(UmbralHeadGradesToRect));

                _RegistryRoot.SetValue("GuieModoAv3",Convert.ToString(GuieModoA));
                _RegistryRoot.SetValue("GuieModoBv3",Convert.ToString(GuieModoB));
                _RegistryRoot.SetValue("GuieModoCv3",Convert.ToString(GuieModoC));


                _RegistryRoot.SetValue("GuieControlDoubleAv3",Convert.ToString(GuieControlDoubleA));
                _RegistryRoot.SetValue("GuieControlDoubleBv3", Convert.ToString(GuieControlDoubleB));
                _RegistryRoot.SetValue("GuieControlDoubleCv3", Convert.ToString(GuieControlDoubleC));

                // Port names are written as is; on load, only some of them get a fallback when the
                // value is missing.
                _RegistryRoot.SetValue("PortAntenaNumberv3", PortAntenaNumber);
                _RegistryRoot.SetValue("PortAntenaSpeedv3", Convert.ToString(PortAntenaSpeed));

                _RegistryRoot.SetValue("PortAntenaNumberExv3", PortAntenaNumberEx);
                _RegistryRoot.SetValue("PortAntenaSpeedExv3", Convert.ToString(PortAntenaSpeedEx));

                _RegistryRoot.SetValue("PortModuleNumberv3", PortModuleNumber);
                _RegistryRoot.SetValue("PortModuleSpeedv3", Convert.ToString(PortModuleSpeed));

                _RegistryRoot.SetValue("PortModuleMFRNumberv3", PortModuleMFRNumber);
                _RegistryRoot.SetValue("PortModuleMFRSpeedv3", Convert.ToString(PortModuleMFRSpeed));

                _RegistryRoot.SetValue("PortModuleSwicheraNumberv3", PortModuleSwicheraNumber);
                _RegistryRoot.SetValue("PortModuleSwicheraSpeedv3", Convert.ToString(PortModuleSwicheraSpeed));

                _RegistryRoot.SetValue("AnchoLaborv3", Convert.ToString(AnchoLabor));
                _RegistryRoot.SetValue("TimerBar", Convert.ToString(TimerBar));
                _RegistryRoot.SetValue("GradesAverageCountv3", Convert.ToString(GradesAverageCount));
             
                _RegistryRoot.SetValue("HectareasAuxv3", Convert.ToString(HectareasAux));
                _RegistryRoot.SetValue("SpeedAverageCountv3", Convert.ToString(SpeedAverageCount));
                        
                _RegistryRoot.SetValue("ModoTrabajoBarrav3", Convert.ToString(ModoTrabajoBarra));
                _RegistryRoot.SetValue("iAperturav3", Convert.ToString(iApertura));
                _RegistryRoot.SetValue("iCmPorLedFv3", Convert.ToString(CmPerLed));
                _RegistryRoot.SetValue("TypeAntenav3", Convert.ToString(TypeAntena));

                _RegistryRoot.SetValue("OffsetAntenaXv3",Convert.ToString(OffsetAntenaX));
                _RegistryRoot.SetValue("OffsetAntenaYv3",Convert.ToString(OffsetAntenaY));

                _RegistryRoot.SetValue("SimulatorContinuev3",Convert.ToString(SimulatorContinue));
                _RegistryRoot.SetValue("SimulatorAutoRefv3",Convert.ToString(SimulatorAutoRef));
                _RegistryRoot.SetValue("DistanceOutReferencev3",Convert.ToString(DistanceOutReference));

                _RegistryRoot.SetValue("FilterSpeedZeroEnablev3",Convert.ToString(FilterSpeedZeroEnable));
                _RegistryRoot.SetValue("SpeedUmbralMinv3",Convert.ToString(SpeedUmbralMin));
                _RegistryRoot.SetValue("ReadGradesEnableWithSpeedv3",Convert.ToString(ReadGradesEnableWithSpeed));
                _RegistryRoot.SetValue("ReadGradesConditionSpeedv3",Convert.ToString(ReadGradesConditionSpeed));

                _RegistryRoot.SetValue("MachineAlfaBarv3",Convert.ToString(MachineAlfaBar));
                _RegistryRoot.SetValue("MachineColorBarv3",Convert.ToString(MachineColorBar));
                _RegistryRoot.SetValue("MachineColorBarBv3",Convert.ToString(MachineColorBarB));

                _RegistryRoot.SetValue("MachineAlfaTractorv3",Convert.ToString(MachineAlfaTractor));
                _RegistryRoot.SetValue("MachineColorTractorv3",Convert.ToString(MachineColorTractor));

                _RegistryRoot.SetValue("MachineAlfaTrianglev3",Convert.ToString(MachineAlfaTriangle));
                _RegistryRoot.SetValue("MachineColorTrianglev3",Convert.ToString(MachineColorTriangle));


                _RegistryRoot.SetValue("CuMaDistanceToAdd",Convert.ToString(CuMaDistanceToAdd));
                _RegistryRoot.SetValue("CuMaSpAnOffsetIndexv3",Convert.ToString(CuMaSpAnOffsetIndex));
                _RegistryRoot.SetValue("CuMaTrayectoryAverageCountv3",Convert.ToString(CuMaTrayectoryAverageCount));
                _RegistryRoot.SetValue("CuMaSpAnAverageCountv3",Convert.ToString(CuMaSpAnAverageCount));
                _RegistryRoot.SetValue("CuMaFactorAjustmentSpeedAngularv3",Convert.ToString(CuMaFactorAjustmentSpeedAngular));
                _RegistryRoot.SetValue("CuToUsedGradeGpsAlwaysv3",Convert.ToString(CuToUsedGradeGpsAlways));

                _RegistryRoot.SetValue("CorVirProEnableAngularComponentv3", Convert.ToString(CorVirProEnableAngularComponent));
                _RegistryRoot.SetValue("CorVirCountDivisionSeccionv3", Convert.ToString(CorVirCountDivisionSeccion));
            }
            catch
            {
                // The failure is only shown, not rethrown, so the caller continues as if the save
                // had finished.
                CMensajeOK Msg = new CMensajeOK("¡ TaldaFen !", "¡ Error al grabar Reg !");
                Msg.ShowDialog();
                Msg.Dispose();
            }
            finally
            {
                // The key is closed whether every value was written or not.
                if (_RegistryRoot != null)
                {
                    _RegistryRoot.Close();
                }
            }
        }

        /// <summary>
        /// Assigns factory values to the settings in memory only; nothing is stored until
        /// SaveToRegistry runs, as the reset path in GetInfoFromRegistry does. Fields it does not
        /// assign keep their current values, so a reset after a partial load mixes loaded and
        /// factory values. These include Idioma, HectareasAux, the drive and path strings, the
        /// job-file fields, MapAppFile, ToUpdateApplication and ToRunGpsCar.
        /// </summary>
        public static void ValoresFabrica()
        {
            MenuSectionsOpcionsPage = 0;
            MenuConfModuloTestSolapa = 1;
            ProInsPage = 0;
            MenuConfReventa = 0;
            
            
            // TimerShp (2) and TimerBar (4) differ from both their initializers and the loader's
            // zero fallbacks, which are 1 and 5.
            TimerPatron = 100;
            TimerShp = 2;
            TimerRMCandVTG = 1;
            TimerBar = 4;
            TimerSaveMapshp = 3000;
            TimerUpdateCorteAll = 2;
            TimerSaveMapshpSeed = 20;
            
            SpeedManualMode = false ;
            SpeedManualValue = 10;
            SpeedManualEnableFuntion = false;

            // The siren is on after a reset, although the field initializer is false.
            AlarmEnableSirena = true ;
            AlarmSonoraTimerEnable = 6;
            MapAppTimerCheckColor = 6;

            BarLightWithAntReal = true ;
            // Uses the same ARGB text format as the initializers, not the dash-separated form.
            ColorBackgroundDay = Color.Yellow.ToArgb().ToString();
            ColorBackgroundNight = Color.Blue.ToArgb().ToString();
            ModeLightingMap = ModeLighting.Day;
            ForceSectionVirtualSpecial = false;
            EnableMasterToOffWhitSpeedZero = false;

            ModuleMFRMode1 = ModuleMFRMode.NoUse;
            ModuleSwichera1 = ModuleSwichera.NoUse;

            EnableSecctionOffWithPlayModeManual = true;
            SectionsManualBack = 0;
            SectionsOverPorcentMin = 45;
            
            VariModeWorkSystem = ModeWorkSystem.Map;
            VariModeConsigna = ModeConsigna.Manual;
            VariModoSetpointRpm = false;
            VariModoInfoRmp = false;
            VariDosisManual = 80;
            VariDosisManual1 = 50;
            VariDosisManual2 = 70;
            VariDosisManual3 = 85;
            VariDosisManualKeySelected = 1;
            VariPanelConsignaManualEnable = true;
            VariTestEjeRpmSetpoint = 50;
            VariCalibTurns = 5;
            VariCalibPorcentage = 50;
            VariCalibMode = 0;

            SectAnticipoOnTimerMs = 1000;
            SectAnticipoOffTimerMs = 50;

            TestSpeed = 18;
            TestLxHa = 80;
            TestPower = 100;

            RegCapacityTank = 3200;
            RegLevelMinimumTank = 0;
            RegPorcentToleranceRegulation = 30;

            PlayStopExternEnable = true;
            PlayStopAutoEnable = true;

            // A factory reset falls back to DSK2, unlike the loader's DSK1, and only when the
            // current DSK is not one of the five accepted values. Example: a null DSK becomes
            // DSK2, while a DSK equal to DSK4 stays DSK4.
            if (DSK != sProgramacionMaquina.DSK1 &&
           DSK != sProgramacionMaquina.DSK2 &&
           DSK != sProgramacionMaquina.DSK3 &&
           DSK != sProgramacionMaquina.DSK4 &&
           DSK != sProgramacionMaquina.DSK5)
            {
                DSK = sProgramacionMaquina.DSK2;
            }


            HoraToUpdateDevice = false;
            HoraAjusteGPS = -3;
            HoraAjusteDevice =5;

            FactorPositionMachine = 70;
            ZoomPerimetro = 1;

            CenterRotationImagesPorcentY = 70;

            EnableInfoFabricante = false;
            EnableKeyOtherConf = false;
            EnableKeyFeedBack = false;
            EnableMenuEx = false;
            EnableInfoSaveFile = false;
            EnableInfoPortSeed = false;
            EnableKeyTestSensor = false;
            EnablePanelCorteVirtualInfoTest = false;
            EnableKeysModeModulo = true;
            
            DemoNumber = 1;
                 
            // Fills all seven slots. The map tables must keep seven entries each to match their
            // array sizes and the save loops.
            MapAppRangeColor[0] = 0x00F60000;
            MapAppRangeColor[1] = 0x00C86E00;
            MapAppRangeColor[2] = 0x00F6F600;
            MapAppRangeColor[3] = 0x001A9600;
            MapAppRangeColor[4] = 0x000000DC;
            MapAppRangeColor[5] = 0x0000AADC;
            MapAppRangeColor[6] = 0x008CC8F6;

            // Values fall symmetrically from 80 at both ends to 0 at index 3.
            MapAppRangePorcent[0] = 80;
            MapAppRangePorcent[1] = 40;
            MapAppRangePorcent[2] = 20;
            MapAppRangePorcent[3] = 0;
            MapAppRangePorcent[4] = 20;
            MapAppRangePorcent[5] = 40;
            MapAppRangePorcent[6] = 80;

            MapAppZoomGrf = 1;
            ZoomMulti = 1;
            // The factory zoom is 650, against 30 in the initializer and 1.0 from the loader's
            // zero fallback.
            Zoom = 650;
            VirtualAntennaCameraGradeGps = true;
            
            SectionsToUse = false;
            SectionsEnablePaint = false;
            SectionsOverPorcent = 100;
            SectionsCount = 3;
            // Resets all 16 lengths to 5, not just the first SectionsCount of them; 5 is also the
            // value the loader uses for bad entries.
            for (int T = 0; T < SectionsLength.Length; T++)
            {
                SectionsLength[T] = 5.00f;
            }

            DesDistanceRectToPoint = 0.7f;
            DistanceMinimumTwoPoint = 1.6f;
            DistanceMaximumTwoPoint = 20;
            
            ColorNoZolapado = sColorNS.Yellow;
            ColorPalygonInProcess = sColorNS.Yellow;

            FactorSolapamiento = 1f;
            MapShpAlfa = 0.6f;
            TypeOfZolapamiento = 0;
            PercentageScreenAlfaH = 70;
            PercentageScreenAlfaV = 100;
            AlfaPositionY = 0;

            DesAngular = 120;
            SoftTurnFactor = 0.25f;
            SoftTurnCount = 8;
            FactorAjusteDiscriminacion = 3;

            MapJobEnableMarkAnticipo = false;
            MapJobFactorAjustmentSpeedAngular = 1.2f;
            MapJobEnableDiscriminate = true;

            GrillaVisible = false;
            BanderasVisible = false;
            ZoomBandera = 0.05;
            ZoomAnchoPass = 0.2;
            ZoomNumberPass = 0.3;
            ExtendRectaAB = 1200;
            CountPass = 70;


            GuieCorrectionA = false;
            GuieCorrectionB = false;
            
            GuiaLineaAnchoLinea = 1.0;
            GuiaLineaZoomInfo = 1.0;
            GuiaLineaColorLinea = sColorNS.Yellow;

            GuiaCurvaAnchoLinea = 1.0;
            GuiaCurvaZoomInfo = 1.0;
            GuiaCurvaColorLinea = sColorNS.Yellow;

            GuiaHeadAnchoLinea = 1.0;
            GuiaHeadZoomInfo = 1.0;
            // The head and parallel guides get their own colors in the three-part dash form that
            // the loader's check accepts, while the line and curve guides use sColorNS.Yellow.
            GuiaHeadColorLinea = "0-0-255";

            GuiaParallelAnchoLinea = 1.0;
            GuiaParallelZoomInfo = 1.0;
            GuiaParallelColorLinea = "173-216-230";

            UmbralHeadDistanceToRect = 0.7;
            UmbralHeadDistanceToPointMax = 50;
            UmbralHeadDistanceToPointMin = 2.5;
            UmbralHeadGradesToRect = 18;


            UmbralCurveDistanceToRect = 0.7;
            UmbralCurveDistanceToPointMax = 5;
            UmbralCurveDistanceToPointMin = 2.0;
            UmbralCurveGradesToRect = 18;

            GuieModoA = false;
            GuieModoB = false;
            GuieModoC = false;

            GuieControlDoubleA = 7;
            GuieControlDoubleB = 1.8;
            GuieControlDoubleC = 50;
                        
            // Factory ports: antenna COM1 at 38400, Ex antenna COM1 at 19200, module COM2 at
            // 19200, MFR empty at 19200 and switch empty at 38400. Several of these differ from
            // the loader's fallbacks for missing values.
            PortAntenaNumber = "COM1";
            PortAntenaSpeed = 38400;

            PortAntenaNumberEx = "COM1";
            PortAntenaSpeedEx = 19200;

            PortModuleNumber = "COM2";
            PortModuleSpeed = 19200;

            PortModuleMFRNumber = "";
            PortModuleMFRSpeed = 19200;

            PortModuleSwicheraNumber = "";
            PortModuleSwicheraSpeed = 38400;
            
            SpeedAverageCount = 5;
            // This class never assigns VersionAppMain, so the test sees whatever was set before
            // the call. With its initial 0, GradesAverageCount becomes 10.
            if (VersionAppMain == 1504)
            {
                GradesAverageCount = 2;
            }
            else
            {
                GradesAverageCount = 10;
            }
            

            TypeAntena = 0 ;
            AnchoLabor = 20.5;
            iApertura = 45;
            CmPerLed = 30;
            // ModoTrabajoBarra is reset to true, although its initializer is false.
            ModoTrabajoBarra = true ;

            OffsetAntenaX = 0;
            OffsetAntenaY = 0;
            
            SimulatorContinue = true ;
            SimulatorAutoRef = true ;
            DistanceOutReference = 15;
            
            FilterSpeedZeroEnable = true ;
            SpeedUmbralMin = 0.12 ;

            ReadGradesEnableWithSpeed = true;
            ReadGradesConditionSpeed =  1;

            MachineColorTractor = sColorNS.Yellow;
            MachineAlfaTractor = 0.600f;
            
            MachineColorTriangle = sColorNS.Yellow;
            MachineAlfaTriangle = 1f;

            MachineColorBar = sColorNS.Yellow;
            MachineColorBarB = sColorNS.Transparency;
            MachineAlfaBar  =  1.0f;
            
            CuMaDistanceToAdd = 0.5f;
            CuMaSpAnOffsetIndex = -1;
            CuMaTrayectoryAverageCount = 3;
            CuMaSpAnAverageCount = 3;
            CuMaFactorAjustmentSpeedAngular = 1.2f ;
            CuToUsedGradeGpsAlways = true;

            CorVirProEnableAngularComponent = true;
            CorVirCountDivisionSeccion = 5;
        }
    }
}
