using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _BackInfoSect;
using _ControlCorteSections;
using _FuncionesRS232;
using _GestionWorksSectEx;
using _Gps;
using _MapJob;
using _SectClassAux;
using Microsoft.Win32;
using Xunit;
using static Terminal.Tests.MainFormHarness;

namespace Terminal.Tests
{
    /// <summary>
    /// The main screen's jobs, driven as a user does: keys pressed, the form's timer let run,
    /// its modal dialogs answered. All but the start begin behind the licence check.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The job folder sits beside the built assembly. Each test starts with it empty, and
        /// Dispose removes it.
        /// </summary>
        readonly string works = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "MyWorks");
        MainForm form;
        string log;

        /// <summary>
        /// This is a field initializer, so the state is captured before the constructor wipes the
        /// folder. Dispose calls it to put that state back.
        /// </summary>
        readonly Action restore = Snapshot();

        public MainFormTests()
        {
            if (Directory.Exists(works))
            {
                Directory.Delete(works, true);
            }
            Directory.CreateDirectory(works);
        }

        public void Dispose()
        {
            if (form != null)
            {
                // Tests that already saw the form end set it to null, so it is never closed twice.
                Close(form);
            }
            if (log != null)
            {
                File.Delete(log);
            }
            Directory.Delete(works, true);
            // This runs before the assertion below, so the saved state is put back even when the
            // check fails.
            restore();
            // Anything still left in Unanswered fails the test, listed with "|" between the
            // entries.
            Assert.True(Unanswered.Count == 0, string.Join("|", Unanswered));
        }

        /// <summary>The screen with the simulator's log as its antenna, showing a fix.</summary>
        void BuildOnSimulator(double[][] track, Action<MainForm> settings = null)
        {
            log = WriteSimulatorFile(1, track);
            form = Build(f =>
            {
                // This is set inside the build callback and before the test's own settings, so a
                // test can still change it.
                BackInfoSect.TypeAntena = 5;
                if (settings != null)
                {
                    settings(f);
                }
            });
            // The tests below only start pressing keys once the NMEA input reports active.
            Assert.True(Dialogs.Pump(() => ((MainForm.NmeaInput)Get(form, "nmeaInput")).IsActive));
        }

        /// <summary>Play with no job open: a new one is started (its question answered yes).</summary>
        void PlayNewJob()
        {
            // Exactly one question is expected, and answering it yes is what starts the job.
            var titles = Dialogs.Run(() => Press(Key<Control>(form, "playKey")), f => DialogResult.Yes);
            Assert.Equal(new[] { "16" }, titles);
            Assert.True(MainForm.GlobalState.IsMapping);
        }

        /// <summary>
        /// Clicks the dialog's buttons in order, each matched by caption or by name. First throws
        /// when no button matches. Returns OK so it can serve as a dialog answer.
        /// </summary>
        static DialogResult Type(Form dialog, params string[] keys)
        {
            foreach (string key in keys)
            {
                dialog.Controls.OfType<Button>().First(b => b.Text == key || b.Name == key).PerformClick();
            }
            return DialogResult.OK;
        }

        [Fact]
        public void StartRefusesWithoutALicenceAndEnds()
        {
            TestRegistry.Clear();
            bool ended = false;
            var titles = Dialogs.Run(() =>
            {
                // Runs the program's Main as a start would. The test only passes if Main returns.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                ended = true;
            });
            Assert.True(ended);
            // first-run notices, "no SD card", then the storage device picker
            Assert.Equal(new[] { "13", "DSK" }, titles.Skip(titles.Count - 2));
            // No form is left open once Main has returned.
            Assert.Empty(Application.OpenForms.Cast<Form>());
            // The storage picker leaves its choice in the registry under DSKv3.
            Assert.NotNull(Registry.Users.OpenSubKey("Software\\CM4\\CONTROL-VRI").GetValue("DSKv3"));
        }

        [Fact]
        public void PlayAndStopWithTheSimulatorRecordAnArea()
        {
            BuildOnSimulator(North(400));
            PlayNewJob();
            Assert.Equal("WORK00", BackInfoSect.FileToJob);
            // This waits 15 s rather than the default, because the area is only refreshed every 5
            // s.
            Assert.True(Dialogs.Pump(() => MapJob.AreaM2 > 0, 15000));

            Press(Key<Control>(form, "playKey"));
            Assert.False(MainForm.GlobalState.IsMapping);
            Assert.False(MapJob.PlayMapeo); // no strip grows after the stop
        }

        [Fact]
        public void ANewJobSavedClosedAndLoadedAgainHasTheSameArea()
        {
            BuildOnSimulator(North(400));
            Control jobKey = Key<Control>(form, "jobKey");
            // Only the job manager gets its new-job key clicked; any other dialog is answered OK.
            Dialogs.Run(() => Press(jobKey), f => f is GestionWorksSectEx ? Type(f, "keyNewJob") : DialogResult.OK);
            Assert.Equal("WORK00", BackInfoSect.FileToJob);
            Assert.True(MainForm.GlobalState.IsWorkOpen);

            Press(Key<Control>(form, "playKey"));
            Assert.True(Dialogs.Pump(() => MapJob.AreaM2 > 0, 15000));
            Press(Key<Control>(form, "playKey"));
            // the stop's save, on the next one-second pass
            Assert.True(Dialogs.Pump(() => !MainForm.GlobalState.SaveRequested));
            // The area is read after the save has completed, so the reloaded job is compared with
            // what was written.
            float area = MapJob.AreaM2;
            // save (and stay)
            Assert.Equal(new[] { "58" }, Dialogs.Run(() => Press(Key<Control>(form, "exitKey")), f => DialogResult.No));
            Assert.True(File.Exists(Path.Combine(works, "WORK00.shp")));

            // a new job under the used name is refused: no job opens and its log stays
            long csv = new FileInfo(Path.Combine(works, "WORK00.csv")).Length;
            var refused = Dialogs.Run(() => Press(jobKey), f =>
            {
                if (!(f is GestionWorksSectEx))
                {
                    return DialogResult.OK;
                }
                // The name already in use is typed into the new-job box before the key is clicked.
                f.Controls.Find("textNewJob", false)[0].Text = "WORK00";
                return Type(f, "keyNewJob");
            });
            Assert.Contains("Nombre del Archivo", refused);
            Assert.False(MainForm.GlobalState.IsWorkOpen);
            Assert.Equal(csv, new FileInfo(Path.Combine(works, "WORK00.csv")).Length);

            // Starting at -1 means an unset value cannot pass as the 0 checked below.
            float whileClosed = -1;
            Dialogs.Run(() => Press(jobKey), f =>
            {
                if (!(f is GestionWorksSectEx))
                {
                    return DialogResult.OK;
                }
                // This is read while the manager is open with no job loaded, so it must be 0.
                whileClosed = MapJob.AreaM2;
                ListBox jobs = (ListBox)f.Controls.Find("listJobs", false)[0];
                jobs.SelectedItem = "WORK00";
                return Type(f, "keyLoadJob");
            });
            Assert.Equal(0, whileClosed);
            Assert.True(MainForm.GlobalState.IsWorkOpen);
            // the area shown is refreshed every 5 s
            Assert.True(Dialogs.Pump(() => MapJob.AreaM2 > 0, 15000));
            // The comparison is to 0 decimal places: the reloaded area only has to round to the
            // same whole square metres.
            Assert.Equal(area, MapJob.AreaM2, 0);
        }

        [Fact]
        public void AnABLineChosenOnTheScreenMovesTheLightBar()
        {
            // 80 fixes north, then 3 m to the east
            double[][] track = North(80).Concat(North(200, 3).Skip(80)).ToArray();
            // AB guidance is chosen in the settings callback, before the form runs.
            BuildOnSimulator(track, f => BackInfoSect.TypeOfGuie = TypesPoint.TypeCuves.CURVE_AB);
            // the line key (shown by the guide key's long press) takes effect at once
            Press(Key<Control>(form, "lineGuideKey"));
            ControlBarLight.ControlBarLight bar = Key<ControlBarLight.ControlBarLight>(form, "controlBar");
            Control guideKey = Key<Control>(form, "guideRecordKey");
            PlayNewJob();

            Assert.True(Dialogs.Pump(() => Gps.SimulatorMsnCount >= 10));
            // A is marked after 10 fixes and B after 40, both on the leg along x = 0, so the line
            // runs north along it.
            Press(guideKey);
            Assert.True(Dialogs.Pump(() => Gps.SimulatorMsnCount >= 40));
            Press(guideKey);
            Assert.True(_Curvas.CurvaClass.IsLineABLoad());
            // ten fixes on, the bar has been refreshed
            Assert.True(Dialogs.Pump(() => Gps.SimulatorMsnCount >= 70));
            // At fix 70 the machine is still on the line.
            Assert.InRange(bar.Distancia, -0.5, 0.5);

            // Fixes from 80 on are 3 m east. By fix 120 the bar must show about 3 m, on either
            // side.
            Assert.True(Dialogs.Pump(() => Gps.SimulatorMsnCount >= 120, 15000));
            Assert.InRange(Math.Abs(bar.Distancia), 2.5, 3.5);
        }

        [Fact]
        public void ThePerimeterViewDrawsItsTrackOpaque()
        {
            BuildOnSimulator(North(400));
            PlayNewJob();
            Control view = Key<Control>(form, "areaPerimetral");
            // no headland: the perimeter view opens
            Assert.Equal(new[] { "58" }, Dialogs.Run(() => Press(Key<Control>(form, "headKey")), f => DialogResult.No));
            Assert.True(Dialogs.Pump(() => ((_AreaPerimetral.AreaPerimetralFP)view).Distancia > 10, 15000));
            var shown = ControlsTests.Render(view);
            // the track runs south of the machine (58, 73) in the map's colour, alpha or not
            Assert.Equal(System.Drawing.Color.FromArgb(255, MapJob.ColorNoOverlap).ToArgb(), shown.GetPixel(58, 88).ToArgb());
        }

        [Fact]
        public void AManualDoseEntryChangesTheSetpoint()
        {
            BuildOnSimulator(North(400));
            PlayNewJob();
            _TeclaFP.TeclaFP doseKey = Key<_TeclaFP.TeclaFP>(form, "doseKey");
            // The key is held 1.2 s past its long-press time. C clears the entry, then 1, 5, 0 and
            // OK enter 150.
            var titles = Dialogs.Run(() => Hold(doseKey, (int)doseKey.TimerSetMs + 1200), f => Type(f, "C", "1", "5", "0", "OK"));
            Assert.Single(titles);
            Assert.Equal(ModeConsigna.Manual, BackInfoSect.VariModeConsigna);
            Assert.True(Dialogs.Pump(() => MainForm.GlobalState.Setpoint == 150f));
        }

        [Fact]
        public void ManualSpeedModeTakesTheSpeedFromItsKeys()
        {
            form = Build(f => BackInfoSect.SpeedManualEnableFuntion = true);
            _TeclaFP.TeclaFP speedKey = Key<_TeclaFP.TeclaFP>(form, "speedKey");
            // The long press turns manual speed on, behind a single dialog.
            Assert.Equal(new[] { "58" }, Dialogs.Run(() => Hold(speedKey, (int)speedKey.TimerSetMs + 1200)));
            Assert.True(BackInfoSect.SpeedManualMode);
            float speed = BackInfoSect.SpeedManualValue;
            Press(Key<Control>(form, "speedUpKey"));
            Press(Key<Control>(form, "speedUpKey"));
            Press(Key<Control>(form, "speedDownKey"));
            // Two steps up and one down leave one step, which must be 0.5.
            Assert.True(Dialogs.Pump(() => MainForm.GlobalState.Speed == speed + 0.5f));
        }

        [Fact]
        public void TheSectionStripSendsItsFramesToTheModule()
        {
            using (PtyPair pty = new PtyPair())
            {
                form = Build(f =>
                {
                    BackInfoSect.VariModeWorkSystem = ModeWorkSystem.MapSections;
                    // The form opens the program end of the pseudo-terminal pair. The test plays
                    // the module on the device end.
                    BackInfoSect.PortModuleNumber = pty.ProgramEnd;
                    _BackInfoSectSyncro.BackInfoSectSyncro sync = (_BackInfoSectSyncro.BackInfoSectSyncro)Get(f, "backInfoSync");
                    sync.SectionsModeWork1 = SectionsModeWork.ManualFull;
                    Set(f, "backInfoSync", sync);
                });
                ControlCorteSections strip = Key<ControlCorteSections>(form, "sectionsControl");
                using (var module = pty.OpenDevice())
                {
                    string received = string.Empty;
                    Assert.True(Dialogs.Pump(() =>
                    {
                        // Bytes are gathered across pump passes until a full line has arrived.
                        received += module.BytesToRead > 0 ? module.ReadExisting() : string.Empty;
                        return received.Contains("\n");
                    }));
                    string frame = received.Split('\n')[0].TrimEnd('\r');
                    Assert.StartsWith("$RSMA1,", frame);
                    // The two hex digits after '*' must equal the checksum the library extracts
                    // from the frame.
                    Assert.Equal(CFuncionesRS232.ChecksumNMEAExtract(frame), Convert.ToByte(CFuncionesRS232.ChecksumNMEAGenerar(frame), 16));

                    // the module's status line: regulator in auto, tank level 1000
                    string status = "$PTDF,1023,41,02,25.00,150.00,03E8,*";
                    // The checksum is generated rather than written out, so the line stays valid
                    // whatever its fields hold.
                    module.Write(status + CFuncionesRS232.ChecksumNMEAGenerar(status) + "\r\n");
                    // The tank field 03E8 is 1000 in hex; the later status uses 01F4, which is
                    // 500.
                    Assert.True(Dialogs.Pump(() => strip.InfoModule.LevelTank == 1000));
                    Assert.False(strip.StatusRs232.Fail);
                    // the manual setpoint panel of a regulator in auto
                    Assert.True(Dialogs.Pump(() => Key<Panel>(form, "consignaPanel").Visible));

                    // sections off: nothing is sent, and the module's status line is still taken in
                    _BackInfoSectSyncro.BackInfoSectSyncro off = (_BackInfoSectSyncro.BackInfoSectSyncro)Get(form, "backInfoSync");
                    off.SectionsModeWork1 = SectionsModeWork.Off;
                    Set(form, "backInfoSync", off);
                    status = "$PTDF,1023,41,02,25.00,150.00,01F4,*";
                    module.Write(status + CFuncionesRS232.ChecksumNMEAGenerar(status) + "\r\n");
                    Assert.True(Dialogs.Pump(() => strip.InfoModule.LevelTank == 500));
                }
            }
        }

        [Fact]
        public void DealerSettingsAppliedAgainKeepTheAntennaSideAndAnEndRequestClosesWithThePortsShut()
        {
            // an offset beyond 10 m behind the antenna stays behind it, capped
            form = Build(f => BackInfoSect.OffsetAntenaY = -12);
            // An offset of -12 is capped to -10 when the settings are applied.
            Assert.Equal(-10, BackInfoSect.OffsetAntenaY);

            // the dealer screen is left with the request to run the other program stored
            BackInfoSect.ToRunGpsCar = true;
            // This runs under the dialog pump, since saving may show a dialog.
            Dialogs.Run(BackInfoSect.SaveToRegistry);
            Dialogs.Run(() => Press(Key<Control>(form, "dealerKey")));
            Assert.True(form.IsDisposed);
            Assert.False(Key<Timer>(form, "pollTimer").Enabled);
            Assert.False(BackInfoSect.ToRunGpsCar);
            // The form is already closed, so Dispose must not close it again.
            form = null;
        }

        [Fact]
        public void SaveAndExitKeepsTheSettingsAndCloses()
        {
            form = Build();
            Press(Key<Control>(form, "zoomInKey"));
            double zoom = BackInfoSect.Zoom;
            // Starting from 80, one zoom-in divides by 1.3, giving 61.538.
            Assert.Equal(80 / 1.3, zoom, 3);
            var titles = Dialogs.Run(() => Press(Key<Control>(form, "exitKey")), f => DialogResult.Yes);
            Assert.Equal(new[] { "58" }, titles);
            Assert.True(form.IsDisposed);
            form = null;
            // The value stored at exit under Zoomv3 matches the zoom shown, to 3 decimals.
            Assert.Equal(zoom, Convert.ToDouble(Registry.Users.OpenSubKey("Software\\CM4\\CONTROL-VRI").GetValue("Zoomv3")), 3);
        }
    }
}
