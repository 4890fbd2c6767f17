/*
 * Shows the fault state reported by a serial controller for eight sections, their powered outputs
 * and two pairs of valves. Bytes reach serialPort_DataReceived either from the port's event or
 * from timer_Tick polling the port. There they are cut into checksummed lines and parked with
 * pending flags in the static MessageState. On each tick, ProccesMsnReceived decodes the newest
 * $MSTA line into the static Fail bytes, and RepinteStatus turns their bits into SecFail, SecOk or
 * SecNone images chosen by each PictureBox's Tag. The same tick blinks the title and runs a
 * watchdog over StatusRs232, and button1 sends a request line.
 */
using System;
using System.Drawing;                                             
using System.ComponentModel;                                               
using System.Windows.Forms;                                       
using _MensajesPro;
using _GetStringIdioma;
using _FuncionesRS232;
using _BackInfoSectSyncro;
using _SectClassAux;

namespace _SectFailView
{
    /// <summary>
    /// Controls are changed only from the constructor and timer_Tick, on the UI thread.
    /// serialPort_DataReceived may run on another thread, and it writes only MessageState and
    /// StatusRs232.
    /// </summary>
    public class SectFailView : System.Windows.Forms.Form
    {
        /// <summary>
        /// This struct is held by value in the field, so writes from either thread land on the same
        /// fields. All four fields start false or zero, which decides how the watchdog's first
        /// window behaves.
        /// </summary>
        public TStatusRs232 StatusRs232;
        private  Mensaje Mens = new Mensaje();
        /// <summary>
        /// Language index passed to GetStringIdioma.GetString for every text the constructor sets.
        /// </summary>
        private int IdiomaSeleccionado;
        /// <summary>
        /// Its registry settings are loaded once, in the constructor. RepinteStatus reads the two
        /// valve work modes from it on every repaint, so later registry changes only show in a
        /// newly built form.
        /// </summary>
        private _BackInfoSectSyncro.BackInfoSectSyncro SectNew = new _BackInfoSectSyncro.BackInfoSectSyncro();
        /// <summary>
        /// Tick counter for the watchdog; it runs from 1 to 11 and is reset when it passes 10.
        /// </summary>
        private int TimerVueltas = 0;
        /// <summary>
        /// Tick counter for the title blink, reset when it passes MessageState.BlinkPeriod.
        /// </summary>
        private int TimerParpa = 0;
        /// <summary>
        /// Current blink phase; when true, the alert text is shown, but only while StatusRs232.Fail
        /// is set.
        /// </summary>
        private bool Parpa = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These are static and so are shared by every instance of the form, and they keep their
        /// values after it closes.
        /// </summary>
        public class Fail
        {
            /// <summary>
            /// Each byte is a bit mask in which bit n drives the PictureBox whose Tag is n.
            /// ProccesMsnReceived fills them from $MSTA fields 3 (SectionFail), 4 (SectionVcc), 5
            /// (Regulator), 6 (Master) and 7 (SectionEnable). Only bits 0 and 1 of Regulator and
            /// Master are read, because each of their panels holds two tagged images.
            /// </summary>
            public static byte SectionVcc;
            public static byte SectionFail;
            public static byte Regulator;
            public static byte Master;
            public static byte SectionEnable;
        }
        /// <summary>
        /// A static mailbox between serialPort_DataReceived and timer_Tick. Each message type has a
        /// slot holding the last line received and a flag saying that line has not been handled
        /// yet. Only the statics are used; the struct itself is never instantiated.
        /// </summary>
        private struct MessageState
        {
            /// <summary>
            /// Counts lines with fewer than three fields and exceptions caught in
            /// serialPort_DataReceived. InvalidMessageCount counts lines whose checksum does not
            /// match.
            /// </summary>
            public static int ExceptionCount;
            public static int InvalidMessageCount;
            public static int BlinkPeriod = 3;
            public static bool SendEnabled = true;
            public static bool mfailMessagePending = false;
            public static string mfailMessage;
            public static bool vccMessagePending = false;
            public static string vccMessage;
            public static bool statusMessagePending = false;
            public static string statusMessage;
            public static bool mpreMessagePending = false;
            public static string mpreMessage;
            /// <summary>
            /// Partial text that is carried between DataReceived calls. Because it is static it
            /// also carries over into a later instance of the form.
            /// </summary>
            public static string receiveBuffer = string.Empty;
        }

