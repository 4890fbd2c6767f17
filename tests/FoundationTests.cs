using System;
using System.Runtime.InteropServices;
using _BackInfoSect;
using _FuncionesRS232;
using _SectClassAux;
using Microsoft.Win32;
using Xunit;

namespace Terminal.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void SettingsFirstRunGetFactoryValuesAndRoundTripThroughTheRegistry()
        {
            // An empty registry forces the first-run path.
            TestRegistry.Clear();
            // Set to a value the first run must overwrite.
            BackInfoSect.Zoom = 30;
            var titles = Dialogs.Run(BackInfoSect.GetInfoFromRegistry);
            Assert.Single(titles); // the first-run notice, and no save error: the paths are not set yet
            Assert.Equal(650, BackInfoSect.Zoom); // factory value, not the field's start value
            // The first run writes its factory values back, so the key exists afterwards.
            Assert.NotNull(Registry.Users.OpenSubKey("Software\\CM4\\CONTROL-VRI").GetValue("FileToJobv3"));

            BackInfoSect.Zoom = 70;
            BackInfoSect.PortModuleNumber = "/dev/ttyS7";
            BackInfoSect.VariModeWorkSystem = ModeWorkSystem.MapFlow;
            Assert.Empty(Dialogs.Run(BackInfoSect.SaveToRegistry));
            // Scrambled before reading, so the asserts can only pass on values loaded from the
            // registry.
            BackInfoSect.Zoom = 1;
            BackInfoSect.PortModuleNumber = "";
            BackInfoSect.VariModeWorkSystem = ModeWorkSystem.Map;
            Assert.Empty(Dialogs.Run(BackInfoSect.GetInfoFromRegistry));
            Assert.Equal(70, BackInfoSect.Zoom);
            Assert.Equal("/dev/ttyS7", BackInfoSect.PortModuleNumber);
            Assert.Equal(ModeWorkSystem.MapFlow, BackInfoSect.VariModeWorkSystem);
        }

        [Fact]
        public void ModuleImagesKeepTheOldLayoutAndAddTheSectionCount()
        {
            // The old image is 44 bytes. The new one keeps LevelTank at offset 22 and adds
            // cCountSections at offset 44, just past the old end, so both read the same fields.
            Assert.Equal(44, Marshal.SizeOf(typeof(_BackInfoSectSyncro1024.BackInfoSectSyncro)));
            Assert.Equal(44, (int)Marshal.OffsetOf(typeof(_BackInfoSectSyncro.BackInfoSectSyncro), "cCountSections"));
            Assert.Equal(22, (int)Marshal.OffsetOf(typeof(_BackInfoSectSyncro.BackInfoSectSyncro), "LevelTank"));

            TestRegistry.Clear();
            var image = new _BackInfoSectSyncro.BackInfoSectSyncro
            {
                FlowResolution = 600,
                LevelTank = 1000,
                AnchoLaborSect7 = 250,
                SectionsModeWork1 = SectionsModeWork.ManualSimple,
                cCountSections = 5
            };
            Assert.Empty(Dialogs.Run(image.SaveToRegistry));

            // A default struct, so every asserted value must come from the registry.
            var again = default(_BackInfoSectSyncro.BackInfoSectSyncro);
            again.GetInfoFromRegistry();
            Assert.Equal(1000, again.LevelTank);
            Assert.Equal(250, again.AnchoLaborSect7);
            Assert.Equal(SectionsModeWork.ManualSimple, again.SectionsModeWork1);
            Assert.Equal(5, again.cCountSections);

            // The old layout reads the same settings from the same place.
            var old = default(_BackInfoSectSyncro1024.BackInfoSectSyncro);
            old.GetInfoFromRegistry();
            Assert.Equal(600, old.FlowResolution);
            Assert.Equal(1000, old.LevelTank);

            // Marshals the struct to bytes to check the layout: 1000 is 0x03E8, stored as E8 then
            // 03 at offset 22. The mode is at 16 and the count at 44.
            byte[] bytes = new byte[Marshal.SizeOf(again)];
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            Marshal.StructureToPtr(again, buffer, false);
            Marshal.Copy(buffer, bytes, 0, bytes.Length);
            Marshal.FreeHGlobal(buffer);
            Assert.Equal(new byte[] { 0xE8, 0x03 }, new[] { bytes[22], bytes[23] }); // little-endian
            Assert.Equal((byte)SectionsModeWork.ManualSimple, bytes[16]);
            Assert.Equal(5, bytes[44]);
        }

        [Fact]
        public void FirstRunFailureOfTheModuleImageGivesFactoryValues()
        {
            TestRegistry.Clear();
            var image = default(_BackInfoSectSyncro.BackInfoSectSyncro);
            // The first-run notices are shown, and the factory values 3200 and 600 are loaded.
            var titles = Dialogs.Run(() => image.GetInfoFromRegistry());
            Assert.NotEmpty(titles);
            Assert.Equal(3200, image.LevelTank);
            Assert.Equal(600, image.FlowResolution);
        }

        [Fact]
        public void ChecksumOfARealNmeaSentenceAndOfAModuleFrame()
        {
            const string gga = "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r";
            // The generator stops at '*', so a line that already carries "*47" still yields 47.
            Assert.Equal("47", CFuncionesRS232.ChecksumNMEAGenerar(gga));
            Assert.Equal(0x47, CFuncionesRS232.ChecksumNMEAExtract(gga));

            // A module frame carries its digits after the last comma, with no '*'.
            string frame = "$RSMOD,01,02,";
            string sent = frame + CFuncionesRS232.ChecksumNMEAGenerar(frame);
            Assert.Equal("$RSMOD,01,02,68", sent);
            Assert.Equal(0x68, CFuncionesRS232.ChecksumNMEAExtract(sent + "\r"));
            // A CR after the carried digits does not change the computed checksum.
            Assert.Equal("68", CFuncionesRS232.ChecksumNMEAGenerar(sent + "\r"));
        }

        [Fact]
        public void LinesWithABadOrMissingChecksumNeverMatch()
        {
            // Cases: a wrong carried value, a bare CR, an empty line, no checksum at all, and one
            // digit cut off.
            foreach (string line in new[] { "$GPGGA,123519,4807.038,N*48\r", "\r", "", "$MS:SFT", "$RSMOD,01,02,6" })
            {
                byte carried = CFuncionesRS232.ChecksumNMEAExtract(line);
                // Convert.ToByte with base 16 reads the two hex digits.
                Assert.NotEqual(carried, Convert.ToByte(CFuncionesRS232.ChecksumNMEAGenerar(line), 16));
            }
        }

        [Fact]
        public void LanguageTableGivesItsTextsAndTheIdOtherwise()
        {
            Assert.Equal("SECTORS", _GetStringIdioma.GetStringIdioma.GetString(0, 423));
            // Language 3 gives the same text as language 0 for this id. An unknown id comes back
            // as its own digits.
            Assert.Equal("SECTORS", _GetStringIdioma.GetStringIdioma.GetString(3, 423));
            Assert.Equal("99999", _GetStringIdioma.GetStringIdioma.GetString(0, 99999));
        }
    }
}
