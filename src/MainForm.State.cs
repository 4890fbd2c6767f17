using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The main screen's shared state: the types MainForm uses by their bare names and that nothing
/// else defines.
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// Flags and values the timer, the keys and the module links share.
    /// </summary>
    internal static class GlobalState
    {
        public static float Speed;
        public static float Setpoint;
        public static float AppliedDose;
        public static float DrawHeading;
        public static ushort SectionsBits;

        public static bool IsStarted;
        public static bool IsMapping;
        public static bool IsWorkOpen;
        public static bool IsAppMapLoaded;
        public static bool UseVirtualAntenna;
        public static bool IsStopped;
        public static bool RefreshImagesRequested;
        public static bool SaveRequested;
        public static bool DrawMapEnabled;
        public static bool SimulatorRestartArmed;
        public static bool IsMoving;
        public static bool SectionsInUse;
        public static bool IsModuleSystem;
        public static bool IsAutomaticTotal;
        public static bool AutoPlayStop;
        public static bool IsRegulatorUp;
        public static bool IsRegulatorDown;
        public static bool ModuleCheckRequested;
        public static bool VersionRequested;
        public static bool SyncRequested;
        public static bool IsFirmwareNew;
        public static bool PlayRequested;
        public static bool RegulatorModeChanged;
        public static bool SectionsModeChanged;
        public static bool IsReversed;
        public static bool IsSilent;
    }

    /// <summary>
    /// The machine position (relative metres) and heading (degrees) used to draw and guide.
    /// </summary>
    internal static class MachineState
    {
        public static TypesPoint.CPointF Position;
        public static float Heading;
    }

    /// <summary>
    /// The last NMEA sentences received on the antenna port, each with its new-data flag, and
    /// the error counts. The receive handler locks it.
    /// </summary>
    internal class NmeaInput
    {
        public bool IsActive;
        public bool HasNewData;

        // GGA
        public string Gga;
        public bool IsGgaNew;
        // RMC
        public string Rmc;
        public bool IsRmcNew;
        // GSA
        public string Gsa;
        public bool IsGsaNew;
        // VTG
        public string Vtg;
        public bool IsVtgNew;

        // sentences with a wrong checksum
        public int ChecksumErrors;
        // receive errors
        public int ReceiveErrors;
    }

    /// <summary>
    /// Alarm texts of the regulation, tank level and section failure lines.
    /// </summary>
    internal static class AlarmTexts
    {
        public static string Regulation;
        public static string Level;
        public static string SectionFailure;
    }

    internal static class RegulationFlags
    {
        public static bool YesEnable;
        public static bool OutOfTolerance;
    }

    internal static class ReloadFlags
    {
        public static bool YesEnable;
        public static bool LevelLow;
        public static bool LevelCritical;
        public static bool LevelNoticePending;
        public static bool LevelSoundEnabled;
    }

    /// <summary>
    /// Consecutive checks that found a licence file missing.
    /// </summary>
    internal struct FileChecks
    {
        public int MainMissingCount;
        public int FirstKeyMissingCount;
        public int SecondKeyMissingCount;
    }

    FileChecks fileChecks;

    /// <summary>
    /// The system time in the layout of the SYSTEMTIME structure: year, month, day of week, day,
    /// hour, minute, second, milliseconds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SystemTime
    {
        public ushort Year;
        public ushort Month;
        public ushort DayOfWeek;
        public ushort Day;
        public ushort Hour;
        public ushort Minute;
        public ushort Second;
        public ushort Milliseconds;
    }
}