        /// <summary>
        /// Set by every constructor call and read by timer_Tick. Because these are static, every
        /// open instance shows its title in the language of the most recently built form.
        /// </summary>
        private sealed class WindowTitles
        {
            public static string normalTitle;
            public static string alertTitle;
        }
        private System.Windows.Forms.Label label;
        private _TeclaFPSimple.TeclaFPSimple btnEscape;
        private System.Windows.Forms.Timer timer;
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// Only the PictureBoxes s1 to s8 are repainted; RepinteStatus passes over the lb labels
        /// with its is-PictureBox test.
        /// </summary>
        private System.Windows.Forms.Panel CBSector;
        private System.Windows.Forms.PictureBox s8;
        private System.Windows.Forms.PictureBox s7;
        private System.Windows.Forms.PictureBox s6;
        private System.Windows.Forms.PictureBox s5;
        private System.Windows.Forms.PictureBox s4;
        private System.Windows.Forms.PictureBox s3;
        private System.Windows.Forms.PictureBox s2;
        private System.Windows.Forms.PictureBox s1;
        private System.Windows.Forms.Label lb8;
        private System.Windows.Forms.Label lb7;
        private System.Windows.Forms.Label lb6;
        private System.Windows.Forms.Label lb5;
        private System.Windows.Forms.Label lb4;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label label88;
        /// <summary>
        /// Vd1 to Vd8 follow the SectionVcc bits and are tagged 0 to 7 like the section row.
        /// </summary>
        private System.Windows.Forms.Panel CBOutput;
        private System.Windows.Forms.PictureBox Vd8;
        private System.Windows.Forms.PictureBox Vd7;
        private System.Windows.Forms.PictureBox Vd6;
        private System.Windows.Forms.PictureBox Vd5;
        private System.Windows.Forms.PictureBox Vd4;
        private System.Windows.Forms.PictureBox Vd3;
        private System.Windows.Forms.PictureBox Vd2;
        private System.Windows.Forms.PictureBox Vd1;
        private System.Windows.Forms.Label Vdlb8;
        private System.Windows.Forms.Label Vdlb7;
        private System.Windows.Forms.Label Vdlb6;
        private System.Windows.Forms.Label Vdlb5;
        private System.Windows.Forms.Label Vdlb4;
        private System.Windows.Forms.Label Vdlb3;
        private System.Windows.Forms.Label Vdlb2;
        private System.Windows.Forms.Label Vdlb1;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Holds EV09 (Tag 0) and imagen2 (Tag 1), which are painted from Fail.Master.
        /// </summary>
        private System.Windows.Forms.Panel MasterEV08;
        private System.Windows.Forms.PictureBox EV09;
        private System.Windows.Forms.PictureBox EV08;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Holds EV08 (Tag 0) and imagen3 (Tag 1), which are painted from Fail.Regulator.
        /// </summary>
        private System.Windows.Forms.Panel ValvReg07;
        private System.Windows.Forms.PictureBox imagen3;
        private System.Windows.Forms.PictureBox imagen2;
        private System.Windows.Forms.Label Vdlb9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// The port name and baud rate are applied before Open is called. The form is centred on
        /// the primary screen; for example, a form 458 pixels wide on an 800-pixel screen gets x =
        /// (800 - 458) / 2 = 171.
        /// </summary>
        public SectFailView(int idioma, int BaudRate, string PortName)
        {
            // This call must come first: it creates serialPort, the timer and the picture boxes,
            // and wires up DataReceived and Tick, all of which the following lines use.
            InitializeComponent();
            serialPort.PortName = PortName;
            serialPort.BaudRate = BaudRate;
            this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 
                           (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);

            IdiomaSeleccionado = idioma;
            // The first paint uses whatever the static Fail bytes already hold, before the
            // registry settings are loaded; the next $MSTA repaints with those settings.
            RepinteStatus();
            SectNew.GetInfoFromRegistry();

            // A port that fails to open only shows a message box. The form stays open with the
            // timer running, so the title starts flashing the alert once the watchdog sees no
            // traffic.
            try
            {
                serialPort.Open();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(_GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 37), _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 204));
            }
            // Both title strings are kept so that timer_Tick can rebuild the title on each blink
            // without looking them up again.
            WindowTitles.normalTitle = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 422);
            WindowTitles.alertTitle  = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 316);
            label.Text      = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 422);
            label88.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 423);
            label19.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 351);
            label15.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 357);
            label16.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 424);
            label17.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 424);
            button1.Text    = _GetStringIdioma.GetStringIdioma.GetString(IdiomaSeleccionado, 425);
            // The timer starts last, after the port and the title strings are set. Its Interval is
            // never set, so it runs at the Windows Forms default of 100 ms. The title therefore
            // flips about every 0.4 s, and the watchdog window lasts about 1.1 s.
            timer.Enabled   = true;
        }

        /// <summary>
        /// Decodes the last stored $MSTA line into the Fail bytes. Fields 3 to 7 are hex bytes,
        /// e.g. "1F" gives 31, so bits 0 to 4 are set.
        /// </summary>
        public void ProccesMsnReceived()
        {
            if (MessageState.statusMessagePending)
            {
                // The flag is cleared before parsing, so a bad line is dropped and not tried again
                // on the next tick.
                MessageState.statusMessagePending = false;

                // Field 0 comes before the command, so the data starts at index 3. A line with
                // fewer than eight fields throws IndexOutOfRangeException inside the try.
                string[] Comand = MessageState.statusMessage.Split(new Char[] { ',' });
                try
                {
                    // The fields are assigned in order, so a failure part way through keeps the
                    // values already written. For example, a bad field 5 updates SectionFail and
                    // SectionVcc but leaves Regulator, Master and SectionEnable as they were.
                    Fail.SectionFail = System.Convert.ToByte(Comand[3], 16);
                    Fail.SectionVcc = System.Convert.ToByte(Comand[4], 16);
                    Fail.Regulator = System.Convert.ToByte(Comand[5], 16);
                    Fail.Master = System.Convert.ToByte(Comand[6], 16);
                    Fail.SectionEnable = System.Convert.ToByte(Comand[7], 16);
                }
                catch { }
                // This runs even after a parse failure, repainting from whatever Fail now holds.
                RepinteStatus();
            }
        }

        private void btnEscape_Click(object sender, System.EventArgs e)
        {
            // The timer is stopped before the port closes, so no later tick repaints or polls. The
            // static Fail bytes and MessageState survive the close and seed the first paint of the
            // next form.
            timer.Enabled = false;
            serialPort.Close();
            this.Close();
        }

        /// <summary>
        /// Each PictureBox's Tag is the bit index it reads, "0" to "7", with s1/Vd1 on bit 0. A
        /// control whose Tag is missing or not a number makes Convert.ToInt32 throw here.
        /// </summary>
        private void RepinteStatus()
        {
            // For a section, SectionEnable decides whether it is shown at all; only an enabled
            // section shows SectionFail as failed or OK.
            foreach (Control ctl in CBSector.Controls)
            {
                if (ctl is PictureBox)
                {
                    PictureBox picture = (PictureBox)ctl;
                    if (CFuncionesRS232.IsBitSet(Fail.SectionEnable, Convert.ToInt32(picture.Tag)))
                    {
                        if (CFuncionesRS232.IsBitSet(Fail.SectionFail, Convert.ToInt32(picture.Tag)))
                        {
                            picture.Image = ImageResources.SecFail();
                        }
                        else
                        {
                            picture.Image = ImageResources.SecOk();
                        }
                    }
                    else 
                    {
                        picture.Image = ImageResources.SecNone();
                    }
                }
            }

            // The powered row is gated by the same SectionEnable bits, with SectionVcc choosing
            // between the failed and OK images.
            foreach (Control ctl in CBOutput.Controls)
            {
                if (ctl is PictureBox)
                {
                    PictureBox picture = (PictureBox)ctl;
                    if (CFuncionesRS232.IsBitSet(Fail.SectionEnable, Convert.ToInt32(picture.Tag)))
                    {
                        if (CFuncionesRS232.IsBitSet(Fail.SectionVcc, Convert.ToInt32(picture.Tag)))
                        {
                            picture.Image = ImageResources.SecFail();
                        }
                        else
                        {
                            picture.Image = ImageResources.SecOk();
                        }
                    }
                    else 
                    {
                        picture.Image = ImageResources.SecNone();
                    }
                }
            }

            // The master and regulating valves are gated by the settings loaded from the registry
            // rather than by a bit from the controller, so they show SecNone when that mode is
            // Ninguna.
            foreach (Control ctl in MasterEV08.Controls)
            {
                if (ctl is PictureBox)
                {
                    PictureBox picture = (PictureBox)ctl;
                    if (SectNew.CorteGeneralModeWork1 != CorteGeneralModeWork.Ninguna)
                    {
                        if (CFuncionesRS232.IsBitSet(Fail.Master, Convert.ToInt32(picture.Tag)))
                        {
                            picture.Image = ImageResources.SecFail();
                        }
                        else
                        {
                            picture.Image = ImageResources.SecOk();
                        }
                    }
                    else 
                    {
                        picture.Image = ImageResources.SecNone();
                    }
                }
            }

            foreach (Control ctl in ValvReg07.Controls)
            {
                if (ctl is PictureBox)
                {
                    PictureBox picture = (PictureBox)ctl;
                    if (SectNew.ValvuleRegModeWork1 != ValvuleRegModeWork.Ninguna)
                    {
                        if (CFuncionesRS232.IsBitSet(Fail.Regulator, Convert.ToInt32(picture.Tag)))
                        {
                            picture.Image = ImageResources.SecFail();
                        }
                        else
                        {
                            picture.Image = ImageResources.SecOk();
                        }
                    }
                    else 
                    {
                        picture.Image = ImageResources.SecNone();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the serial port's worker thread, not the UI thread. It only stores raw lines and
        /// sets pending flags; the timer's ProccesMsnReceived does the parsing and repainting on
        /// the UI thread.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                string[] Comand;
                int i;
                string Instrumento = String.Empty;
                string Comando=String.Empty;
                Byte[] SerialRxBuffer;
                string AuxSerialRxString = String.Empty;
                // If BytesToRead is 0, the read gets an empty array, the buffer is left unchanged
                // and nothing is processed.
                int longitud = serialPort.BytesToRead;
                SerialRxBuffer = new Byte[longitud];
                serialPort.Read(SerialRxBuffer, 0, longitud);
                // A read can end partway through a line, so the decoded text is appended to
                // receiveBuffer and split on '\n' instead of being used as it stands.
                AuxSerialRxString = System.Text.Encoding.UTF8.GetString(SerialRxBuffer, 0, SerialRxBuffer.Length);
                
                MessageState.receiveBuffer += AuxSerialRxString;
                String[] subs;
                // For example, a buffer of "A\nB\nC" splits into three pieces: A and B are handled
                // and C stays buffered. "A\n" gives "A" and an empty piece, which empties the
                // buffer.
                subs = MessageState.receiveBuffer.Split(new Char[] {'\n'});

                // A single piece means no '\n' has arrived yet, so all the text stays in
                // receiveBuffer.
                if (subs.Length > 1)
                {
                    // The piece after the last '\n' is an unfinished line and is kept for the next
                    // read; if the data ended in '\n' that piece is empty, so the buffer is
                    // cleared.
                    MessageState.receiveBuffer = subs[subs.Length-1];
                    
                    for (i = 0; i < subs.Length - 1; i++)
                    {
                        // A line counts only when its trailing checksum matches one recomputed
                        // over its text; anything else bumps InvalidMessageCount and changes no
                        // state. Passing lines reset FailAux, which is what keeps the link-lost
                        // alert from being raised.
                        if (CFuncionesRS232.ChecksumNMEAExtract(subs[i]) == byte.Parse(CFuncionesRS232.ChecksumNMEAGenerar(subs[i]), System.Globalization.NumberStyles.HexNumber))
                        {
                            StatusRs232.ValidCount = 0;
                            StatusRs232.FailAux = false;

                            Comand = subs[i].Split(new Char[] { ',' });

                            // Field 0 is skipped and fields 1 and 2 hold the command and the
                            // instrument; a line with fewer than three fields is counted in
                            // ExceptionCount and skipped, and the remaining lines of the same read
                            // are still taken. Each line is stored before its pending flag is set,
                            // so the timer never reads a flag ahead of its line.
                            if (Comand.Length < 3)
                            {
                                MessageState.ExceptionCount++;
                                continue;
                            }
                            Comando = Comand[1];
                            Instrumento = Comand[2];
                            if (Comando == "$MFAIL" && Instrumento == "SFT")
                            {
                                MessageState.mfailMessage = subs[i];
                                MessageState.mfailMessagePending = true;
                                StatusRs232.NewMsn = true;
                            }
                            if (Comando == "$MVCC" && Instrumento == "SFT")
                            {
                                MessageState.vccMessage = subs[i];
                                MessageState.vccMessagePending = true;
                                StatusRs232.NewMsn = true;
                            }
                            // Of the four command types stored here, only the $MSTA line is ever
                            // taken up by ProccesMsnReceived; the other pending flags are set and
                            // never read in this file.
                            if (Comando == "$MSTA" && Instrumento == "SFT")
                            {
                                // A later $MSTA line, in the same read or before the next tick,
                                // overwrites this slot, so only the newest status is ever decoded.
                                MessageState.statusMessage = subs[i];
                                MessageState.statusMessagePending = true;
                                StatusRs232.NewMsn = true;
                            }
                            if (Comando == "$MPRE" && Instrumento == "SFT")
                            {
                                MessageState.mpreMessage = subs[i];
                                MessageState.mpreMessagePending = true;
                                StatusRs232.NewMsn = true;
                            }
                        }
                        else
                        {
                            MessageState.InvalidMessageCount++;
                        }
                    }
                }
            }
            catch
            {
                // An exception ends the whole read. Because receiveBuffer already holds only the
                // tail, the complete lines after the failing one are lost and not retried. The
                // null e that timer_Tick passes is never dereferenced here.
                MessageState.ExceptionCount++;
            }
        }

        /// <summary>
        /// A single timer drives three things: taking up received status, blinking the title, and
        /// the link watchdog.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Mono never raises DataReceived, so the timer reads what has arrived.
            if (serialPort.IsOpen && serialPort.BytesToRead > 0) { serialPort_DataReceived(serialPort, null); }
            // This is called after the poll, so a status line read during this tick is painted in
            // the same tick.
            ProccesMsnReceived();
            TimerParpa++;
            // The blink phase only changes every fourth tick, since the counter runs 1..4 before
            // it resets.
            if (TimerParpa > MessageState.BlinkPeriod)
            {
                TimerParpa = 0;
                Parpa = !Parpa;
                if (StatusRs232.Fail)
                {
                    if (Parpa)
                    {
                        // The alert text is appended to the normal title, so the title alternates
                        // between the two only while StatusRs232.Fail is set.
                        this.Text = WindowTitles.normalTitle + WindowTitles.alertTitle;
                    }
                    else
                    {
                        this.Text = WindowTitles.normalTitle;
                    }
                }
                else 
                {
                    this.Text = WindowTitles.normalTitle;
                }
            }

            TimerVueltas++;
            // Watchdog: every 11th tick, Fail takes on FailAux and FailAux is set again. Fail is
            // therefore raised only when no valid line has cleared FailAux during a whole 11-tick
            // window.
            if (TimerVueltas > 10)
            {
                // At start-up with no traffic, FailAux begins false, so the first pass at tick 11
                // copies false into Fail and then arms FailAux. Only the pass at tick 22 can raise
                // Fail. One valid line anywhere in a window clears the alert at the next pass.
                TimerVueltas = 0;
                StatusRs232.Fail = StatusRs232.FailAux;
                StatusRs232.FailAux = true;
            }
        }

        /// <summary>
        /// Writes one request line and does not wait for an answer; any reply comes back through
        /// serialPort_DataReceived like all other traffic.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string TxData = "$MS:SFT";
            // The checksum is computed on the text without CR/LF and then appended, followed by
            // "\r\n".
            TxData += CFuncionesRS232.ChecksumNMEAGenerar(TxData) + "\r\n";
            // If the port failed to open in the constructor, the request is silently not sent.
            if (serialPort.IsOpen)
            {
                serialPort.Write(TxData);
            }
        }

        /// <summary>
        /// serialPort was created inside components, so disposing components also disposes the
        /// port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fail is the value that is shown, and FailAux is the one armed by the watchdog and
        /// cleared by valid lines. NewMsn and ValidCount are written here but read only elsewhere.
        /// </summary>
        public struct TStatusRs232
        {
            public bool Fail;
            public bool FailAux;
            internal int ValidCount;
            public bool NewMsn;
        }

