using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _BackInfoSect;
using _OtherConfigurationsSect;
using _SectClassAux;
using _SectConfMain;
using _SectConfModule;
using _TeclaConfIbTd;
using _UbloxConfGnss;
using Xunit;
using Syncro = _BackInfoSectSyncro.BackInfoSectSyncro;

namespace Terminal.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads an instance field by name, private ones included; a wrong name throws because
        /// GetField returns null.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Touches a tile or key: its MouseDown, then its Click.</summary>
        static List<string> Tap(Control c, Func<Form, DialogResult> answer = null)
        {
            // The returned list is what Dialogs.Run gathered during the tap; the tests compare it
            // with message codes or window titles.
            return Dialogs.Run(() =>
            {
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            }, answer);
        }

        static List<string> Tap(object form, string tile, Func<Form, DialogResult> answer = null)
        {
            return Tap(Get<Control>(form, tile), answer);
        }

        /// <summary>Types the text on the keypad and answers every dialog with OK.</summary>
        static Func<Form, DialogResult> Type(string text)
        {
            return f =>
            {
                foreach (TextBox box in f.Controls.OfType<TextBox>()) box.Text = text;
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// The form is built inside Dialogs.Run so that dialogs raised by its constructor are
        /// answered too.
        /// </summary>
        static T Open<T>(Func<T> create)
        {
            T form = default(T);
            Dialogs.Run(() => form = create());
            return form;
        }

        /// <summary>
        /// Every test starts from an empty registry holding the defaults and a default module
        /// image.
        /// </summary>
        static void FirstRun()
        {
            TestRegistry.Clear();
            Dialogs.Run(BackInfoSect.GetInfoFromRegistry);
            // MainForm sets the paths before its first save.
            BackInfoSect.PathRunApplication = BackInfoSect.PathWorksJob = BackInfoSect.PathWorksApp = Path.GetTempPath();
            Dialogs.Run(BackInfoSect.SaveToRegistry);
            Dialogs.Run(() => default(Syncro).SaveToRegistry());
        }

        static Syncro StoredModule()
        {
            Syncro stored = default(Syncro);
            Dialogs.Run(() => stored.GetInfoFromRegistry());
            return stored;
        }

        [Fact]
        public void ReventaTileEditIsSavedOnExitAndShownOnReopen()
        {
            FirstRun();
            Reventa reventa = Open(() => new Reventa("", true, true, true));
            // the tiles of the third page take the language as well
            Assert.Equal(BackInfoSect.Idioma, Get<TeclaConfIbTd>(reventa, "ibv1TankCapacity").Idioma);
            Tap(reventa, "ibV0Numcm", Type("25"));
            Tap(reventa, "teclaAtras");
            // Changing the value in memory shows that reopening reads it back from the registry.
            BackInfoSect.CmPerLed = 1;
            Reventa again = Open(() => new Reventa("", true, true, true));
            Assert.Equal("25", Get<TeclaConfIbTd>(again, "ibV0Numcm").Dato);
            Assert.Equal(25, BackInfoSect.CmPerLed);
        }

        [Fact]
        public void ReventaModesFollowTheLicenceFlags()
        {
            FirstRun();
            Syncro module = default(Syncro);
            module.SectionsModeWork1 = SectionsModeWork.Regulador;
            Dialogs.Run(() => module.SaveToRegistry());

            // Without the sections licence the stored mode falls back, and its key refuses.
            Reventa reventa = Open(() => new Reventa("", false, true, true));
            // The stored Regulador mode has already been replaced when the form opened.
            Assert.Equal(SectionsModeWork.True_GNSS, StoredModule().SectionsModeWork1);
            Assert.Equal(new[] { "389" }, Tap(reventa, "ibV0SectionsMode"));
            Assert.False(reventa.ResuSyncro);

            // The flow licence lets the valve mode move on, saved at once.
            Assert.Empty(Tap(reventa, "ibV0ValvuleMode"));
            Assert.Equal(ValvuleRegModeWork.CaudalMap, StoredModule().ValvuleRegModeWork1);
            Assert.True(reventa.ResuSyncro);
            Assert.False(reventa.ResuCreateLicense);
        }

        [Fact]
        public void ReventaPickersSetPortsAndAntenna()
        {
            FirstRun();
            string antennaPort = BackInfoSect.PortAntenaNumber;
            Reventa reventa = Open(() => new Reventa("", true, true, true));
            Tap(reventa, "ibv1ConfigSectionsPort", f =>
            {
                ComboBox[] combos = f.Controls.OfType<ComboBox>().ToArray();
                combos[0].Text = "/dev/ttyS7";
                combos[1].SelectedItem = 38400;
                return DialogResult.OK;
            });
            Tap(reventa, "ibv2ProgramPortAnt", f => DialogResult.Cancel);
            Tap(reventa, "ibV0Antenna", f =>
            {
                f.Controls.OfType<ListBox>().First().SelectedIndex = 5;
                return DialogResult.OK;
            });
            Assert.Equal(5, BackInfoSect.TypeAntena);

            // Clearing first proves the port comes from the registry and not from memory.
            BackInfoSect.PortModuleNumber = "";
            Dialogs.Run(BackInfoSect.GetInfoFromRegistry);
            Assert.Equal("/dev/ttyS7", BackInfoSect.PortModuleNumber);
            Assert.Equal(38400, BackInfoSect.PortModuleSpeed);
            // Cancelling the antenna port picker leaves the stored port as it was.
            Assert.Equal(antennaPort, BackInfoSect.PortAntenaNumber);
        }

        [Fact]
        public void FabricanteStoresTimersInStepsOf50TheColourAndTheManualSpeedSwitch()
        {
            FirstRun();
            Fabricante fabricante = Open(() => new Fabricante());
            // 175 is rounded down to a step of 50, giving 150, which is stored as 150 / 50 = 3.
            Tap(fabricante, "TimerBar", Type("175"));
            Assert.Equal("150", Get<TeclaConfIbTd>(fabricante, "TimerBar").Dato);
            // Text that is not a number is refused with message 75.
            Assert.Contains("75", Tap(fabricante, "TimerShp", Type("x")));
            Tap(fabricante, "ColorNoZolapado", f =>
            {
                TrackBar[] bars = f.Controls.OfType<TrackBar>().ToArray();
                bars[0].Value = 10;
                bars[1].Value = 20;
                bars[2].Value = 30;
                return DialogResult.OK;
            });
            Tap(fabricante, "VelocidadManual");
            Tap(fabricante, "SalirTecla");

            BackInfoSect.TimerBar = 0;
            BackInfoSect.SpeedManualEnableFuntion = false;
            Dialogs.Run(BackInfoSect.GetInfoFromRegistry);
            Assert.Equal(3, BackInfoSect.TimerBar);
            Assert.True(BackInfoSect.SpeedManualEnableFuntion);
            Assert.Equal("10-20-30", BackInfoSect.ColorNoZolapado);
        }

        [Fact]
        public void OffsetAntennaClampsYAndSavesOnExit()
        {
            FirstRun();
            OffsetAntenna offset = Open(() => new OffsetAntenna(0));
            Tap(offset, "teclaConfIbTdX", Type("1.25"));
            // -1 is refused with message 58, so Y keeps its earlier -2.500.
            Assert.Contains("58", Tap(offset, "teclaConfIbTdY", Type("-1")));
            Tap(offset, "teclaFPSimple1");

            BackInfoSect.OffsetAntenaX = 0;
            OffsetAntenna again = Open(() => new OffsetAntenna(0));
            Assert.Equal("1.250", Get<TeclaConfIbTd>(again, "teclaConfIbTdX").Dato);
            Assert.Equal("-2.500", Get<TeclaConfIbTd>(again, "teclaConfIbTdY").Dato);
        }

        [Fact]
        public void ConfigurationMainOpensTheOtherScreens()
        {
            FirstRun();
            ConfigurationMain menu = Open(() => new ConfigurationMain());
            List<string> seen = Tap(menu, "teclaFabricante");
            seen.AddRange(Tap(menu, "teclaOffset"));
            seen.AddRange(Tap(menu, "teclaTool"));
            Assert.Equal(new[] { "446-FP1", "Menu config", "Menu Tools" }, seen);
        }

        [Fact]
        public void PantallaToolLooksBesideTheProgramAndReportsAMissingTool()
        {
            FirstRun();
            PantallaTool tool = Open(() => new PantallaTool(0));
            Assert.True(Directory.Exists(Get<string>(tool, "carpeta")));
            // the backup key starts the registry backup, the load key the section-width loader
            Assert.Equal(new[] { "13" }, Tap(tool, "teclaConfIbTd1"));
            Assert.Equal(new[] { "43" }, Tap(tool, "teclaConfIbTd2"));
        }

        [Fact]
        public void SectConfModuleEditsTheModuleImageAndSavesIt()
        {
            FirstRun();
            SectConfModule form = Open(() => new SectConfModule(false));
            TeclaConfIbTd[] tiles = Get<TeclaConfIbTd[]>(form, "Teclas");
            TeclaConfIbTd flow = tiles.First(t => t.Title0Text == "FlowResolution");
            TeclaConfIbTd tolerance = tiles.First(t => t.Title0Text == "Tolerancia");
            Tap(flow, Type("250"));
            // 300 is refused with message 75 and the tile keeps 0.
            Assert.Contains("75", Tap(tolerance, Type("300")));
            Assert.Equal("0", tolerance.Dato);
            Tap(form, "teclaAtras");
            Assert.Equal(250, StoredModule().FlowResolution);
        }

        /// <summary>
        /// Builds a UBX frame: sync bytes 0xB5 0x62, class, id, little-endian payload length,
        /// payload, then two checksum bytes. An empty payload gives 8 bytes.
        /// </summary>
        static byte[] Frame(byte cls, byte id, params byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 8];
            frame[0] = 0xB5; frame[1] = 0x62; frame[2] = cls; frame[3] = id;
            frame[4] = (byte)payload.Length; frame[5] = (byte)(payload.Length >> 8);
            payload.CopyTo(frame, 6);
            byte a = 0, b = 0;
            // The checksum runs from the class byte to the end of the payload; byte addition wraps
            // at 256.
            for (int i = 2; i < payload.Length + 6; i++) { a += frame[i]; b += a; }
            frame[payload.Length + 6] = a; frame[payload.Length + 7] = b;
            return frame;
        }

        static byte[] ReadFrame(SerialPort device)
        {
            var bytes = new List<byte>();
            // Only the low length byte is read here, so frames sent to the receiver are expected
            // to carry under 256 bytes of payload.
            while (bytes.Count < 6 || bytes.Count < bytes[4] + 8)
            {
                bytes.Add((byte)device.ReadByte());
                // While the first two bytes are not the sync pair, the oldest byte is dropped, so
                // stray bytes before a frame are skipped.
                if (bytes.Count == 2 && !(bytes[0] == 0xB5 && bytes[1] == 0x62)) bytes.RemoveAt(0);
            }
            return bytes.ToArray();
        }

        [Fact]
        public void UbloxConfGnssTurnsAConstellationOnAndSavesItInTheReceiver()
        {
            using (var pty = new PtyPair())
            using (SerialPort receiver = pty.OpenDevice(9600))
            {
                UbloxConfGnss form = new UbloxConfGnss(0, pty.ProgramEnd, 9600);
                form.Show();
                try
                {
                // On opening, the form first asks with an empty payload of the same class and id.
                Assert.Equal(Frame(0x06, 0x3E), ReadFrame(receiver));
                // The header says two blocks follow; byte 16 is the first flag byte of the second
                // block.
                byte[] blocks = { 0, 32, 32, 2, 0, 8, 16, 0, 1, 0, 1, 1, 6, 8, 14, 0, 0, 0, 1, 1 };
                // Text lines on the same port must not stop the form from finding the reply.
                byte[] noise = System.Text.Encoding.ASCII.GetBytes("$GPGGA,,,*56\r\n");
                receiver.Write(noise, 0, noise.Length);
                // a reply over 255 bytes long (its length's high byte counts too)
                byte[] reply = blocks.Concat(new byte[240]).ToArray();
                // The sent frame is 248 + 8 = 256 bytes long.
                receiver.Write(Frame(0x06, 0x3E, reply), 0, reply.Length + 8);
                TeclaConfIbTd[] tiles = Get<TeclaConfIbTd[]>(form, "Teclas");
                Assert.True(Dialogs.Pump(() => tiles[1].Visible));
                Assert.Equal("GLONASS", tiles[1].Title0Text);
                // Only two blocks are reported, so the third tile stays hidden.
                Assert.False(tiles[2].Visible);

                Tap(tiles[1]);
                Tap(form, "teclaEnviar");
                blocks[16] = 1;
                // The form sends back only the header and the two blocks, not the 240 trailing
                // bytes, with the tapped block's flag set.
                Assert.Equal(Frame(0x06, 0x3E, blocks), ReadFrame(receiver));
                receiver.Write(Frame(0x05, 0x01, 0x06, 0x3E), 0, 10);
                // An acknowledgement naming class 0x06 and id 0x3E lets the form go on to the save
                // request.
                Assert.True(Dialogs.Pump(() => receiver.BytesToRead > 0));
                byte[] save = ReadFrame(receiver);
                // Class 0x06, id 0x09, with a 13-byte payload.
                Assert.Equal(new byte[] { 0x06, 0x09, 13 }, save.Skip(2).Take(3));
                receiver.Write(Frame(0x05, 0x01, 0x06, 0x09), 0, 10);
                Assert.True(Dialogs.Pump(() => Get<TeclaConfIbTd>(form, "teclaEnviar").Dato == "ACK"));
                }
                finally
                {
                    // Closing in finally shuts the form even when an assertion fails.
                    form.Close();
                }
            }
        }
    }
}
