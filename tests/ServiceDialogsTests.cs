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
        /// <summary>
        /// Private instance members, reached by reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Only fields declared on the owner's own runtime type are found. A missing name gives a
        /// null FieldInfo and a NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>Presses a form's own close key, which also stops its timer and port.</summary>
        static void CloseKey(Form form, string handler)
        {
            // The handler is invoked with a null sender.
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static string Frame(string body)
        {
            return body + CFuncionesRS232.ChecksumNMEAGenerar(body) + "\r\n";
        }

        /// <summary>
        /// Opens the loader on a port, with a firmware file left beside the program as a user does
        /// (the loader moves it into its folder over any older one), and picks it through its
        /// Select key.
        /// </summary>
        static LoaderFirmware OpenLoaderWithFile(string port, string[] hex, int openMessages = 0)
        {
            LoaderFirmware loader = null;
            string beside = Path.GetDirectoryName(typeof(LoaderFirmware).Assembly.Location);
            string folder = beside + StringTable.ad(1651336931);
            Directory.CreateDirectory(folder);
            // An older file already in the folder lets the next assert show that it gets
            // overwritten.
            File.WriteAllText(Path.Combine(folder, "FW.Dat"), "older");
            File.WriteAllLines(Path.Combine(beside, "FW.Dat"), hex);
            // openMessages counts the message boxes the constructor shows. It is 1 when the port
            // does not open.
            Assert.Equal(openMessages, Dialogs.Run(() => loader = new LoaderFirmware(0, port, 19200)).Count);
            Assert.Equal(hex, File.ReadAllLines(Path.Combine(Field<string>(loader, "des"), "FW.Dat")));
            loader.Show();
            // The picker dialog: pick its first file and confirm.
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
                LoaderFirmware loader = OpenLoaderWithFile(pty.ProgramEnd, new[] { ":00000001FF" });
                var messages = Dialogs.Run(() => Field<Button>(loader, "BtnActualizar").PerformClick());
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, messages); // (431, 432): no link
                // With no answer, the loader sends $conn? once and gives up.
                Assert.Equal("$conn?\r", device.ReadExisting());

                // A module that answers once (EOT) and then falls silent: still no line goes out.
                var module = new Thread(() => { device.ReadTo("\r"); device.Write(new byte[] { 0x04 }, 0, 1); });
                module.Start();
                messages = Dialogs.Run(() => Field<Button>(loader, "BtnActualizar").PerformClick());
                module.Join(3000);
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, messages);
                // After the EOT the loader sends $cntinue+ and asks again. That second ask gets no
                // answer.
                Assert.Equal("$cntinue+\r$conn?\r", device.ReadExisting());
                CloseKey(loader, "BtnCerrar_Click");
                loader.Dispose();
            }

            // A port that does not open: its message, then "no link" on update.
            LoaderFirmware closed = OpenLoaderWithFile(Path.Combine(Path.GetTempPath(), "noport"), new[] { ":00000001FF" }, 1);
            Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, Dialogs.Run(() => Field<Button>(closed, "BtnActualizar").PerformClick()));
            CloseKey(closed, "BtnCerrar_Click");
            closed.Dispose();
        }

        [Fact]
        public void FirmwareLoaderHandshakesThenSendsEachLineUntilAckedAndStopsWhenTheModuleFallsSilent()
        {
            // Under extended address 0001 the records are sent but not kept for the check: rows
            // kept under 0000 need the hidden row filler (see the report).
            string[] hex = { ":020000040001F9", ":0400000001020304F2", ":0400100005060708D2", ":00000001FF" };
            var sent = new List<string>();
            var verdicts = new List<int>();
            string quiet = null; // a record the module leaves unanswered twice
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                // Once the loader stops talking, ReadByte throws after 10 s, and the catch below
                // ends the module thread.
                device.ReadTimeout = 10000;
                LoaderFirmware loader = OpenLoaderWithFile(pty.ProgramEnd, hex);

                var module = new Thread(() =>
                {
                    var line = new StringBuilder();
                    int asks = 0;
                    try
                    {
                        while (true)
                        {
                            int b = device.ReadByte();
                            if (b == 0x12)
                            {
                                device.Write("2:0100\n"); // memory dump: only the end address
                            }
                            else if (b == 0x0E || b == 0x0F)
                            {
                                verdicts.Add(b);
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
                                    // asks is kept across both updates, so the answers alternate
                                    // over the whole test, not within each update.
                                    device.Write(new[] { asks++ % 2 == 0 ? (byte)0x04 : (byte)0x03 }, 0, 1); // EOT, then ETX
                                }
                                else if (text.StartsWith(":"))
                                {
                                    sent.Add(text);
                                    // No answer until the record's third send. The loader sends it
                                    // once, so it stays unanswered.
                                    if (text == quiet && sent.Count(s => s == quiet) < 3)
                                    {
                                        continue;
                                    }
                                    // The first data record is refused once (no ACK) and must come again.
                                    bool refuse = text == hex[1] && sent.Count(s => s == hex[1]) == 1;
                                    // NAK for the refusal, ACK otherwise.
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
                Func<List<string>> update = () => Dialogs.Run(() => Field<Button>(loader, "BtnActualizar").PerformClick());
                var messages = update();
                // The verdict byte may come after the click returns, so the test waits for it.
                Assert.True(Dialogs.Pump(() => verdicts.Count == 1));
                // hex[1] appears twice because of the one refusal.
                Assert.Equal(new[] { hex[0], hex[1], hex[1], hex[2], hex[3] }, sent);
                Assert.Equal(0x0E, verdicts[0]); // check passed
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431) }, messages);
                // the memory grid's cells are the table's columns
                foreach (DataGridColumnStyle style in Field<DataGrid>(loader, "dgMemoryContent").TableStyles[0].GridColumnStyles)
                {
                    Assert.True(Field<System.Data.DataTable>(loader, "dtMemoryContent").Columns.Contains(style.MappingName), style.MappingName);
                }

                // The module stops answering a record: it is not sent again, the transfer ends
                // with its message, then the check runs.
                sent.Clear();
                // Set only after the clear, so the first transfer's counts do not matter.
                quiet = hex[2];
                messages = update();
                Assert.True(Dialogs.Pump(() => verdicts.Count == 2));
                // After the unanswered hex[2], hex[3] never goes out.
                Assert.Equal(new[] { hex[0], hex[1], hex[1], hex[2] }, sent);
                Assert.Equal(new[] { GetStringIdioma.GetString(0, 431), GetStringIdioma.GetString(0, 431) }, messages);
                CloseKey(loader, "BtnCerrar_Click");
                loader.Dispose();
            }
        }

        [Fact]
        public void SyncDialogSendsTheImageBlockByBlockAndEndsWhenTheEchoesMatch()
        {
            // The wire words are hidden (StringResolver): the module here speaks whatever the
            // table gives, so only the blocks' order and the echo check are shown.
            string end = StringResolver.GetString(-1324388278);
            string done = StringResolver.GetString(-1324388271);
            // 30 bytes make three blocks: 12, 12 and 6.
            byte[] image = Enumerable.Range(1, 30).Select(i => (byte)i).ToArray();
            int blocks = 0;
            bool doneSeen = false;
            byte flip = 0; // a module that echoes each block's first byte changed
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                Func<Thread> module = () => new Thread(() =>
                {
                    var text = new StringBuilder();
                    try
                    {
                        // doneSeen is read only between bytes. The loop ends after the done frame,
                        // or when a read fails.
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
                                // For the block at 24 this gives 6 bytes.
                                int count = Math.Min(12, image.Length - offset);
                                // With flip 0 the echo matches the block; with 0xFF its first byte
                                // never does.
                                string data = ((byte)(image[offset] ^ flip)).ToString("X2") + BitConverter.ToString(image, offset + 1, count - 1).Replace("-", "");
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
                Func<byte[], int, SyncDeviceToModuleEE> show = (bytes, closeAfter) =>
                {
                    var dialog = new SyncDeviceToModuleEE(pty.ProgramEnd, 19200, 0, "Sync", "Mute", bytes);
                    // The guard closes the dialog through its own key, so that key's cleanup runs.
                    var guard = new System.Windows.Forms.Timer { Interval = closeAfter };
                    guard.Tick += (s, e) => CloseKey(dialog, "closeKey_Click");
                    guard.Start();
                    dialog.ShowDialog();
                    guard.Stop();
                    return dialog;
                };
                Thread echoes = module();
                echoes.Start();
                var sync = show(image, 15000); // closes itself
                echoes.Join(3000);

                Assert.True(sync.ResuOk);
                // 12 + 12 + 6 covers the 30 bytes exactly once.
                Assert.Equal(3, blocks);
                Assert.True(doneSeen);
                // The bar counts bytes, so it reaches the image length of 30.
                Assert.Equal(30, Field<ProgressBar>(sync, "progressBar").Value);
                sync.Dispose();

                // Echoes that never match: closed by its key, the sync is not reported done.
                blocks = 0;
                doneSeen = false;
                flip = 0xFF;
                echoes = module();
                echoes.Start();
                var differing = show(image, 2000);
                echoes.Join(4000);
                // More than one block is echoed even though none matches.
                Assert.True(blocks > 1);
                Assert.False(differing.ResuOk);
                differing.Dispose();

                // An empty image: nothing to send, and no failure on the dialog's timer.
                var empty = show(new byte[0], 1000);
                Assert.False(empty.ResuOk);
                empty.Dispose();
            }
        }

        [Fact]
        public void FailureViewAsksForTheStatusAndShowsItsFailBits()
        {
            // An empty registry makes the view show its first-run notice.
            TestRegistry.Clear();
            // Static fail state is reset, so the Pump below can only pass on the new frame.
            SectFailView.Fail.SectionEnable = SectFailView.Fail.SectionFail = SectFailView.Fail.SectionVcc = 0;
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                SectFailView view = null;
                Dialogs.Run(() => view = new SectFailView(0, 19200, pty.ProgramEnd)); // first-run settings notice
                view.Show();
                Field<Button>(view, "button1").PerformClick();
                // The status request carries no CR LF terminator of its own before the checksum,
                // and ReadLine keeps the '\r'.
                Assert.Equal(Frame("$MS:SFT").TrimEnd('\n'), device.ReadLine());

                // Sections 1-3 enabled; 1 and 3 failed; output 2 failed.
                device.Write(Frame("$PTDF,$MSTA,SFT,05,02,00,00,07,"));
                // The last field, 07, sets bits 0 to 2 as enabled. 05 marks sections 1 and 3
                // failed, and 02 marks output 2 failed.
                Assert.True(Dialogs.Pump(() => SectFailView.Fail.SectionEnable == 7));
                Func<string, object> image = name => Field<PictureBox>(view, name).Image;
                Assert.Same(ImageResources.SecFail(), image("s1"));
                Assert.Same(ImageResources.SecOk(), image("s2"));
                Assert.Same(ImageResources.SecFail(), image("s3"));
                // Section 4 is not enabled, so it shows no state.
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
            // A fresh folder per run, so no earlier files change the listed names.
            string root = Path.Combine(Path.GetTempPath(), "works" + Guid.NewGuid().ToString("N"));
            BackInfoSect.PathWorksJob = Path.Combine(root, "MyWorks");
            BackInfoSect.PathWorksApp = Path.Combine(root, "WorksApp");
            Directory.CreateDirectory(BackInfoSect.PathWorksJob);
            Directory.CreateDirectory(BackInfoSect.PathWorksApp);
            // WORK00 is taken, so the new name moves on. Only .shp files are expected in the
            // lists; the .shx and .txt are not.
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
                // Only the .shp in WorksApp is listed.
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
                // The folder is removed even if an assert fails.
                Directory.Delete(root, true);
            }
        }
    }
}
