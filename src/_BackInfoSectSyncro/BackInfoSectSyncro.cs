using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace _BackInfoSectSyncro
{
    /// <summary>
    /// Module settings image of the newer firmware: the 1024 layout, field for field, followed by
    /// the section count. It is kept in the registry where the 1024 image is, so both layouts
    /// always carry the same settings, with the section count as one more value there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BackInfoSectSyncro
    {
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
        public byte cRelleno2;
        public byte cCountSections;

        private const string CountSectionsName = "cCountSections";

        public void SaveToRegistry()
        {
            // The shared fields go through the 1024 layout, so both layouts keep the same values;
            // only the section count is written here as one more value.
            Convert<BackInfoSectSyncro, _BackInfoSectSyncro1024.BackInfoSectSyncro>(this).SaveToRegistry();
            try
            {
                RegistryKey key = Registry.Users.CreateSubKey(StringTable.Lookup(402954526));
                // The count is stored as a string; reading it back relies on that form.
                key.SetValue(CountSectionsName, System.Convert.ToString(cCountSections));
                key.Close();
            }
            catch
            {
                _MensajesPro.CMensajeOK message = new _MensajesPro.CMensajeOK(StringTable.Lookup(402955104), StringTable.Lookup(402955150));
                message.ShowDialog();
                message.Dispose();
            }
        }

        public void GetInfoFromRegistry()
        {
            _BackInfoSectSyncro1024.BackInfoSectSyncro old = new _BackInfoSectSyncro1024.BackInfoSectSyncro();
            old.GetInfoFromRegistry();
            // Assigning this replaces every field, and the count arrives as 0, so it must be read
            // after this line.
            this = Convert<_BackInfoSectSyncro1024.BackInfoSectSyncro, BackInfoSectSyncro>(old);
            RegistryKey key = Registry.Users.OpenSubKey(StringTable.Lookup(402954526));
            // A missing key or value gives null, which converts to 0. Text that is not a number
            // from 0 to 255 throws, and nothing here catches it.
            cCountSections = System.Convert.ToByte((string)(key == null ? null : key.GetValue(CountSectionsName)));
            if (key != null)
            {
                key.Close();
            }
        }

        /// <summary>
        /// Copies the fields the two layouts share, byte for byte; the count is left at 0.
        /// </summary>
        private static TTo Convert<TFrom, TTo>(TFrom from)
        {
            // The buffer is sized for this layout. Zeroing it first means any bytes the source
            // does not write, such as the count, read back as 0.
            int size = Marshal.SizeOf(typeof(BackInfoSectSyncro));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(new byte[size], 0, buffer, size);
                // False because the zeroed buffer holds no earlier structure to release.
                Marshal.StructureToPtr(from, buffer, false);
                return (TTo)Marshal.PtrToStructure(buffer, typeof(TTo));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
