/*
 * Holds one set of flow, control-gain, working-width and mode settings and persists them as string
 * values under a single subkey of the HKEY_USERS hive. SaveToRegistry writes each persisted field
 * as decimal text. GetInfoFromRegistry and GetInfoFromRegistryNoMsn read the same value names back
 * and parse each one into its field's type. When a read or parse throws, both loaders apply the
 * ValoresFabrica defaults and write them back, so a later load finds a filled key. Only
 * GetInfoFromRegistry reports that fallback to the user.
 */
namespace _BackInfoSectSyncro1024
{
    /// <summary>
    /// Because this is a struct, the load and reset methods change only the instance they are
    /// called on, and copies taken before the call keep their old values.
    /// </summary>
    public struct BackInfoSectSyncro
    {
        /// <summary>
        /// Byte fields range 0 to 255 and ushort fields 0 to 65535. Stored text outside a field's
        /// range makes the loaders throw OverflowException, which sends them down the defaults
        /// path.
        /// </summary>
        public byte FlowPulsesInterLow;
        public byte FlowPulsesInterHight;
        public ushort FlowResolution;
        public byte Tolerancia;
        public byte FlowAverage;
        public ushort PitKPropor;
        public ushort PitKIntegral;
        public byte PitTiempo;
        public byte PitMaxError;
        public ushort AnchoLabor;
        public byte cTestigo;
        public byte ModesJob;
        /// <summary>
        /// Enum fields are persisted as their numeric value cast to byte. The loaders restore them
        /// by casting the parsed byte back, and that cast does not check whether the number names a
        /// defined member.
        /// </summary>
        public _SectClassAux.SectionsModeWork SectionsModeWork1;
        public _SectClassAux.ValvuleRegModeWork ValvuleRegModeWork1;
        public _SectClassAux.CorteGeneralModeWork CorteGeneralModeWork1;
        public _SectClassAux.CaudalimetroModeWork CaudalimetroModeWork1;
        public byte cPitUmbralIntegral;
        public byte cMasterAddrValvule;
        public ushort LevelTank;
        public ushort AnchoLaborSect0;
        public ushort AnchoLaborSect1;
        public ushort AnchoLaborSect2;
        public ushort AnchoLaborSect3;
        public ushort AnchoLaborSect4;
        public ushort AnchoLaborSect5;
        public ushort AnchoLaborSect6;
        public ushort AnchoLaborSect7;
        public ushort iChangeModeSpeed;
        public byte cInvertSect;
        /// <summary>
        /// cRelleno2 is neither written by SaveToRegistry nor read by either loader.
        /// </summary>
        public byte cRelleno2;
        /// <summary>
        /// Writes every field except cRelleno2, each under its own value name, and shows one
        /// message if any step throws.
        /// </summary>
        public void SaveToRegistry()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.Users;
                key = key.CreateSubKey(StringTable.Lookup(402954526));
                // Each value is stored as text. For example, FlowResolution 600 becomes the string
                // "600", which the loaders parse back with Convert.ToUInt16.
                key.SetValue(StringTable.Lookup(402954510), System.Convert.ToString(FlowPulsesInterLow));
                key.SetValue(StringTable.Lookup(402954551), System.Convert.ToString(FlowPulsesInterHight));
                key.SetValue(StringTable.Lookup(402954578), System.Convert.ToString(FlowResolution));
                key.SetValue(StringTable.Lookup(402954567), System.Convert.ToString(Tolerancia));
                key.SetValue(StringTable.Lookup(402954612), System.Convert.ToString(FlowAverage));
                key.SetValue(StringTable.Lookup(402954650), System.Convert.ToString(PitKPropor));
                key.SetValue(StringTable.Lookup(402954635), System.Convert.ToString(PitKIntegral));
                key.SetValue(StringTable.Lookup(402954686), System.Convert.ToString(PitTiempo));
                key.SetValue(StringTable.Lookup(402954670), System.Convert.ToString(PitMaxError));
                key.SetValue(StringTable.Lookup(402954716), System.Convert.ToString(AnchoLabor));
                key.SetValue(StringTable.Lookup(402954701), System.Convert.ToString(cTestigo));
                key.SetValue(StringTable.Lookup(402954748), System.Convert.ToString(ModesJob));
                // The mode enums are written as numbers, not member names, so the loaders can
                // parse them with Convert.ToByte.
                key.SetValue(StringTable.Lookup(402954735), System.Convert.ToString((byte)SectionsModeWork1));
                key.SetValue(StringTable.Lookup(402954263), System.Convert.ToString((byte)ValvuleRegModeWork1));
                key.SetValue(StringTable.Lookup(402954301), System.Convert.ToString((byte)CorteGeneralModeWork1));
                key.SetValue(StringTable.Lookup(402954329), System.Convert.ToString((byte)CaudalimetroModeWork1));
                key.SetValue(StringTable.Lookup(402954309), System.Convert.ToString(cPitUmbralIntegral));
                key.SetValue(StringTable.Lookup(402954338), System.Convert.ToString(cMasterAddrValvule));
                key.SetValue(StringTable.Lookup(402954379), System.Convert.ToString(LevelTank));
                key.SetValue(StringTable.Lookup(402954427), System.Convert.ToString(AnchoLaborSect0));
                key.SetValue(StringTable.Lookup(402954413), System.Convert.ToString(AnchoLaborSect1));
                key.SetValue(StringTable.Lookup(402954455), System.Convert.ToString(AnchoLaborSect2));
                key.SetValue(StringTable.Lookup(402954489), System.Convert.ToString(AnchoLaborSect3));
                key.SetValue(StringTable.Lookup(402954467), System.Convert.ToString(AnchoLaborSect4));
                key.SetValue(StringTable.Lookup(402955029), System.Convert.ToString(AnchoLaborSect5));
                key.SetValue(StringTable.Lookup(402955071), System.Convert.ToString(AnchoLaborSect6));
                key.SetValue(StringTable.Lookup(402955041), System.Convert.ToString(AnchoLaborSect7));
                key.SetValue(StringTable.Lookup(402955083), System.Convert.ToString(iChangeModeSpeed));
                key.SetValue(StringTable.Lookup(402955122), System.Convert.ToString(cInvertSect));
                key.Close();
            }
            catch
            {
                // A failure at any step, from creating the key to a single write, ends the save at
                // that point. Values written before the failure stay in the registry.
                _MensajesPro.CMensajeOK message = new _MensajesPro.CMensajeOK(StringTable.Lookup(402955104), StringTable.Lookup(402955150));
                message.ShowDialog();
                message.Dispose();
            }
        }

        /// <summary>
        /// Loads every persisted field from the registry. If anything throws, it resets to
        /// defaults, saves them and tells the user.
        /// </summary>
        public void GetInfoFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.Users;
                // OpenSubKey opens the key read-only and returns null when the subkey does not
                // exist. The first GetValue then throws NullReferenceException, so a missing key
                // takes the defaults path.
                key = key.OpenSubKey(StringTable.Lookup(402954526));
                // GetValue returns null for a missing name, and Convert.ToByte of a null string
                // gives 0 without throwing, so one absent value loads as 0 while the rest load
                // normally. Non-numeric text throws FormatException, text such as "300" for a byte
                // throws OverflowException, and a value that is not a string fails the cast.
                FlowPulsesInterLow = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954510)));
                FlowPulsesInterHight = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954551)));
                FlowResolution = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954578)));
                Tolerancia = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954567)));
                FlowAverage = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954612)));
                PitKPropor = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954650)));
                PitKIntegral = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954635)));
                PitTiempo = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954686)));
                PitMaxError = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954670)));
                AnchoLabor = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954716)));
                cTestigo = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954701)));
                ModesJob = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954748)));
                SectionsModeWork1 = (_SectClassAux.SectionsModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954735)));
                ValvuleRegModeWork1 = (_SectClassAux.ValvuleRegModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954263)));
                CorteGeneralModeWork1 = (_SectClassAux.CorteGeneralModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954301)));
                CaudalimetroModeWork1 = (_SectClassAux.CaudalimetroModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954329)));
                cPitUmbralIntegral = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954309)));
                cMasterAddrValvule = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954338)));
                LevelTank = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954379)));
                AnchoLaborSect0 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954427)));
                AnchoLaborSect1 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954413)));
                AnchoLaborSect2 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954455)));
                AnchoLaborSect3 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954489)));
                AnchoLaborSect4 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954467)));
                AnchoLaborSect5 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955029)));
                AnchoLaborSect6 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955071)));
                AnchoLaborSect7 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955041)));
                iChangeModeSpeed = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955083)));
                cInvertSect = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402955122)));
            }
            catch
            {
                // The message is created first, then the defaults are applied and written back
                // before the dialog is shown. If that save also fails, its own message appears
                // before this one. Fields already loaded before the failing read are overwritten
                // by ValoresFabrica, apart from the ones it leaves unassigned.
                _MensajesPro.CMensajeOK message = new _MensajesPro.CMensajeOK(StringTable.Lookup(402955104), StringTable.Lookup(402955168));
                ValoresFabrica();
                SaveToRegistry();
                message.ShowDialog();
                message.Dispose();
            }
            finally
            {
                // The key is closed whether the load ended well or not.
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Performs the same load and the same fallback as GetInfoFromRegistry but shows no message
        /// of its own. SaveToRegistry can still show its dialog if the write-back throws.
        /// </summary>
        public void GetInfoFromRegistryNoMsn()
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.Users;
                key = key.OpenSubKey(StringTable.Lookup(402954526));
                FlowPulsesInterLow = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954510)));
                FlowPulsesInterHight = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954551)));
                FlowResolution = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954578)));
                Tolerancia = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954567)));
                FlowAverage = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954612)));
                PitKPropor = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954650)));
                PitKIntegral = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954635)));
                PitTiempo = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954686)));
                PitMaxError = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954670)));
                AnchoLabor = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954716)));
                cTestigo = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954701)));
                ModesJob = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954748)));
                SectionsModeWork1 = (_SectClassAux.SectionsModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954735)));
                ValvuleRegModeWork1 = (_SectClassAux.ValvuleRegModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954263)));
                CorteGeneralModeWork1 = (_SectClassAux.CorteGeneralModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954301)));
                CaudalimetroModeWork1 = (_SectClassAux.CaudalimetroModeWork)System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954329)));
                cPitUmbralIntegral = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954309)));
                cMasterAddrValvule = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402954338)));
                LevelTank = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954379)));
                AnchoLaborSect0 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954427)));
                AnchoLaborSect1 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954413)));
                AnchoLaborSect2 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954455)));
                AnchoLaborSect3 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954489)));
                AnchoLaborSect4 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402954467)));
                AnchoLaborSect5 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955029)));
                AnchoLaborSect6 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955071)));
                AnchoLaborSect7 = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955041)));
                iChangeModeSpeed = System.Convert.ToUInt16((string)key.GetValue(StringTable.Lookup(402955083)));
                cInvertSect = System.Convert.ToByte((string)key.GetValue(StringTable.Lookup(402955122)));
            }
            catch
            {
                // After the defaults are saved, the next load normally finds every value name
                // present and parseable.
                ValoresFabrica();
                SaveToRegistry();
            }
            finally
            {
                // key is null when OpenSubKey found no subkey, and the check skips Close in that
                // case.
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Sets the defaults in place without touching the registry. Callers that want them stored
        /// call SaveToRegistry afterwards, as both loaders do.
        /// </summary>
        public void ValoresFabrica()
        {
            // AnchoLaborSect0 to AnchoLaborSect7 and cRelleno2 are not assigned here, so they keep
            // their current values, which are 0 in a freshly created struct.
            FlowPulsesInterLow = 25;
            FlowPulsesInterHight = 40;
            FlowResolution = 600;
            Tolerancia = 35;
            FlowAverage = 3;
            PitKPropor = 3000;
            PitKIntegral = 100;
            PitTiempo = 2;
            PitMaxError = 35;
            AnchoLabor = 1000;
            cTestigo = 0;
            ModesJob = 11;
            // The four mode enums reset to their zero value, which SaveToRegistry then stores as
            // "0".
            SectionsModeWork1 = 0;
            ValvuleRegModeWork1 = 0;
            CorteGeneralModeWork1 = 0;
            CaudalimetroModeWork1 = 0;
            cPitUmbralIntegral = 15;
            cMasterAddrValvule = 20;
            LevelTank = 3200;
            iChangeModeSpeed = 0;
            cInvertSect = 0;
        }
    }
}
