using System;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;

using _FuncionesRS232;

namespace _MasterFlowRs232Com
{
    /// <summary>
    /// Link to the flow/master module on its own serial port, in the module line's style
    /// ("$...," fields, checksum, CRLF). Out: speed, applied amount, tank level, reset of the
    /// applied amount and the board frame. In: frame 27_01 (master, L/min, L/ha) and frame 27_02
    /// (applied amount, tank level). The receive handler only stores the last line of each type
    /// and sets its flag; the owner's timer sees the flag and calls ProcessMsn27_01/02.
    /// </summary>
    public class MasterFlowRs232Com : Component
    {
        #region Propiedades

        public bool EnableModulo;
        public bool EnableUseMaster;
        public bool EnableUseFlow;

        public float AnchoLabor;
        public ushort Resolution;

        /// <summary>
        /// Static, as the owner reads them through the class: the last values sent by the module.
        /// </summary>
        public class Status
        {
            public static bool Master;
            public static float LxM;
            public static float LxHa;
            public static float AppliedM3;
            public static ushort LevelTank;
        }

        /// <summary>
        /// New-frame flags, set by the receive handler and cleared by the owner before it calls the
        /// matching ProcessMsn.
        /// </summary>
        public class Rs232
        {
            public static bool Frame_27_01_New;
            public static bool Frame_27_02_New;
        }

        #endregion

        public System.IO.Ports.SerialPort serialPort1;
        private System.ComponentModel.IContainer components;

        // Calls of TramaVccBoard since the last board frame.
        int mCountVcc;

        public MasterFlowRs232Com(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Protocol Send

        /// <summary>
        /// Speed in tenths of km/h, working width in cm and the flow meter resolution, all hex.
        /// Example: 12.5 km/h, 18 m, 600 go out as "$RSSPD,007D,0708,0258,".
        /// </summary>
        public void UpdateSpeed(float Speed)
        {
            string str = string.Empty;

            str = "$RSSPD," + string.Format("{0:X4}", (int)(Speed * 10)) + ",";
            str = str + string.Format("{0:X4}", (int)(AnchoLabor * 100)) + ",";
            str = str + string.Format("{0:X4}", Resolution) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        public void UpdateInfoApllied(float Applied)
        {
            string str = string.Empty;

            str = "$RSAPL," + Applied.ToString("0.000", CultureInfo.InvariantCulture) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        public void UpdateLevelTank(uint Level)
        {
            string str = string.Empty;

            str = "$RSLVL," + string.Format("{0:X4}", Level) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        public void UpdateResetApllied()
        {
            string str = "$RSRAP,";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        /// <summary>
        /// Called on every tick of the owner's timer while the module is enabled: takes in what the
        /// port holds, and every tenth call (once a second at the 100 ms tick) sends the board
        /// frame that tells the module the terminal is alive.
        /// </summary>
        public void TramaVccBoard()
        {
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);

            mCountVcc++;
            if (mCountVcc >= 10)
            {
                mCountVcc = 0;

                string str = "$RSVCC,";

                str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

                if (serialPort1.IsOpen) serialPort1.Write(str);
            }
        }

        #endregion

        #region Recepcion

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                foreach (string line in CFuncionesRS232.ReadValidLines(serialPort1, ref ReceiveState.ReceiveBuffer))
                {
                    string[] StrAddr = line.Split(',');

                    if ((StrAddr[1] == "2701") && (StrAddr[2] == "41"))
                    {
                        ReceiveState.Msn27_01 = line;
                        Rs232.Frame_27_01_New = true;
                    }

                    if ((StrAddr[1] == "2702") && (StrAddr[2] == "41"))
                    {
                        ReceiveState.Msn27_02 = line;
                        Rs232.Frame_27_02_New = true;
                    }
                }
            }
            catch
            {
                ReceiveState.ReceiveErrorCount++;
            }
        }

        /// <summary>
        /// Frame 27_01: status byte (bit 0 master), L/min, L/ha. ChangeMaster is raised on each
        /// change of the master bit.
        /// </summary>
        public void ProcessMsn27_01()
        {
            try
            {
                string[] StrSplit = ReceiveState.Msn27_01.Split(',');

                bool master = CFuncionesRS232.IsBitSet(Convert.ToByte(StrSplit[3], 16), 0);

                Status.LxM = Convert.ToSingle(StrSplit[4], CultureInfo.InvariantCulture);
                Status.LxHa = Convert.ToSingle(StrSplit[5], CultureInfo.InvariantCulture);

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

        /// <summary>
        /// Frame 27_02: applied amount (decimal) and tank level (hex).
        /// </summary>
        public void ProcessMsn27_02()
        {
            try
            {
                string[] StrSplit = ReceiveState.Msn27_02.Split(',');

                Status.AppliedM3 = Convert.ToSingle(StrSplit[3], CultureInfo.InvariantCulture);
                Status.LevelTank = Convert.ToUInt16(StrSplit[4], 16);
            }
            catch
            {
            }
        }

        #endregion

        public event EventHandler ChangeMaster;
        protected virtual void OnChangeMaster(EventArgs e)
        {
            if (ChangeMaster != null)
                ChangeMaster(this, e);
        }

        #region Variables

        struct ReceiveState
        {
            public static int ReceiveErrorCount;

            public static string ReceiveBuffer = string.Empty;

            public static string Msn27_01, Msn27_02;
        }

        #endregion
    }
}
