using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using _BackInfoSect;
using _FuncionesRS232;
using _GestionWorksSectEx;
using _GetStringIdioma;
using _LoaderFirmware;
using _SectFailView;
using _SyncDeviceToModuloEE;
using Xunit;

namespace Terminal.Tests
{
    /// <summary>The service dialogs' jobs, the test playing the module on a pty pair.</summary>
    public class ServiceDialogsTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>Presses a form's own close key, which also stops its timer and port.</summary>
        static void CloseKey(Form form, string handler)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static string Frame(string body)
        {
            return body + CFuncionesRS232.ChecksumNMEAGenerar(body) + "\r\n";
        }

        /// <summary>Opens the loader on the pty and picks a firmware file through its Select key.</summary>
        static LoaderFirmware OpenLoaderWithFile(PtyPair pty, string[] hex)
        {
            LoaderFirmware loader = null;
            Assert.Empty(Dialogs.Run(() => loader = new LoaderFirmware(0, pty.ProgramEnd, 19200)));
            File.WriteAllLines(Path.Combine(Field<string>(loader, "des"), "FW.Dat"), hex);
            loader.Show();
            Dialogs.Run(() => Field<Button>(loader, "BtnSelectFW").PerformClick(), form =>
            {
                form.Controls.OfType<ListView>().Single().Items[0].Selected = true;
                return DialogResult.OK;
            });
            return loader;
        }

