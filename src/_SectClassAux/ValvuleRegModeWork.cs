namespace _SectClassAux
{
    /// <summary>
    /// Regulating-valve mode, stored and sent as a byte. Names for the same mode share a value.
    /// </summary>
    public enum ValvuleRegModeWork : byte
    {
        /// <summary>Automatic dose regulation.</summary>
        True_GNSS = 0,
        ModeAutomatic = True_GNSS,
        PorcentajeDosis = True_GNSS,

        CaudalMap = 1,

        /// <summary>Regulator held manual (+/- keys).</summary>
        LockManual = 2,
        ModeManually = LockManual,

        CaudalProp = 3,
        CaudalSeg = 4,

        /// <summary>No regulating valve.</summary>
        Ninguna = 5
    }

    /// <summary>
    /// Master-cut mode, stored as a byte.
    /// </summary>
    public enum CorteGeneralModeWork : byte
    {
        True_GNSS = 0,
        Velocidad2Mod = 1,
        Velocidad3Mod = 2,
        /// <summary>No master valve.</summary>
        Ninguna = 3
    }

    /// <summary>
    /// Flowmeter mode, stored as a byte.
    /// </summary>
    public enum CaudalimetroModeWork : byte
    {
        True_GNSS = 0,
        Yeast = 1
    }

    /// <summary>
    /// What a clear command resets; sent as its number.
    /// </summary>
    public enum TypeClearInfo : byte
    {
    }
}
