using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The program keeps its state in static classes and one registry: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Terminal.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens: while the action runs, a timer
    /// on the same thread closes each modal form with the result the test chooses, and records
    /// its title.
    /// </summary>
    public static class Dialogs
    {
        public static System.Collections.Generic.List<string> Run(Action action, Func<Form, DialogResult> answer = null)
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible)
                    {
                        seen.Add(form.Text);
                        form.DialogResult = answer == null ? DialogResult.OK : answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>Runs the WinForms message loop until the condition holds or time runs out.</summary>
        public static bool Pump(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }

    public static class TestRegistry
    {
        /// <summary>Removes every key the program writes, as on a first run.</summary>
        public static void Clear()
        {
            foreach (string name in Registry.Users.GetSubKeyNames())
            {
                Registry.Users.DeleteSubKeyTree(name, false);
            }
        }
    }

    /// <summary>
    /// A pseudo-terminal pair made by socat: the program opens one end as its serial port, the
    /// test plays the device on the other.
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        private readonly Process socat;
        private readonly string folder;
        public string ProgramEnd { get; }
        public string DeviceEnd { get; }

        public PtyPair()
        {
            folder = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ProgramEnd = Path.Combine(folder, "program");
            DeviceEnd = Path.Combine(folder, "device");
            socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,raw,echo=0,link={ProgramEnd} pty,raw,echo=0,link={DeviceEnd}") { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            while (!(File.Exists(ProgramEnd) && File.Exists(DeviceEnd)) && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(20);
            }
        }

        /// <summary>Opens the device end as a serial port for the test to read and write.</summary>
        public System.IO.Ports.SerialPort OpenDevice(int baud = 19200)
        {
            var port = new System.IO.Ports.SerialPort(DeviceEnd, baud) { ReadTimeout = 3000, NewLine = "\n" };
            port.Open();
            return port;
        }

        public void Dispose()
        {
            try { socat.Kill(); } catch { }
            socat.WaitForExit(2000);
            try { Directory.Delete(folder, true); } catch { }
        }
    }
}
