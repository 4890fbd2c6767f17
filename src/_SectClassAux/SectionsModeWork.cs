namespace _SectClassAux
{
    /// <summary>
    /// Section mode of the module. Byte-backed: it is stored as a byte and marshalled into the
    /// module image. Each file names the modes differently; names for the same mode share a
    /// value, and the names in any one switch stay distinct.
    /// </summary>
    public enum SectionsModeWork : byte
    {
        /// <summary>Automatic sections from the coverage map (GNSS).</summary>
        True_GNSS = 0,
        AutoFull = True_GNSS,
        AutomaticoTotal = True_GNSS,
        ModeAutomatic = True_GNSS,

        /// <summary>Sections off.</summary>
        Full_OFF = 1,
        Off = Full_OFF,
        SectionOFF = Full_OFF,
        ModeOff = Full_OFF,
        OffModul = Full_OFF,

        /// <summary>Flow regulator only, no section tiles.</summary>
        Regulador = 2,
        ModuloMaestro = Regulador,

        /// <summary>Module decides the sections, automatic.</summary>
        AutoSimple = 3,
        ModuloSimuladorAutomatico = AutoSimple,

        /// <summary>Module sections, manual tiles.</summary>
        ManualSimple = 4,
        ModuloSimuladorManual = ManualSimple,

        /// <summary>All sections manual.</summary>
        ManualFull = 5,
        ManualTotal = ManualFull,

        Test = 6,

        Calibration = 7,
        AjusteGeneral = Calibration
    }
}
