using System;
using System.ComponentModel;
using System.Threading;
using _FuncionesRS232;
using _GarlaRel;
using _GetVersionModuloForm;
using _MasterFlowRs232Com;
using _SwicherRs232Com;
using Xunit;

namespace Terminal.Tests
{
    /// <summary>The module links end to end on a pty pair, the test playing the module.</summary>
    public class ModuleLinkTests
    {
        /// <summary>
        /// The checksum follows the body with no separator, and the line ends in CR LF.
        /// </summary>
        static string Frame(string body)
        {
            return body + CFuncionesRS232.ChecksumNMEAGenerar(body) + "\r\n";
        }

        /// <summary>
        /// The written sum always differs from the real one, so this frame can never pass its
        /// check.
        /// </summary>
        static string BadFrame(string body)
        {
            string sum = CFuncionesRS232.ChecksumNMEAGenerar(body);
            return body + (sum == "00" ? "01" : "00") + "\r\n";
        }

        [Fact]
        public void FlowMasterFramesGiveValuesAndMasterEventAndSpeedGoesOut()
        {
            // Status and Rs232 are static, so values left by another test could satisfy the
            // asserts below. They are reset first.
            MasterFlowRs232Com.Status.Master = false;
            MasterFlowRs232Com.Rs232.Frame_27_01_New = MasterFlowRs232Com.Rs232.Frame_27_02_New = false;
            using (var pty = new PtyPair())
            using (var container = new Container())
            using (var device = pty.OpenDevice())
            {
                var link = new MasterFlowRs232Com(container);
                int masterEvents = 0;
                link.ChangeMaster += (s, e) => masterEvents++;
                link.serialPort1.PortName = pty.ProgramEnd;
                link.serialPort1.Open();

                // A bad 27_01 (master on) ahead of a good 27_02: once the 27_02 is in, so is the other.
                device.Write(BadFrame("$RS,2701,41,01,99.0,99.0,") + Frame("$RS,2702,41,1.250,03E8,"));
                // TramaVccBoard is called on every pump. It writes the $RSVCC lines that the speed
                // read below skips.
                Assert.True(Dialogs.Pump(() => { link.TramaVccBoard(); return MasterFlowRs232Com.Rs232.Frame_27_02_New; }));
                // The 27_02 after it has been taken, yet the bad 27_01 still leaves its flag down.
                Assert.False(MasterFlowRs232Com.Rs232.Frame_27_01_New);

                device.Write(Frame("$RS,2701,41,01,12.5,80.5,"));
                Assert.True(Dialogs.Pump(() => { link.TramaVccBoard(); return MasterFlowRs232Com.Rs232.Frame_27_01_New; }));
                // As the main timer does: clear each flag, then process its frame.
                MasterFlowRs232Com.Rs232.Frame_27_01_New = MasterFlowRs232Com.Rs232.Frame_27_02_New = false;
                link.ProcessMsn27_01();
                link.ProcessMsn27_02();
                Assert.True(MasterFlowRs232Com.Status.Master);
                // One event for the single change of Master from false to true.
                Assert.Equal(1, masterEvents);
                Assert.Equal(12.5f, MasterFlowRs232Com.Status.LxM);
                Assert.Equal(80.5f, MasterFlowRs232Com.Status.LxHa);
                Assert.Equal(1.25f, MasterFlowRs232Com.Status.AppliedM3);
                // 03E8 is hex for 1000.
                Assert.Equal(1000, MasterFlowRs232Com.Status.LevelTank);

                link.AnchoLabor = 18f;
                link.Resolution = 600;
                link.UpdateSpeed(12.5f);
                string line;
                // $RSVCC frames from TramaVccBoard can come ahead of the speed frame, so they are
                // skipped.
                do
                {
                    line = device.ReadLine();
                }
                while (line.StartsWith("$RSVCC,"));
                // 12.5 goes out as 007D (125, tenths), 18 as 0708 (1800, hundredths) and 600 as
                // 0258. ReadLine keeps the '\r', so only '\n' is trimmed.
                Assert.Equal(Frame("$RSSPD,007D,0708,0258,").TrimEnd('\n'), line);
            }
        }