        [Fact]
        public void FirmwareLoaderGivesUpWhenTheModuleIsSilentAndSendsNoLine()
        {
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                LoaderFirmware loader = OpenLoaderWithFile(pty, new[] { ":00000001FF" });
                var messages = Dialogs.Run(() => Field<Button>(loader, "BtnActualizar").PerformClick());
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, messages); // (431, 432): no link
                Assert.Equal("$conn?\r", device.ReadExisting());
                CloseKey(loader, "BtnCerrar_Click");
                loader.Dispose();
            }
        }

        [Fact]
        public void FirmwareLoaderHandshakesThenSendsEachLineUntilAcked()
        {
            // Under extended address 0001 the records are sent but not kept for the check: rows
            // kept under 0000 need the hidden row filler (see the report).
            string[] hex = { ":020000040001F9", ":0400000001020304F2", ":0400100005060708D2", ":00000001FF" };
            var sent = new List<string>();
            int verdict = 0;
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                device.ReadTimeout = 10000;
                LoaderFirmware loader = OpenLoaderWithFile(pty, hex);

                var module = new Thread(() =>
                {
                    var line = new StringBuilder();
                    int asks = 0;
                    try
                    {
                        while (verdict == 0)
                        {
                            int b = device.ReadByte();
                            if (b == 0x12)
                            {
                                device.Write("2:0100\n"); // memory dump: only the end address
                            }
                            else if (b == 0x0E || b == 0x0F)
                            {
                                verdict = b;
                            }
                            else if (b != '\r')
                            {
                                line.Append((char)b);
                            }
                            else
                            {
                                string text = line.ToString();
                                line.Clear();
                                if (text == "$conn?")
                                {
                                    device.Write(new[] { asks++ == 0 ? (byte)0x04 : (byte)0x03 }, 0, 1); // EOT, then ETX
                                }
                                else if (text.StartsWith(":"))
                                {
                                    sent.Add(text);
                                    // The first data record is refused once (no ACK) and must come again.
                                    bool refuse = text == hex[1] && sent.Count(s => s == hex[1]) == 1;
                                    device.Write(new[] { refuse ? (byte)0x15 : (byte)0x06 }, 0, 1);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
                module.Start();
                var messages = Dialogs.Run(() => Field<Button>(loader, "BtnActualizar").PerformClick());
                module.Join(5000);
                CloseKey(loader, "BtnCerrar_Click");
                loader.Dispose();

                Assert.Equal(new[] { hex[0], hex[1], hex[1], hex[2], hex[3] }, sent);
                Assert.Equal(0x0E, verdict); // check passed
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, messages);
            }
        }

        [Fact]
        public void SyncDialogSendsTheImageBlockByBlockAndEndsWhenTheEchoesMatch()
        {
            // The wire words are hidden (StringResolver): the module here speaks whatever the
            // table gives, so only the blocks' order and the echo check are shown.
            string end = StringResolver.GetString(-1324388278);
            string done = StringResolver.GetString(-1324388271);
            byte[] image = Enumerable.Range(1, 30).Select(i => (byte)i).ToArray();
            int blocks = 0;
            bool doneSeen = false;
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                var module = new Thread(() =>
                {
                    var text = new StringBuilder();
                    try
                    {
                        while (!doneSeen)
                        {
                            text.Append((char)device.ReadByte());
                            if (!text.ToString().EndsWith(end))
                            {
                                continue;
                            }
                            if (text.ToString().StartsWith(done))
                            {
                                doneSeen = true;
                            }
                            else
                            {
                                // Echo of the block just sent: blocks go out in order, 12 bytes each.
                                int offset = 12 * blocks++ % image.Length;
                                int count = Math.Min(12, image.Length - offset);
                                string data = BitConverter.ToString(image, offset, count).Replace("-", "");
                                device.Write(Frame(string.Format("$E,{0},{1},{2:X2},{3:X2},{4},*",
                                    StringResolver.GetString(-1324388249), StringResolver.GetString(-1324388242), count, offset, data)));
                            }
                            text.Clear();
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
                module.Start();
                var sync = new SyncDeviceToModuleEE(pty.ProgramEnd, 19200, 0, "Sync", "Mute", image);
                var guard = new System.Windows.Forms.Timer { Interval = 15000 };
                guard.Tick += (s, e) => CloseKey(sync, "closeKey_Click");
                guard.Start();
                sync.ShowDialog(); // closes itself
                guard.Stop();
                module.Join(3000);

                Assert.True(sync.ResuOk);
                Assert.Equal(3, blocks);
                Assert.True(doneSeen);
                Assert.Equal(30, Field<ProgressBar>(sync, "progressBar").Value);
                sync.Dispose();
            }
        }

        [Fact]
        public void FailureViewAsksForTheStatusAndShowsItsFailBits()
        {
            TestRegistry.Clear();
            SectFailView.Fail.SectionEnable = SectFailView.Fail.SectionFail = SectFailView.Fail.SectionVcc = 0;
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                SectFailView view = null;
                Dialogs.Run(() => view = new SectFailView(0, 19200, pty.ProgramEnd)); // first-run settings notice
                view.Show();
                Field<Button>(view, "button1").PerformClick();
                Assert.Equal(Frame("$MS:SFT").TrimEnd('\n'), device.ReadLine());

                // Sections 1-3 enabled; 1 and 3 failed; output 2 failed.
                device.Write(Frame("$PTDF,$MSTA,SFT,05,02,00,00,07,"));
                Assert.True(Dialogs.Pump(() => SectFailView.Fail.SectionEnable == 7));
                Func<string, object> image = name => Field<PictureBox>(view, name).Image;
                Assert.Same(ImageResources.SecFail(), image("s1"));
                Assert.Same(ImageResources.SecOk(), image("s2"));
                Assert.Same(ImageResources.SecFail(), image("s3"));
                Assert.Same(ImageResources.SecNone(), image("s4"));
                Assert.Same(ImageResources.SecOk(), image("Vd1"));
                Assert.Same(ImageResources.SecFail(), image("Vd2"));
                Assert.Same(ImageResources.SecNone(), image("Vd8"));
                CloseKey(view, "btnEscape_Click");
                view.Dispose();
            }
        }

        [Fact]
        public void WorkManagerReturnsThePickedJobMapAndRange()
        {
            string root = Path.Combine(Path.GetTempPath(), "works" + Guid.NewGuid().ToString("N"));
            BackInfoSect.PathWorksJob = Path.Combine(root, "MyWorks");
            BackInfoSect.PathWorksApp = Path.Combine(root, "WorksApp");
            Directory.CreateDirectory(BackInfoSect.PathWorksJob);
            Directory.CreateDirectory(BackInfoSect.PathWorksApp);
            foreach (string file in new[] { "MyWorks/WORK00.shp", "MyWorks/WORK00.shx", "MyWorks/Lote7.shp", "WorksApp/Dosis.shp", "WorksApp/notes.txt" })
            {
                File.WriteAllText(Path.Combine(root, file), "");
            }
            try
            {
                var dialog = new GestionWorksSectEx("title", "job", false);
                string newName = null;
                object[] apps = null;
                Dialogs.Run(() => dialog.ShowDialog(), form =>
                {
                    newName = form.Controls["textNewJob"].Text;
                    apps = ((ListBox)form.Controls["listApps"]).Items.Cast<object>().ToArray();
                    ((ListBox)form.Controls["listJobs"]).SelectedItem = "Lote7";
                    ((Button)form.Controls["keyLoadJob"]).PerformClick();
                    ((ListBox)form.Controls["listApps"]).SelectedItem = "Dosis";
                    ((Button)form.Controls["keyLoadApp"]).PerformClick();
                    form.Controls["textRange"].Text = "Norte";
                    ((Button)form.Controls["keyLoadRange"]).PerformClick();
                    return DialogResult.OK;
                });
                Assert.Equal("WORK01", newName); // the first free name for a new job
                Assert.Equal(new object[] { "Dosis" }, apps);
                Assert.Equal(GestionMapStates.GestionMapStatesLoadJob, dialog.ResuKeyGestionJob);
                Assert.Equal("Lote7", dialog.ResuItemSelectedJob);
                Assert.Equal(GestionMapStates.GestionMapStatesLoadApp, dialog.ResuKeyGestionApp);
                Assert.Equal("Dosis", dialog.ResuItemSelectedApp);
                Assert.Equal(GestionMapStates.GestionMapStatesLoadRange, dialog.ResuKeyGestionRange);
                Assert.Equal("Norte", dialog.ResuItemSelectedRange);
                dialog.Dispose();
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
