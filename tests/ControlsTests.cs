using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using _AreaPerimetral;
using _ControlCorteSections;
using _ControlSection;
using _FuncionesRS232;
using _SectClassAux;
using _Tecla3Seg;
using _TeclaFP;
using _TeclasFPRo;
using TypesPoint;
using Xunit;

namespace Terminal.Tests
{
    public class ControlsTests
    {
        static void Call(Control control, string name, EventArgs e)
        {
            // Looks the protected method up on Control. Invoke then runs the key's override, since
            // the method is virtual.
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        static void Down(Control c) { Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }

        static void Up(Control c)
        {
            // Click after MouseUp, the order WinForms uses, so the keys' click suppression is
            // exercised.
            Call(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(c, "OnClick", EventArgs.Empty);
        }

        internal static Bitmap Render(Control c)
        {
            // DrawToBitmap runs the control's own painting without showing it on screen.
            var bitmap = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bitmap, new Rectangle(0, 0, c.Width, c.Height));
            return bitmap;
        }

        [Fact]
        public void TeclaFPLongPressRaisesEvent3SecOnceAndNoClick()
        {
            // A hold time other than the default checks that TimerSetMs is honoured.
            var key = new TeclaFP { TimerSetMs = 2400 };
            int clicks = 0, longs = 0;
            key.Click += (s, e) => clicks++;
            key.Event3Sec += (s, e) => longs++;

            Down(key);
            // Almost no time has passed, so this press is short and its click counts.
            key.TimerCurrent = Environment.TickCount;
            Up(key);
            Assert.Equal(1, clicks);

            Down(key);
            key.TimerCurrent = Environment.TickCount + 2500;
            // A second write past the hold time must not raise the event again.
            key.TimerCurrent = Environment.TickCount + 3000;
            Up(key);
            Assert.Equal(1, longs);
            // The release after a long press gives no click.
            Assert.Equal(1, clicks);

            key.AddItem("a", "1", "u");
            key.AddItem("b", "2", "v");
            key.RotateItem();
            Assert.Equal(1, key.ItemIndex);
            key.RotateItem();
            Assert.Equal(0, key.ItemIndex);
        }

        [Fact]
        public void Tecla3SegShortPressRaisesEvent1SecLongPressEvent3Sec()
        {
            var key = new Tecla3Seg { TimerSetMs = 2400 };
            int shorts = 0, longs = 0;
            key.Event1Sec += (s, e) => shorts++;
            key.Event3Sec += (s, e) => longs++;

            Down(key);
            Up(key);
            Assert.Equal(1, shorts);

            Down(key);
            // Exactly the hold time already counts as a long press, and the short event is not
            // raised.
            key.TimerCurrent = Environment.TickCount + 2400;
            Up(key);
            Assert.Equal(1, longs);
            Assert.Equal(1, shorts);
        }

        [Fact]
        public void TeclasFPRoScrollsOnlyANameWiderThanTheKey()
        {
            // Row 48 lies inside a value drawn from y 40. A name that fits must look the same
            // after RotateNameMap.
            var key = new TeclasFPRo { Size = new Size(64, 81), RoteNameDeltaX = 5, Dato0OrigenY = 40, DatoText = "SHORT" };
            string before = Pixels(Render(key));
            key.RotateNameMap();
            Assert.Equal(before, Pixels(Render(key)));

            key.DatoText = "A VERY LONG JOB NAME THAT DOES NOT FIT";
            before = Pixels(Render(key));
            key.RotateNameMap();
            Assert.NotEqual(before, Pixels(Render(key)));
        }

        static string Pixels(Bitmap b)
        {
            var text = new System.Text.StringBuilder();
            for (int x = 0; x < b.Width; x++)
            {
                text.Append(b.GetPixel(x, 48).ToArgb());
            }
            return text.ToString();
        }

        [Fact]
        public void LightBarLightsOneLedPerCmPorLedFinoOnTheSideOfTheSign()
        {
            var bar = new ControlBarLight.ControlBarLight { Size = new Size(250, 30), CountAllLed = 25, CmPorLedFino = 15, ModoTrabajoBarra = true, BackColor = Color.Black };
            // 25 LEDs over 250 px make each LED 10 px wide, and this samples the middle of LED n.
            Func<int, int> led = n => Render(bar).GetPixel(n * 10 + 5, 15).ToArgb();

            // 0.47 lit with 15 cm per LED: LEDs 13 and 15 are lit, while 11 and 16 stay dark on
            // this side.
            bar.PaintBar(0.47, true);
            Assert.Equal(Color.Red.ToArgb(), led(13));
            Assert.Equal(Color.Red.ToArgb(), led(15));
            Assert.Equal(Color.Black.ToArgb(), led(16));
            Assert.Equal(Color.Black.ToArgb(), led(11));

            bar.PaintBar(0.47, false);
            Assert.Equal(Color.Red.ToArgb(), led(9));
            Assert.Equal(Color.Black.ToArgb(), led(13));

            // A value below one 15 cm step lights only LED 12, in GreenYellow.
            bar.PaintBar(0.05, true);
            Assert.Equal(Color.GreenYellow.ToArgb(), led(12));
        }

        [Fact]
        public void GuideArrowShowsTheDistanceAndTheArrowOfItsSide()
        {
            var left = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(left)) g.Clear(Color.Red);
            var arrow = new FlechaGuiasFP.FlechaFP1 { Size = new Size(226, 81), ImageArrowLeft = left, ImageArrowRight = left, ImageArrowWidth = 100, ImageArrowHeight = 30, ImageArrowY = 5, MargenCentralArrow = 6, BackColor = Color.Black };

            // -1.26 is shown without its sign and with one decimal. Both arrows use the same red
            // bitmap, so black at x 170 means only the left arrow was drawn.
            arrow.UpdateDrawInfo(-1.26, true);
            Assert.Equal("1.3", arrow.TextCentro);
            Bitmap shown = Render(arrow);
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(50, 20).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(170, 20).ToArgb());
        }

