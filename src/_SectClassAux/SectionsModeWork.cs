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
        SECTION_SEND_AUTO_VIRTUAL_FROM_MAP = True_GNSS,
        ModeAutomatic = True_GNSS,
        TOTAL = True_GNSS,

        /// <summary>Sections off.</summary>
        Full_OFF = 1,
        Off = Full_OFF,
        SectionOFF = Full_OFF,
        ModeOff = Full_OFF,
        OffModul = Full_OFF,
        PARCIAL = Full_OFF,

        /// <summary>Flow regulator only, no section tiles.</summary>
        Regulador = 2,
        SecsModCorteTirarDervie0ModModulo1 = Regulador,
        ModuloMaestro = Regulador,
        INVERTED = Regulador,

        /// <summary>Module decides the sections, automatic.</summary>
        AutoSimple = 3,
        ModuloSimuladorAutomatico = AutoSimple,
        SECTION_SEND_SPEED_DOSE = AutoSimple,
        ModeSimpleAuto1 = AutoSimple,
        SecsModCorteTirarDervie2ModModulo3 = AutoSimple,
        PWM4 = AutoSimple,

        /// <summary>Module sections, manual tiles.</summary>
        ManualSimple = 4,
        ModuloSimuladorManual = ManualSimple,
        SECTION_SEND_AUTO = ManualSimple,
        ModeSimpleManual = ManualSimple,
        SecsModTirarDervie4ModModulo5 = ManualSimple,
        PWM8 = ManualSimple,

        /// <summary>All sections manual.</summary>
        ManualFull = 5,
        ManualTotal = ManualFull,
        SECTION_SEND_MANUAL = ManualFull,
        SecsModTirarDervie5ModModulo4 = ManualFull,
        PWM12 = ManualFull,

        Test = 6,
        SECTION_SEND_MANUAL_EVERY_SPEED = Test,

        Calibration = 7,
        SECTION_SEND_MANUAL_EVERY_SECOND = Calibration,
        AjusteGeneral = Calibration
    }
}
