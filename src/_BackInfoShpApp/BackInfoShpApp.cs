using System;
using Microsoft.Win32;

namespace _BackInfoShpApp
{
    /// <summary>
    /// Settings of the application (prescription) map, kept in the registry beside the other
    /// settings of the terminal.
    /// </summary>
    public static class BackInfoShpApp
    {
        private const string KeyRegistry = "Software\\CM4\\CONTROL-VRI\\ShpApp";

        /// <summary>Above this number of shapes the draw distance depends on the speed.</summary>
        public static int ThresholdPolygonsChangeMethod = 500;
        /// <summary>Shapes farther than this (m) from the machine are not drawn, moving or stopped.</summary>
        public static float MaxDistanceToDrawWork = 200;
        public static float MaxDistanceToDrawStop = 500;
        /// <summary>A dose below 0.1 closes all sections.</summary>
        public static bool SectionOffWithFlowEnable = false;
        /// <summary>The .dbf column (0 = first) that holds the dose.</summary>
        public static int ColumnaDosis = 0;
        /// <summary>The dose where no shape of the map lies.</summary>
        public static float DosisNoColor = 0;

        /// <summary>A first run (no key yet) takes the factory values and saves them.</summary>
        public static void GetInfoFromRegistry()
        {
            RegistryKey _RegistryRoot;
            try
            {
                _RegistryRoot = Registry.Users.OpenSubKey(KeyRegistry);
                ThresholdPolygonsChangeMethod = Convert.ToInt32(_RegistryRoot.GetValue("ThresholdPolygonsChangeMethod"));
                MaxDistanceToDrawWork = Convert.ToSingle(_RegistryRoot.GetValue("MaxDistanceToDrawWork"));
                MaxDistanceToDrawStop = Convert.ToSingle(_RegistryRoot.GetValue("MaxDistanceToDrawStop"));
                SectionOffWithFlowEnable = Convert.ToBoolean(_RegistryRoot.GetValue("SectionOffWithFlowEnable"));
                ColumnaDosis = Convert.ToInt32(_RegistryRoot.GetValue("ColumnaDosis"));
                DosisNoColor = Convert.ToSingle(_RegistryRoot.GetValue("DosisNoColor"));
                _RegistryRoot.Close();
            }
            catch
            {
                ValoresFabrica();
                SaveToRegistry();
            }
        }

        public static void SaveToRegistry()
        {
            try
            {
                RegistryKey _RegistryRoot = Registry.Users.CreateSubKey(KeyRegistry);
                _RegistryRoot.SetValue("ThresholdPolygonsChangeMethod", Convert.ToString(ThresholdPolygonsChangeMethod));
                _RegistryRoot.SetValue("MaxDistanceToDrawWork", Convert.ToString(MaxDistanceToDrawWork));
                _RegistryRoot.SetValue("MaxDistanceToDrawStop", Convert.ToString(MaxDistanceToDrawStop));
                _RegistryRoot.SetValue("SectionOffWithFlowEnable", Convert.ToString(SectionOffWithFlowEnable));
                _RegistryRoot.SetValue("ColumnaDosis", Convert.ToString(ColumnaDosis));
                _RegistryRoot.SetValue("DosisNoColor", Convert.ToString(DosisNoColor));
                _RegistryRoot.Close();
            }
            catch
            {
            }
        }

        public static void ValoresFabrica()
        {
            ThresholdPolygonsChangeMethod = 500;
            MaxDistanceToDrawWork = 200;
            MaxDistanceToDrawStop = 500;
            SectionOffWithFlowEnable = false;
            ColumnaDosis = 0;
            DosisNoColor = 0;
        }
    }
}