        [Fact]
        public void PerimeterViewMeasuresLengthAndEnclosedArea()
        {
            var view = new AreaPerimetralFP();
            // A 100 m square walked as an open path: three edges give 300 m, and the closed shape
            // gives 10 000 m², which is 1 ha.
            view.UpdateInfo(new CPointF(0, 0), 0);
            view.UpdateInfo(new CPointF(100, 0), 90);
            view.UpdateInfo(new CPointF(100, 100), 0);
            view.UpdateInfo(new CPointF(0, 100), 270);
            Assert.Equal(300, view.Distancia, 3);
            Assert.Equal(1.0, view.Hectareas, 6);

            view.Reset();
            // After Reset a single point has neither length nor area.
            view.UpdateInfo(new CPointF(5, 5), 0);
            Assert.Equal(0, view.Distancia);
            Assert.Equal(0, view.Hectareas);
        }

        [Fact]
        public void TappingATileTogglesItsManualStateOrCyclesItInCalibration()
        {
            var strip = new ControlCorteSections { UCountSections = 4, UModeWork = SectionsModeWork.ManualSimple };
            Down(strip.ListSections[1]);
            Down(strip.ListSections[3]);
            // Tiles 1 and 3 set bits 1 and 3, giving 0x000A. A second tap on tile 3 clears its
            // bit, giving 0x0002.
            Assert.Equal(0x000A, strip.UpdateGetSectionsManual());
            Down(strip.ListSections[3]);
            Assert.Equal(0x0002, strip.UpdateGetSectionsManual());

            strip.UModeWork = SectionsModeWork.Calibration;
            ControlSection tile = strip.ListSections[0];
            var seen = new System.Collections.Generic.List<SectionState>();
            for (int i = 0; i < 4; i++)
            {
                Down(tile);
                seen.Add(tile.UStateFull);
            }
            Assert.Equal(new[] { SectionState.LeftOn, SectionState.Off, SectionState.Both, SectionState.Off }, seen.ToArray());
        }

        static bool Valid(string frame)
        {
            // True when the carried checksum equals the one computed over the frame.
            return CFuncionesRS232.ChecksumNMEAExtract(frame) == byte.Parse(CFuncionesRS232.ChecksumNMEAGenerar(frame), NumberStyles.HexNumber);
        }

        static string Status(string body)
        {
            // Builds a status line: checksum over body plus '*', appended after the '*', then CR
            // LF.
            return body + "*" + CFuncionesRS232.ChecksumNMEAGenerar(body + "*") + "\r\n";
        }

