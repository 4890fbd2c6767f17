using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using _BackInfoSect;
using _FuncionesRS232;

namespace Terminal.Tests
{
    /// <summary>
    /// Builds the main screen behind its licence check, for tests only: the form is made without
    /// its constructor, Form's constructor runs on it, its fields get what MainForm's field
    /// initializers give them, and then the constructor's steps run, but the check.
    /// </summary>
    public static class MainFormHarness
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>settings runs after the settings load, before they are applied.</summary>
        /// <summary>The titles of the messages shown while the form was built.</summary>
        public static System.Collections.Generic.List<string> Messages;

        public static MainForm Build(Action<MainForm> settings = null)
        {
            TestRegistry.Clear();
            foreach (Type state in new[] { typeof(MainForm.GlobalState), typeof(MainForm.MachineState), typeof(MainForm.RegulationFlags), typeof(MainForm.ReloadFlags) })
            {
                foreach (FieldInfo field in state.GetFields())
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);

            // MainForm's field initializers
            Set(form, "backInfoSync", new _BackInfoSectSyncro.BackInfoSectSyncro());
            Set(form, "pollIntervalMs", 5000);
            Set(form, "isFirstRun", true);
            Set(form, "nmeaInput", new MainForm.NmeaInput());
            Set(form, "random", new Random());
            Set(form, "talkBar", new CWinceSpecial.CTalkBar());
            Set(form, "idReaderV01", new GetID_V01.GetID());
            Set(form, "idReaderV02", new GetID_V02.GetID());
            Set(form, "idProvider", new _GetID.GetID());
            Set(form, "scaleFactor", new SizeF());
            Set(form, "mapDrawReady", true);
            Set(form, "mapDrawDelay", 2);
            Set(form, "nmeaBuffer", string.Empty);

            // the constructor's steps before the check (first run: its notices answered)
            Call(form, "BuildLayout");
            Dialogs.Run(() =>
            {
                BackInfoSect.GetInfoFromRegistry();
                object sync = Get(form, "backInfoSync");
                sync.GetType().GetMethod("GetInfoFromRegistry").Invoke(sync, null);
                Set(form, "backInfoSync", sync);
                _BackInfoShpApp.BackInfoShpApp.GetInfoFromRegistry();
            });
            BackInfoSect.VersionAppMain = 1504;
            BackInfoSect.PathRunApplication = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            BackInfoSect.PathWorksJob = BackInfoSect.PathRunApplication + "\\MyWorks";
            BackInfoSect.PathWorksApp = BackInfoSect.PathRunApplication + "\\WorksApp";
            Set(form, "levelAlarmSound", new _Sound.Sound(BackInfoSect.PathRunApplication + "\\Sonidos\\Sonido_DesBloqueo.wav"));
            Set(form, "regulationAlarmSound", new _Sound.Sound(BackInfoSect.PathRunApplication + "\\Sonidos\\Sonido_Bloqueo.wav"));
            Set(form, "messages", new CMensajesFP.Mensaje());
            Set(form, "seriInfo", new _SeriInfoSect.SeriInfo(BackInfoSect.PathWorksJob));
            Key<_TeclaFP.TeclaFP>(form, "speedKey").AddItem("202", "\\", "/");
            Key<_TeclaFP.TeclaFP>(form, "speedKey").AddItem("J", "l", "n");
            Key<_TeclaFP.TeclaFP>(form, "areaKey").AddItem("459", "\\", "+");
            Key<_TeclaFP.TeclaFP>(form, "areaKey").AddItem("-", "l", "n");
            Key<_TeclaFP.TeclaFP>(form, "timeKey").AddItem("251", "\\", "m");
            Key<_TeclaFP.TeclaFP>(form, "timeKey").AddItem("_", "l", "n");
            Key<_TeclaFP.TeclaFP>(form, "doseKey").AddItem("P", "l", "o");
            Key<_TeclaFP.TeclaFP>(form, "doseKey").AddItem(")", "l", "o");
            if (settings != null)
            {
                settings(form);
            }

            StartWatchdog();

            // the constructor's steps after the check (a port that does not open is told)
            Messages = Dialogs.Run(() =>
            {
                BackInfoSect.SpeedManualMode = false;
                Call(form, "UpdateSectionsVisibility");
                Call(form, "ApplyConfiguration");
                MainForm.GlobalState.RefreshImagesRequested = true;
                Call(form, "SetPortsEnabled", true);
                // what Application.Run does for Program.Main
                form.Show();
            });
            return form;
        }

        /// <summary>
        /// Titles of modal messages that no test answered (the licence re-check's closing message
        /// among them): a watchdog closes each one left open for 3 s, so a test fails instead of
        /// hanging.
        /// </summary>
        public static System.Collections.Generic.List<string> Unanswered = new System.Collections.Generic.List<string>();
        static Timer watchdog;