        [Fact]
        public void SwitchBoxFrameGivesStatusAndOneEventPerChangeAndBadChecksumIsIgnored()
        {
            // These statics are reset so that each change in the first frame raises its event.
            SwicherRs232Com.Status.Master = SwicherRs232Com.Status.ModeSect = false;
            SwicherRs232Com.Status.Plas = SwicherRs232Com.Status.Minus = false;
            SwicherRs232Com.Status.Sections = 0;
            SwicherRs232Com.Rs232.Frame_28_01_New = false;
            using (var pty = new PtyPair())
            using (var container = new Container())
            using (var device = pty.OpenDevice())
            {
                var link = new SwicherRs232Com(container);
                string events = "";
                link.ChangeSection += (s, e) => events += "S";
                link.ChangePressure += (s, e) => events += "P";
                link.ChangeModeSection += (s, e) => events += "M";
                link.ChangeMaster += (s, e) => events += "T";
                link.serialPort1.PortName = pty.ProgramEnd;
                link.serialPort1.Open();

                // Master, sections auto and "-" on; sections 1 and 3.
                device.Write(Frame("$RS,2801,41,0B,0005,"));
                Assert.True(Dialogs.Pump(() => SwicherRs232Com.Rs232.Frame_28_01_New));
                SwicherRs232Com.Rs232.Frame_28_01_New = false;
                link.ProcessMsn28_01();
                Assert.Equal("SPMT", events);
                Assert.True(SwicherRs232Com.Status.Master && SwicherRs232Com.Status.ModeSect && SwicherRs232Com.Status.Minus);
                Assert.False(SwicherRs232Com.Status.Plas);
                // 0005 sets bits 0 and 2, which are sections 1 and 3.
                Assert.Equal(5, (int)SwicherRs232Com.Status.Sections);

                // Only "+" changes: one event.
                device.Write(Frame("$RS,2801,41,07,0005,"));
                Assert.True(Dialogs.Pump(() => SwicherRs232Com.Rs232.Frame_28_01_New));
                SwicherRs232Com.Rs232.Frame_28_01_New = false;
                link.ProcessMsn28_01();
                Assert.Equal("SPMTP", events);

                device.Write(BadFrame("$RS,2801,41,00,00FF,"));
                // Over the whole 800 ms wait the flag must stay down, because the bad-checksum
                // frame is dropped.
                Assert.False(Dialogs.Pump(() => SwicherRs232Com.Rs232.Frame_28_01_New, 800));
            }
        }

        [Fact]
        public void VersionQueryReturnsTheVersionTheModuleSends()
        {
            using (var pty = new PtyPair())
            using (var device = pty.OpenDevice())
            {
                var form = new GetVersionModuloForm(pty.ProgramEnd, 19200, 0, false);
                string request = null;
                // The module runs on its own thread because ShowDialog blocks this one until the
                // form closes.
                var module = new Thread(() =>
                {
                    try
                    {
                        // A read or write that fails once the form is gone ends the thread
                        // quietly.
                        request = device.ReadLine();
                        // Code 300 (2C 01), External20MHz, PLACA_FP_C10_V31, nine reserved bytes.
                        device.Write(Frame("$RS,1040,41,2C010202" + new string('0', 18) + ","));
                    }
                    catch (Exception)
                    {
                    }
                });
                module.Start();
                // This Forms timer ticks inside ShowDialog's message loop. If the form never
                // closes itself, the timer closes it, so the test cannot hang.
                var guard = new System.Windows.Forms.Timer { Interval = 8000 };
                guard.Tick += (s, e) => { guard.Stop(); form.Close(); };
                guard.Start();
                form.ShowDialog();
                guard.Stop();
                module.Join(3000);
                VersionSect version = form.ResuVersion;

                // ReadLine keeps the '\r' of the request.
                Assert.Equal(Frame("$RSVER,").TrimEnd('\n'), request);
                Assert.Equal(300, version.Code);
                Assert.Equal(TClock.External20MHz, version.Clock);
                Assert.Equal(TPlacaSect.PLACA_FP_C10_V31, version.Placa);
                form.Dispose();
            }
        }
    }
}