        [Fact]
        public void SectionStripTalksToTheModuleOverItsSerialLine()
        {
            ControlCorteSections.Fail.SectionFail = 0; // the fail flags are static
            // A regional setting with a decimal comma changes nothing on the line.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // es-ES writes 12.5 as 12,5. The frames below must still carry a point.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                // The strip opens ProgramEnd, and the test plays the module on the device end.
                using (var pty = new PtyPair())
                {
                    var strip = new ControlCorteSections { UCountSections = 4, UModeWork = SectionsModeWork.ManualSimple, UEnableModulo = true };
                    var events = new System.Collections.Generic.List<string>();
                    strip.PlayTrigger += (s, e) => events.Add("play");
                    strip.StopTrigger += (s, e) => events.Add("stop");
                    strip.ChangeModeRegulator += (s, e) => events.Add("reg");
                    strip.ChangeModeSections += (s, e) => events.Add("sect");
                    strip.PortConfig(pty.ProgramEnd, 19200);
                    Assert.True(strip.OpenPort());
                    using (var module = pty.OpenDevice())
                    {
                        // Frames sent before the last answer was taken may still be on their way: skip them.
                        Func<string, string> frame = command =>
                        {
                            string line;
                            do { line = module.ReadLine().TrimEnd('\r'); } while (!line.StartsWith(command));
                            return line;
                        };
                        // The module answers; the strip reads what waits, as the main timer has it, until the answer is taken.
                        Action<string, Func<bool>> answer = (line, taken) =>
                        {
                            module.Write(line);
                            Assert.True(Dialogs.Pump(() =>
                            {
                                strip.ReadPort();
                                if (strip.StatusRs232.NewMsn) strip.ProccesMsnReceived();
                                return taken();
                            }));
                            // Drops what the strip sent while it was pumped. Frames left over are
                            // skipped anyway by the frame reader.
                            module.DiscardInBuffer();
                        };

                        Down(strip.ListSections[0]);
                        Down(strip.ListSections[2]);
                        strip.SendMsnToSyncroManual(true, false, false, 12.5f, 150f);
                        string manual = frame("$RSMA1");
                        // Tiles 0 and 2 give the mask 0005. The speed is sent with one decimal and
                        // the dose with two.
                        Assert.StartsWith("$RSMA1,01,12.5,150.00,0005,", manual);
                        Assert.True(Valid(manual));

                        // A fail line with a bad checksum is ignored; the status line that follows is taken.
                        answer("$PTDF,1027,41,01,00,00,00,*00\r\n" + Status("$PTDF,1023,41,07,25.00,150.00,03E8,"), () => events.Count == 3);
                        Assert.Equal(new[] { "play", "reg", "sect" }, events);
                        Assert.False(strip.StatusRs232.Fail);
                        Assert.Equal(0, ControlCorteSections.Fail.SectionFail);
                        Assert.Equal(25f, strip.InfoModule.LxM);
                        // Level 03E8 in the frame reads as 1000.
                        Assert.Equal(1000, strip.InfoModule.LevelTank);

                        answer(Status("$PTDF,1023,41,06,25.00,150.00,03E8,") + Status("$PTDF,1027,41,04,00,00,00,"), () => events.Count == 4 && ControlCorteSections.Fail.FlagSection);
                        Assert.Equal("stop", events[3]);
                        Assert.True(ControlCorteSections.Fail.FlagSection && ControlCorteSections.Fail.SomeFail);

                        // More virtual sections than tiles: the extra ones are left out.
                        strip.UModeWork = SectionsModeWork.AutoSimple;
                        strip.SendMsnToSyncroAuto(true, false, false, 8f, 100f, new[] { true, false, true, true, true, true });
                        string auto = frame("$RSAU1");
                        Assert.StartsWith("$RSAU1,01,8.0,100.00,800D,", auto);
                        Assert.True(Valid(auto));

                        strip.UModeWork = SectionsModeWork.Calibration;
                        Down(strip.ListSections[1]);
                        strip.SendMsnTest(true, false, false, false, 8, 100, 100);
                        string test = frame("$TSTC1");
                        // eight fields: an Off tile keeps its place
                        Assert.StartsWith("$TSTC1,64,00,O,L,O,O,L,L,L,L,", test);
                        Assert.True(Valid(test));

                        // Without replies the sixth send marks the link failed.
                        for (int i = 0; i < 6; i++)
                        {
                            strip.SendMsnTest(true, false, false, false, 8, 100, 100);
                        }
                        Assert.True(strip.StatusRs232.Fail);
                    }
                    // Closed while the device end still exists.
                    strip.ClosePort();
                }
            }
            finally
            {
                // Restores the thread culture so later tests on this thread see the original.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
