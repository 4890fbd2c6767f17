/*
 * Opens the module port in the constructor and starts a 100 ms timer that drives the exchange.
 * Each tick first drains waiting bytes through the same handler the port's DataReceived event
 * calls. It then either finishes, once an answer has been parsed, or counts ticks to resend the
 * request and blink the title. The handler reports success only through the answered flag, which
 * only the tick acts on. Finish is the single exit, reached from a tick or from the close key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using _FuncionesRS232;
using _GarlaRel;
using _GetStringIdioma;
using _TeclaFPSimple;

namespace _GetVersionModuloForm
{
    /// <summary>
    /// Asks the section module for its version over the module port and closes with it in
    /// ResuVersion. Request "$RSVER,"; answer "$..,1040,41,hex,": the VersionSect bytes as they
    /// lie in memory (Pack 1, Code little-endian), two hex digits each. The request is repeated
    /// every third tick until an answer comes; the tick that sees it closes the form. The close
    /// key leaves without one, and ResuVersion then stays all zeros.
    /// </summary>
    public class GetVersionModuloForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TeclaFPSimple closeKey;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;

        public VersionSect ResuVersion;

        private string textNoResponse;
        /// <summary>
        /// Unfinished tail of the received text, kept by ReadValidLines until its '\n' arrives.
        /// </summary>
        private string receiveBuffer = string.Empty;
        private int sendTicks;
        private int idleTicks;
        private bool blinkState;
        private bool answered;

        /// <summary>
        /// The fourth argument is false at the only call and the code shows nothing of its use; it
        /// is taken and not used.
        /// </summary>
        public GetVersionModuloForm(string PortModuleNumber, int PortModuleSpeed, int Idioma, bool Option)
        {
            InitializeComponent();

            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);

            textNoResponse = GetStringIdioma.GetString(Idioma, 316);

            serialPort1.PortName = PortModuleNumber;
            serialPort1.BaudRate = PortModuleSpeed;
            try
            {
                serialPort1.Open();
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            catch
            {
                // The timer still runs; with the port closed nothing is sent and no answer comes.
            }

            timer1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetVersionModuloForm));
            this.closeKey = new TeclaFPSimple();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // closeKey
            // 
            this.closeKey.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.closeKey.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("closeKey.ImageBack0")));
            this.closeKey.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("closeKey.ImageBack1")));
            this.closeKey.Location = new System.Drawing.Point(251, 7);
            this.closeKey.Name = "closeKey";
            this.closeKey.Size = new System.Drawing.Size(60, 60);
            this.closeKey.Click += new System.EventHandler(this.closeKey_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GetVersionModuloForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(316, 70);
            this.ControlBox = false;
            this.Controls.Add(this.closeKey);
            this.Name = "GetVersionModuloForm";
            this.ResumeLayout(false);
        }

        private void closeKey_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void Finish()
        {
            // The timer stops first so that no later tick writes to the closed port or calls
            // Finish again.
            timer1.Enabled = false;
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls the port so waiting lines are parsed on the timer's thread even if the event
            // has not run. The handler ignores its event argument, so null is passed.
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);

            // An answer parsed in this call or an earlier one closes the form here, within one
            // tick of its arrival.
            if (answered)
            {
                Finish();
                return;
            }

            // More than 15 ticks without an answer blink the no-response text in the title.
            idleTicks++;
            sendTicks++;
            if (sendTicks >= 3)
            {
                sendTicks = 0;
                blinkState = !blinkState;
                // idleTicks first passes 15 at the sixth send (tick 18). blinkState is true on odd
                // sends, so the text first shows at the seventh send, about 2.1 s in, and then
                // alternates with an empty title every 300 ms.
                this.Text = (idleTicks > 15 && blinkState) ? textNoResponse : string.Empty;

                string str = "$RSVER,";
                // The frame has no '*'. ChecksumNMEAGenerar XORs "RSVER," up to the last ',', and
                // the digits follow directly, the module-frame form that ReadValidLines also
                // accepts.
                str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";
                if (serialPort1.IsOpen) serialPort1.Write(str);
            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                foreach (string line in CFuncionesRS232.ReadValidLines(serialPort1, ref receiveBuffer))
                {
                    string[] StrAddr = line.Split(',');

                    // Only the version answer is used; other valid lines are passed over. A line
                    // with too few fields, or hex too short for the structure, throws into the
                    // empty catch, which ends this read.
                    if ((StrAddr[1] == "1040") && (StrAddr[2] == "41"))
                    {
                        // Two hex digits per byte of the marshalled size: a 4-byte structure would
                        // read the first 8 characters of field 3.
                        byte[] data = new byte[Marshal.SizeOf(typeof(VersionSect))];
                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i] = Convert.ToByte(StrAddr[3].Substring(i * 2, 2), 16);
                        }

                        // The array is pinned so the address given to PtrToStructure stays fixed;
                        // the finally frees the handle even if the conversion throws.
                        GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
                        try
                        {
                            ResuVersion = (VersionSect)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(VersionSect));
                        }
                        finally
                        {
                            handle.Free();
                        }

                        // Set only after ResuVersion is filled, so the tick that sees the flag
                        // closes with a complete value.
                        answered = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