#region Windows Form Designer generated code
        /// <summary>
        /// Sets the Tag strings "0" to "7", and "0" and "1", that RepinteStatus parses as bit
        /// indexes. The constructor later replaces the texts set here for label, label88, label19,
        /// label15, label16, label17 and button1 with language strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectFailView));
            this.label = new System.Windows.Forms.Label();
            this.btnEscape = new _TeclaFPSimple.TeclaFPSimple();
            this.timer = new System.Windows.Forms.Timer();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.CBSector = new System.Windows.Forms.Panel();
            this.s8 = new System.Windows.Forms.PictureBox();
            this.s7 = new System.Windows.Forms.PictureBox();
            this.s6 = new System.Windows.Forms.PictureBox();
            this.s5 = new System.Windows.Forms.PictureBox();
            this.s4 = new System.Windows.Forms.PictureBox();
            this.s3 = new System.Windows.Forms.PictureBox();
            this.s2 = new System.Windows.Forms.PictureBox();
            this.s1 = new System.Windows.Forms.PictureBox();
            this.lb8 = new System.Windows.Forms.Label();
            this.lb7 = new System.Windows.Forms.Label();
            this.lb6 = new System.Windows.Forms.Label();
            this.lb5 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.CBOutput = new System.Windows.Forms.Panel();
            this.Vd8 = new System.Windows.Forms.PictureBox();
            this.Vd7 = new System.Windows.Forms.PictureBox();
            this.Vd6 = new System.Windows.Forms.PictureBox();
            this.Vd5 = new System.Windows.Forms.PictureBox();
            this.Vd4 = new System.Windows.Forms.PictureBox();
            this.Vd3 = new System.Windows.Forms.PictureBox();
            this.Vd2 = new System.Windows.Forms.PictureBox();
            this.Vd1 = new System.Windows.Forms.PictureBox();
            this.Vdlb8 = new System.Windows.Forms.Label();
            this.Vdlb7 = new System.Windows.Forms.Label();
            this.Vdlb6 = new System.Windows.Forms.Label();
            this.Vdlb5 = new System.Windows.Forms.Label();
            this.Vdlb4 = new System.Windows.Forms.Label();
            this.Vdlb3 = new System.Windows.Forms.Label();
            this.Vdlb2 = new System.Windows.Forms.Label();
            this.Vdlb1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.MasterEV08 = new System.Windows.Forms.Panel();
            this.imagen2 = new System.Windows.Forms.PictureBox();
            this.EV09 = new System.Windows.Forms.PictureBox();
            this.Vdlb9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ValvReg07 = new System.Windows.Forms.Panel();
            this.imagen3 = new System.Windows.Forms.PictureBox();
            this.EV08 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.CBSector.SuspendLayout();
            this.CBOutput.SuspendLayout();
            this.MasterEV08.SuspendLayout();
            this.ValvReg07.SuspendLayout();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.White;
            this.label.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label.ForeColor = System.Drawing.Color.Black;
            this.label.Location = new System.Drawing.Point(4, 1);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(164, 20);
            this.label.Text = "TERMINAL DE FRENADO OPEN SECTION";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEscape
            // 
            this.btnEscape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnEscape.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("btnEscape.ImageBack0")));
            this.btnEscape.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("btnEscape.ImageBack1")));
            this.btnEscape.Location = new System.Drawing.Point(393, 269);
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.Size = new System.Drawing.Size(60, 60);
            this.btnEscape.TabIndex = 8;
            this.btnEscape.Click += new System.EventHandler(this.btnEscape_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // CBSector
            // 
            this.CBSector.BackColor = System.Drawing.Color.White;
            this.CBSector.Controls.Add(this.s8);
            this.CBSector.Controls.Add(this.s7);
            this.CBSector.Controls.Add(this.s6);
            this.CBSector.Controls.Add(this.s5);
            this.CBSector.Controls.Add(this.s4);
            this.CBSector.Controls.Add(this.s3);
            this.CBSector.Controls.Add(this.s2);
            this.CBSector.Controls.Add(this.s1);
            this.CBSector.Controls.Add(this.lb8);
            this.CBSector.Controls.Add(this.lb7);
            this.CBSector.Controls.Add(this.lb6);
            this.CBSector.Controls.Add(this.lb5);
            this.CBSector.Controls.Add(this.lb4);
            this.CBSector.Controls.Add(this.lb3);
            this.CBSector.Controls.Add(this.lb2);
            this.CBSector.Controls.Add(this.lb1);
            this.CBSector.Location = new System.Drawing.Point(4, 21);
            this.CBSector.Name = "CBSector";
            this.CBSector.Size = new System.Drawing.Size(449, 86);
            // 
            // s8
            // 
            this.s8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s8.Image = ((System.Drawing.Image)(resources.GetObject("s8.Image")));
            this.s8.Location = new System.Drawing.Point(394, 30);
            this.s8.Name = "s8";
            this.s8.Size = new System.Drawing.Size(50, 50);
            this.s8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s8.Tag = "7";
            // 
            // s7
            // 
            this.s7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s7.Image = ((System.Drawing.Image)(resources.GetObject("s7.Image")));
            this.s7.Location = new System.Drawing.Point(338, 30);
            this.s7.Name = "s7";
            this.s7.Size = new System.Drawing.Size(50, 50);
            this.s7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s7.Tag = "6";
            // 
            // s6
            // 
            this.s6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s6.Image = ((System.Drawing.Image)(resources.GetObject("s6.Image")));
            this.s6.Location = new System.Drawing.Point(282, 30);
            this.s6.Name = "s6";
            this.s6.Size = new System.Drawing.Size(50, 50);
            this.s6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s6.Tag = "5";
            // 
            // s5
            // 
            this.s5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s5.Image = ((System.Drawing.Image)(resources.GetObject("s5.Image")));
            this.s5.Location = new System.Drawing.Point(226, 30);
            this.s5.Name = "s5";
            this.s5.Size = new System.Drawing.Size(50, 50);
            this.s5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s5.Tag = "4";
            // 
            // s4
            // 
            this.s4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s4.Image = ((System.Drawing.Image)(resources.GetObject("s4.Image")));
            this.s4.Location = new System.Drawing.Point(170, 30);
            this.s4.Name = "s4";
            this.s4.Size = new System.Drawing.Size(50, 50);
            this.s4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s4.Tag = "3";
            // 
            // s3
            // 
            this.s3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s3.Image = ((System.Drawing.Image)(resources.GetObject("s3.Image")));
            this.s3.Location = new System.Drawing.Point(114, 30);
            this.s3.Name = "s3";
            this.s3.Size = new System.Drawing.Size(50, 50);
            this.s3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s3.Tag = "2";
            // 
            // s2
            // 
            this.s2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s2.Image = ((System.Drawing.Image)(resources.GetObject("s2.Image")));
            this.s2.Location = new System.Drawing.Point(59, 30);
            this.s2.Name = "s2";
            this.s2.Size = new System.Drawing.Size(50, 50);
            this.s2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s2.Tag = "1";
            // 
            // s1
            // 
            this.s1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.s1.Image = ((System.Drawing.Image)(resources.GetObject("s1.Image")));
            this.s1.Location = new System.Drawing.Point(3, 30);
            this.s1.Name = "s1";
            this.s1.Size = new System.Drawing.Size(50, 50);
            this.s1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.s1.Tag = "0";
            // 
            // lb8
            // 
            this.lb8.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb8.ForeColor = System.Drawing.Color.Black;
            this.lb8.Location = new System.Drawing.Point(409, 7);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(16, 20);
            this.lb8.Text = "8";
            this.lb8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb7
            // 
            this.lb7.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb7.ForeColor = System.Drawing.Color.Black;
            this.lb7.Location = new System.Drawing.Point(348, 7);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(16, 20);
            this.lb7.Text = "7";
            this.lb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb6
            // 
            this.lb6.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb6.ForeColor = System.Drawing.Color.Black;
            this.lb6.Location = new System.Drawing.Point(243, 7);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(16, 20);
            this.lb6.Text = "5";
            this.lb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb5
            // 
            this.lb5.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb5.ForeColor = System.Drawing.Color.Black;
            this.lb5.Location = new System.Drawing.Point(295, 7);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(16, 20);
            this.lb5.Text = "6";
            this.lb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb4
            // 
            this.lb4.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb4.ForeColor = System.Drawing.Color.Black;
            this.lb4.Location = new System.Drawing.Point(190, 7);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(16, 20);
            this.lb4.Text = "4";
            this.lb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb3
            // 
            this.lb3.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb3.ForeColor = System.Drawing.Color.Black;
            this.lb3.Location = new System.Drawing.Point(131, 7);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(16, 20);
            this.lb3.Text = "3";
            this.lb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb2
            // 
            this.lb2.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb2.ForeColor = System.Drawing.Color.Black;
            this.lb2.Location = new System.Drawing.Point(75, 7);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(16, 20);
            this.lb2.Text = "2";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb1
            // 
            this.lb1.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.lb1.ForeColor = System.Drawing.Color.Black;
            this.lb1.Location = new System.Drawing.Point(20, 7);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(16, 20);
            this.lb1.Text = "1";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label88
            // 
            this.label88.BackColor = System.Drawing.Color.White;
            this.label88.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label88.ForeColor = System.Drawing.Color.Black;
            this.label88.Location = new System.Drawing.Point(4, 113);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(164, 20);
            this.label88.Text = "SECTORS";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CBOutput
            // 
            this.CBOutput.BackColor = System.Drawing.Color.White;
            this.CBOutput.Controls.Add(this.Vd8);
            this.CBOutput.Controls.Add(this.Vd7);
            this.CBOutput.Controls.Add(this.Vd6);
            this.CBOutput.Controls.Add(this.Vd5);
            this.CBOutput.Controls.Add(this.Vd4);
            this.CBOutput.Controls.Add(this.Vd3);
            this.CBOutput.Controls.Add(this.Vd2);
            this.CBOutput.Controls.Add(this.Vd1);
            this.CBOutput.Controls.Add(this.Vdlb8);
            this.CBOutput.Controls.Add(this.Vdlb7);
            this.CBOutput.Controls.Add(this.Vdlb6);
            this.CBOutput.Controls.Add(this.Vdlb5);
            this.CBOutput.Controls.Add(this.Vdlb4);
            this.CBOutput.Controls.Add(this.Vdlb3);
            this.CBOutput.Controls.Add(this.Vdlb2);
            this.CBOutput.Controls.Add(this.Vdlb1);
            this.CBOutput.Location = new System.Drawing.Point(4, 133);
            this.CBOutput.Name = "CBOutput";
            this.CBOutput.Size = new System.Drawing.Size(449, 86);
            // 
            // Vd8
            // 
            this.Vd8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd8.Image = ((System.Drawing.Image)(resources.GetObject("Vd8.Image")));
            this.Vd8.Location = new System.Drawing.Point(394, 30);
            this.Vd8.Name = "Vd8";
            this.Vd8.Size = new System.Drawing.Size(50, 50);
            this.Vd8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd8.Tag = "7";
            // 
            // Vd7
            // 
            this.Vd7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd7.Image = ((System.Drawing.Image)(resources.GetObject("Vd7.Image")));
            this.Vd7.Location = new System.Drawing.Point(338, 30);
            this.Vd7.Name = "Vd7";
            this.Vd7.Size = new System.Drawing.Size(50, 50);
            this.Vd7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd7.Tag = "6";
            // 
            // Vd6
            // 
            this.Vd6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd6.Image = ((System.Drawing.Image)(resources.GetObject("Vd6.Image")));
            this.Vd6.Location = new System.Drawing.Point(282, 30);
            this.Vd6.Name = "Vd6";
            this.Vd6.Size = new System.Drawing.Size(50, 50);
            this.Vd6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd6.Tag = "5";
            // 
            // Vd5
            // 
            this.Vd5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd5.Image = ((System.Drawing.Image)(resources.GetObject("Vd5.Image")));
            this.Vd5.Location = new System.Drawing.Point(226, 30);
            this.Vd5.Name = "Vd5";
            this.Vd5.Size = new System.Drawing.Size(50, 50);
            this.Vd5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd5.Tag = "4";
            // 
            // Vd4
            // 
            this.Vd4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd4.Image = ((System.Drawing.Image)(resources.GetObject("Vd4.Image")));
            this.Vd4.Location = new System.Drawing.Point(170, 30);
            this.Vd4.Name = "Vd4";
            this.Vd4.Size = new System.Drawing.Size(50, 50);
            this.Vd4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd4.Tag = "3";
            // 
            // Vd3
            // 
            this.Vd3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd3.Image = ((System.Drawing.Image)(resources.GetObject("Vd3.Image")));
            this.Vd3.Location = new System.Drawing.Point(114, 30);
            this.Vd3.Name = "Vd3";
            this.Vd3.Size = new System.Drawing.Size(50, 50);
            this.Vd3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd3.Tag = "2";
            // 
            // Vd2
            // 
            this.Vd2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd2.Image = ((System.Drawing.Image)(resources.GetObject("Vd2.Image")));
            this.Vd2.Location = new System.Drawing.Point(59, 30);
            this.Vd2.Name = "Vd2";
            this.Vd2.Size = new System.Drawing.Size(50, 50);
            this.Vd2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd2.Tag = "1";
            // 
            // Vd1
            // 
            this.Vd1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Vd1.Image = ((System.Drawing.Image)(resources.GetObject("Vd1.Image")));
            this.Vd1.Location = new System.Drawing.Point(3, 30);
            this.Vd1.Name = "Vd1";
            this.Vd1.Size = new System.Drawing.Size(50, 50);
            this.Vd1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Vd1.Tag = "0";
            // 
            // Vdlb8
            // 
            this.Vdlb8.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb8.ForeColor = System.Drawing.Color.Black;
            this.Vdlb8.Location = new System.Drawing.Point(409, 7);
            this.Vdlb8.Name = "Vdlb8";
            this.Vdlb8.Size = new System.Drawing.Size(16, 20);
            this.Vdlb8.Text = "8";
            this.Vdlb8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb7
            // 
            this.Vdlb7.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb7.ForeColor = System.Drawing.Color.Black;
            this.Vdlb7.Location = new System.Drawing.Point(348, 7);
            this.Vdlb7.Name = "Vdlb7";
            this.Vdlb7.Size = new System.Drawing.Size(16, 20);
            this.Vdlb7.Text = "7";
            this.Vdlb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb6
            // 
            this.Vdlb6.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb6.ForeColor = System.Drawing.Color.Black;
            this.Vdlb6.Location = new System.Drawing.Point(243, 7);
            this.Vdlb6.Name = "Vdlb6";
            this.Vdlb6.Size = new System.Drawing.Size(16, 20);
            this.Vdlb6.Text = "5";
            this.Vdlb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb5
            // 
            this.Vdlb5.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb5.ForeColor = System.Drawing.Color.Black;
            this.Vdlb5.Location = new System.Drawing.Point(295, 7);
            this.Vdlb5.Name = "Vdlb5";
            this.Vdlb5.Size = new System.Drawing.Size(16, 20);
            this.Vdlb5.Text = "6";
            this.Vdlb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb4
            // 
            this.Vdlb4.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb4.ForeColor = System.Drawing.Color.Black;
            this.Vdlb4.Location = new System.Drawing.Point(190, 7);
            this.Vdlb4.Name = "Vdlb4";
            this.Vdlb4.Size = new System.Drawing.Size(16, 20);
            this.Vdlb4.Text = "4";
            this.Vdlb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb3
            // 
            this.Vdlb3.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb3.ForeColor = System.Drawing.Color.Black;
            this.Vdlb3.Location = new System.Drawing.Point(131, 7);
            this.Vdlb3.Name = "Vdlb3";
            this.Vdlb3.Size = new System.Drawing.Size(16, 20);
            this.Vdlb3.Text = "3";
            this.Vdlb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb2
            // 
            this.Vdlb2.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb2.ForeColor = System.Drawing.Color.Black;
            this.Vdlb2.Location = new System.Drawing.Point(75, 7);
            this.Vdlb2.Name = "Vdlb2";
            this.Vdlb2.Size = new System.Drawing.Size(16, 20);
            this.Vdlb2.Text = "2";
            this.Vdlb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Vdlb1
            // 
            this.Vdlb1.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Vdlb1.ForeColor = System.Drawing.Color.Black;
            this.Vdlb1.Location = new System.Drawing.Point(20, 7);
            this.Vdlb1.Name = "Vdlb1";
            this.Vdlb1.Size = new System.Drawing.Size(16, 20);
            this.Vdlb1.Text = "1";
            this.Vdlb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(4, 223);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(118, 20);
            this.label19.Text = "OUTPUTS Vcc";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MasterEV08
            // 
            this.MasterEV08.BackColor = System.Drawing.Color.White;
            this.MasterEV08.Controls.Add(this.imagen2);
            this.MasterEV08.Controls.Add(this.EV09);
            this.MasterEV08.Controls.Add(this.Vdlb9);
            this.MasterEV08.Controls.Add(this.label16);
            this.MasterEV08.Location = new System.Drawing.Point(4, 243);
            this.MasterEV08.Name = "MasterEV08";
            this.MasterEV08.Size = new System.Drawing.Size(118, 86);
            // 
            // imagen2
            // 
            this.imagen2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.imagen2.Image = ((System.Drawing.Image)(resources.GetObject("imagen2.Image")));
            this.imagen2.Location = new System.Drawing.Point(59, 30);
            this.imagen2.Name = "imagen2";
            this.imagen2.Size = new System.Drawing.Size(50, 50);
            this.imagen2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagen2.Tag = "1";
            // 
            // EV09
            // 
            this.EV09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.EV09.Image = ((System.Drawing.Image)(resources.GetObject("EV09.Image")));
            this.EV09.Location = new System.Drawing.Point(3, 30);
            this.EV09.Name = "EV09";
            this.EV09.Size = new System.Drawing.Size(50, 50);
            this.EV09.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EV09.Tag = "0";
            // 
            // Vdlb9
            // 
            this.Vdlb9.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.Vdlb9.ForeColor = System.Drawing.Color.Black;
            this.Vdlb9.Location = new System.Drawing.Point(59, 7);
            this.Vdlb9.Name = "Vdlb9";
            this.Vdlb9.Size = new System.Drawing.Size(50, 20);
            this.Vdlb9.Text = "EV08";
            this.Vdlb9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(3, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 20);
            this.label16.Text = "EV09";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(128, 223);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 20);
            this.label15.Text = "Master Valv";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ValvReg07
            // 
            this.ValvReg07.BackColor = System.Drawing.Color.White;
            this.ValvReg07.Controls.Add(this.imagen3);
            this.ValvReg07.Controls.Add(this.EV08);
            this.ValvReg07.Controls.Add(this.label18);
            this.ValvReg07.Controls.Add(this.label17);
            this.ValvReg07.Location = new System.Drawing.Point(128, 243);
            this.ValvReg07.Name = "ValvReg07";
            this.ValvReg07.Size = new System.Drawing.Size(118, 86);
            // 
            // imagen3
            // 
            this.imagen3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.imagen3.Image = ((System.Drawing.Image)(resources.GetObject("imagen3.Image")));
            this.imagen3.Location = new System.Drawing.Point(59, 30);
            this.imagen3.Name = "imagen3";
            this.imagen3.Size = new System.Drawing.Size(50, 50);
            this.imagen3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagen3.Tag = "1";
            // 
            // EV08
            // 
            this.EV08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.EV08.Image = ((System.Drawing.Image)(resources.GetObject("EV08.Image")));
            this.EV08.Location = new System.Drawing.Point(3, 30);
            this.EV08.Name = "EV08";
            this.EV08.Size = new System.Drawing.Size(50, 50);
            this.EV08.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EV08.Tag = "0";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(59, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 20);
            this.label18.Text = "EV08";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(3, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 20);
            this.label17.Text = "EV09";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.Navy;
            this.button1.Location = new System.Drawing.Point(252, 271);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 60);
            this.button1.TabIndex = 10;
            this.button1.Text = "GO PAGE";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SectFailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(458, 334);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ValvReg07);
            this.Controls.Add(this.MasterEV08);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.CBOutput);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.CBSector);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.btnEscape);
            this.Controls.Add(this.label);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SectFailView";
            this.Text = "SectFailView";
            this.CBSector.ResumeLayout(false);
            this.CBOutput.ResumeLayout(false);
            this.MasterEV08.ResumeLayout(false);
            this.ValvReg07.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion
    }
}