        static void StartWatchdog()
        {
            Unanswered.Clear();
            if (watchdog != null)
            {
                return;
            }
            System.Collections.Generic.Dictionary<Form, int> seen = new System.Collections.Generic.Dictionary<Form, int>();
            watchdog = new Timer { Interval = 500 };
            watchdog.Tick += (sender, e) =>
            {
                foreach (Form open in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (open.Modal && open.Visible)
                    {
                        if (!seen.ContainsKey(open))
                        {
                            seen[open] = Environment.TickCount;
                        }
                        else if (Environment.TickCount - seen[open] > 3000)
                        {
                            Unanswered.Add(open.Text);
                            open.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            watchdog.Start();
        }

        /// <summary>
        /// The program keeps its settings and state in static fields: the values (numbers, texts,
        /// points) as they are now, put back by the action returned, so that what the main screen
        /// applied does not reach other tests.
        /// </summary>
        public static Action Snapshot()
        {
            System.Collections.Generic.List<Action> restore = new System.Collections.Generic.List<Action>();
            foreach (Type type in typeof(MainForm).Assembly.GetTypes())
            {
                if (type.IsGenericTypeDefinition || type.Name.Contains("<"))
                {
                    continue;
                }
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsLiteral || field.IsInitOnly || field.Name.Contains("<") || !(field.FieldType.IsValueType || field.FieldType == typeof(string)))
                    {
                        continue;
                    }
                    object value = field.GetValue(null);
                    restore.Add(() => field.SetValue(null, value));
                }
            }
            return () => restore.ForEach(a => a());
        }

        /// <summary>Stops the form's timer and ports, and closes it.</summary>
        public static void Close(MainForm form)
        {
            if (!form.IsDisposed)
            {
                Call(form, "SetPortsEnabled", false);
                form.Dispose();
            }
        }

        /// <summary>
        /// A simulator NMEA log (GGA then RMC, one fix a second) where the program looks for it:
        /// the name is the hidden string's id as its stand-in gives it, plus the file number.
        /// Each step is (metres north, metres east) from the start.
        /// </summary>
        public static string WriteSimulatorFile(int number, params double[][] track)
        {
            StringBuilder log = new StringBuilder();
            DateTime time = new DateTime(2026, 12, 14, 10, 0, 0);
            for (int i = 0; i < track.Length; i++)
            {
                double lat = 40 + track[i][0] / 111320.0;
                double lon = -3 + track[i][1] / (111320.0 * Math.Cos(40 * Math.PI / 180));
                string latText = ((int)lat).ToString("00") + ((lat - (int)lat) * 60).ToString("00.000000", System.Globalization.CultureInfo.InvariantCulture);
                double west = -lon;
                string lonText = ((int)west).ToString("000") + ((west - (int)west) * 60).ToString("00.000000", System.Globalization.CultureInfo.InvariantCulture);
                string hms = time.AddSeconds(i).ToString("HHmmss") + ".00";
                Line(log, "$GPGGA," + hms + "," + latText + ",N," + lonText + ",W,1,09,0.9,600.0,M,50.0,M,,");
                Line(log, "$GPRMC," + hms + ",A," + latText + ",N," + lonText + ",W,5.40,0.0,141226,,,A");
            }
            string file = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), TextLookup.Get(283610250) + number);
            File.WriteAllText(file, log.ToString());
            return file;
        }

        static void Line(StringBuilder log, string sentence)
        {
            log.Append(sentence + "*" + CFuncionesRS232.ChecksumNMEAGenerar(sentence + "*") + "\r\n");
        }

        /// <summary>A straight run north, 2.8 m a fix.</summary>
        public static double[][] North(int fixes, double east = 0)
        {
            double[][] track = new double[fixes][];
            for (int i = 0; i < fixes; i++)
            {
                track[i] = new[] { i * 2.8, east };
            }
            return track;
        }

        /// <summary>A user's touch on a key: down, up and click.</summary>
        public static void Press(Control key)
        {
            MouseEventArgs touch = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Invoke(key, "OnMouseDown", touch);
            Invoke(key, "OnMouseUp", touch);
            Invoke(key, "OnClick", EventArgs.Empty);
        }

        /// <summary>A key held down for the given time before it is let go.</summary>
        public static void Hold(Control key, int milliseconds)
        {
            MouseEventArgs touch = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Invoke(key, "OnMouseDown", touch);
            int end = Environment.TickCount + milliseconds;
            Dialogs.Pump(() => Environment.TickCount > end, milliseconds + 2000);
            Invoke(key, "OnMouseUp", touch);
        }

        static void Invoke(Control key, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(key, new object[] { e });
        }

        public static T Key<T>(MainForm form, string name)
        {
            return (T)Get(form, name);
        }

        public static object Get(object target, string name)
        {
            return typeof(MainForm).GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            typeof(MainForm).GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return typeof(MainForm).GetMethod(name, Any).Invoke(target, args);
        }
    }
}
