using System;
using System.ComponentModel;
using System.IO.Ports;

using _FuncionesRS232;

namespace _SwicherRs232Com
{
    /// <summary>
    /// Link to the switch box on its own serial port, in the module line's style ("$...,"
    /// fields, checksum, CRLF). In: frame 28_01 with a status byte (bit 0 master, bit 1 sections
    /// auto, bit 2 "+" key, bit 3 "-" key) and the section bits (hex). The receive handler only
    /// stores the last line and sets Rs232.Frame_28_01_New; the owner's timer then calls
    /// ProcessMsn28_01, which raises an event for each part that changed.
    /// </summary>
    public class SwicherRs232Com : Component
    {
        #region Propiedades

        public static bool EnableModulo;

        public class Status
        {
            public static bool Master;
            public static bool ModeSect;
            public static bool Plas;
            public static bool Minus;
            public static ushort Sections;
        }

        public class Rs232
        {
            /// <summary>
            /// Set for each accepted 28_01 line; this class never clears it.
            /// </summary>
            public static bool Frame_28_01_New;
        }

        #endregion

        public System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        public SwicherRs232Com(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every 100 ms on the UI thread, the timer runs the receive handler when bytes are
        /// waiting. The handler never reads e, so null is passed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);
        }

        #region Recepcion

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The partial-line buffer is static and passed by ref, so it is shared between
                // calls and instances.
                foreach (string line in CFuncionesRS232.ReadValidLines(serialPort1, ref ReceiveState.ReceiveBuffer))
                {
                    string[] StrAddr = line.Split(',');

                    // A line with fewer than three fields throws, counts one error, and drops the
                    // rest of that batch.
                    if ((StrAddr[1] == "2801") && (StrAddr[2] == "41"))
                    {
                        // Only the last matching line is kept; earlier ones in the same batch are
                        // overwritten.
                        ReceiveState.Msn28_01 = line;
                        Rs232.Frame_28_01_New = true;
                    }
                }
            }
            catch
            {
                ReceiveState.ReceiveErrorCount++;
            }
        }

        public void ProcessMsn28_01()
        {
            try
            {
                string[] StrSplit = ReceiveState.Msn28_01.Split(',');

                // Field 3 is the status byte in hex: "05" means master on and the "+" key down.
                byte status = Convert.ToByte(StrSplit[3], 16);
                bool master = CFuncionesRS232.IsBitSet(status, 0);
                bool modeSect = CFuncionesRS232.IsBitSet(status, 1);
                bool plas = CFuncionesRS232.IsBitSet(status, 2);
                bool minus = CFuncionesRS232.IsBitSet(status, 3);
                // Field 4 holds section bits in hex: "0013" means sections 0, 1 and 4. Both fields
                // are parsed before Status changes, so a bad frame changes nothing.
                ushort sections = Convert.ToUInt16(StrSplit[4], 16);

                // Each event is raised once per change, after its part of Status is updated.
                if (sections != Status.Sections)
                {
                    Status.Sections = sections;
                    OnChangeSection(EventArgs.Empty);
                }

                // One event covers either key.
                if ((plas != Status.Plas) || (minus != Status.Minus))
                {
                    Status.Plas = plas;
                    Status.Minus = minus;
                    OnChangePressure(EventArgs.Empty);
                }

                // Events come in the order section, pressure, mode, master, so a handler still
                // sees the later parts with their old values. If a handler throws, the later parts
                // are neither updated nor raised.
                if (modeSect != Status.ModeSect)
                {
                    Status.ModeSect = modeSect;
                    OnChangeModeSection(EventArgs.Empty);
                }

                if (master != Status.Master)
                {
                    Status.Master = master;
                    OnChangeMaster(EventArgs.Empty);
                }
            }
            catch
            {
            }
        }

        #endregion

        public event EventHandler ChangeSection;
        protected virtual void OnChangeSection(EventArgs e)
        {
            if (ChangeSection != null)
                ChangeSection(this, e);
        }

        public event EventHandler ChangePressure;
        protected virtual void OnChangePressure(EventArgs e)
        {
            if (ChangePressure != null)
                ChangePressure(this, e);
        }

        public event EventHandler ChangeModeSection;
        protected virtual void OnChangeModeSection(EventArgs e)
        {
            if (ChangeModeSection != null)
                ChangeModeSection(this, e);
        }

        public event EventHandler ChangeMaster;
        protected virtual void OnChangeMaster(EventArgs e)
        {
            if (ChangeMaster != null)
                ChangeMaster(this, e);
        }

        #region Variables

        /// <summary>
        /// Static, so every instance shares one buffer, one error count and one last frame.
        /// </summary>
        struct ReceiveState
        {
            public static int ReceiveErrorCount;

            public static string ReceiveBuffer = string.Empty;

            public static string Msn28_01;
        }

        #endregion
    }
}
