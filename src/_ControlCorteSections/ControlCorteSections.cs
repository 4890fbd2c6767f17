/*
 * Shows a row of ControlSection tiles and exchanges comma-separated, checksummed text lines with
 * an external module over a serial port. Layout and colour setters rebuild the tiles through
 * InitControls. The Send methods pack play, key, speed, setpoint and per-section bit masks into
 * outgoing lines, and most of them count each send toward a link timeout. Incoming bytes are
 * gathered by serialPort1_DataReceived, from the port event or from ReadPort, which keeps only the
 * latest valid line of each known type in the static ReceiveState. The UI thread then calls
 * ProccesMsnReceived or ProccesMsnReceived36_03 to parse those lines into InfoModule, InfoMain,
 * Fail and InfoTestReceived, and to raise the play and mode events when a state changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

using _ControlSection;
using _FuncionesRS232;
using _SectClassAux;
using TypesPoint;

namespace _ControlCorteSections
{
    public partial class ControlCorteSections : UserControl
    {

        #region Propiedades

        /// <summary>
        /// Last test-line values parsed by ProccesMsnReceived36_03. The fields are static, so every
        /// instance of the control shares them.
        /// </summary>
        public struct InfoTestReceived
        {
            public static float LxHa;
            public static float Error;
            public static float TermProportional;
            public static float TermIntegral;
            public static float Output;
            public static float LxM;

        }


        /// <summary>
        /// Gates the play bit in outgoing play messages and the timeout counting after sends. While
        /// it is false, no send can set StatusRs232.Fail.
        /// </summary>
        bool mEnableModulo;
        public bool UEnableModulo
        {
            get { return mEnableModulo; }
            set { mEnableModulo = value; }
        }

        /// <summary>
        /// InitControls only builds tiles outside Regulador mode while this flag is true. Setting
        /// it true rebuilds at once and leaves it set, so later layout and style setters can
        /// rebuild as well.
        /// </summary>
        bool mEnableAddControls;
        public bool UEnableAddControls
        {
            get { return mEnableAddControls; }
            set
            {
                mEnableAddControls = value;

                if (mEnableAddControls)
                {
                    InitControls();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Changing the mode updates the label and pushes the mode to the existing tiles. It
        /// neither rebuilds nor removes tiles; that only happens in InitControls. Modes without a
        /// case, such as Test, leave the label text as it was.
        /// </summary>
        SectionsModeWork mSectionsModeWork;
        public SectionsModeWork UModeWork
        {
            get { return mSectionsModeWork; }
            set
            {
                mSectionsModeWork = value;

                switch (mSectionsModeWork)
                {
                    case SectionsModeWork.Regulador: labelInfoSec.Text = "REGULADOR";
                        break;
                    case SectionsModeWork.AutoSimple: labelInfoSec.Text = "AUTO SIMPLE";
                        break;
                    case SectionsModeWork.AutoFull: labelInfoSec.Text = "AUTO FULL";
                        break;
                    case SectionsModeWork.ManualFull: labelInfoSec.Text = "MANUAL FULL";
                        break;
                    case SectionsModeWork.ManualSimple: labelInfoSec.Text = "REGULADOR";
                        break;
                    case SectionsModeWork.Calibration: labelInfoSec.Text = "TEST";
                        break;
                }

                for (int cnt = 0; cnt < ListSections.Count; cnt++)
                    ListSections[cnt].UModeWork = mSectionsModeWork;

            }
        }

        /// <summary>
        /// When false, SendMsnToSyncroAuto and UpdateSetSectionsVirtual leave every tile's play and
        /// auto state untouched.
        /// </summary>
        bool mEnableSecctionOffWithPlay = true;
        public bool UEnableSecctionOffWithPlay
        {
            get { return mEnableSecctionOffWithPlay; }
            set { mEnableSecctionOffWithPlay = value; }
        }

        /// <summary>
        /// When false, manual sending keeps every tile in play and sends its manual bit whatever
        /// Play is. When true, tiles follow Play and bits are sent only while playing.
        /// </summary>
        bool mEnableSecctionOffWithPlayModeManual;
        public bool UEnableSecctionOffWithPlayModeManual
        {
            get { return mEnableSecctionOffWithPlayModeManual; }
            set { mEnableSecctionOffWithPlayModeManual = value; }
        }

        /// <summary>
        /// Last states reported by the module. ProccesMsnReceived compares each new status against
        /// them, so the mode and play events fire only when a state changes.
        /// </summary>
        bool mEnableAutoRegulator;
        bool mEnableAutoSections;
        bool mEnablePlayGeneral;



        /// <summary>
        /// Tiles in display order. Index n matches bit n of the section masks and valve n. The list
        /// is rebuilt by InitControls.
        /// </summary>
        public List<ControlSection> ListSections = new List<ControlSection>();

        public CInfoModule InfoModule = new CInfoModule();
        /// <summary>
        /// Filled from the module line: the play and auto flags from the status byte, LxM and LxHa
        /// from fields 4 and 5, and LevelTank from field 6 or from SendMsnSetLevelTank. Because it
        /// is a struct field, copying InfoModule into a variable gives a snapshot that later
        /// updates do not change.
        /// </summary>
        public struct CInfoModule
        {
            public bool PlayExtern;
            public bool ReguladoraAuto;
            public bool SectionsAuto;

            public float LxM;
            public float LxHa;

            public ushort LevelTank;
        }

        /// <summary>
        /// Accumulated totals from the 1024 line. Fields 3, 4 and 5 fill Ha, Tn and Time.
        /// </summary>
        public struct TInfoAcum
        {
            public float Ha;
            public float Tn;
            public float Time;
        }
        public TInfoAcum InfoMain;


        /// <summary>
        /// Link health. Each counted send raises TimeoutCount and sets Fail once the count passes
        /// 5. Every received line with a good checksum resets both. NewMsn tells the UI thread that
        /// a stored line is waiting.
        /// </summary>
        public struct TStatusRs232
        {
            //cant para saber desde que tiempo el ultimo dato
            internal int TimeoutCount;

            public bool Fail;
            public bool NewMsn;
        }

        public TStatusRs232 StatusRs232;


        /// <summary>
        /// Fault state written both by the module status bits and by the 1027 fail line. The
        /// members are static, so all instances share one fault state.
        /// </summary>
        public class Fail
        {
            public static bool SomeFail;
            public static bool FlagSection;
            public static bool FlagRegulator;
            public static bool FlagMaster;
            public static byte SectionVcc;
            public static byte SectionFail;
            public static byte Regulator;
            public static byte Master;
        }


        /// <summary>
        /// Setting the count rebuilds the tiles even when mEnableAddControls is false, because the
        /// flag is raised only around this one InitControls call. With zero, InitControls skips the
        /// build and the previous tiles stay in place.
        /// </summary>
        int mCountSections = 7;
        public int UCountSections
        {
            get { return mCountSections; }
            set
            {
                mCountSections = value;
              
                mEnableAddControls = true;
                InitControls();
                mEnableAddControls = false;

                this.Refresh();
            }
        }

        /// <summary>
        /// Gap above and below each tile. Tile height is the control height minus twice this gap,
        /// so 37 with 2 gives 33.
        /// </summary>
        int mMarginTopBotton = 2;
        public int UMarginTopBotton
        {
            get { return mMarginTopBotton; }
            set
            {
                mMarginTopBotton = value;
                InitControls();
                this.Refresh();
            }
        }

        /// <summary>
        /// Gap between tiles. When widths are fitted automatically, it is also the extra inset
        /// after the left margin.
        /// </summary>
        int mMarginInterSection = 5;
        public int UMarginInterSection
        {
            get { return mMarginInterSection; }
            set
            {
                mMarginInterSection = value;
                InitControls();
                this.Refresh();
            }
        }


        /// <summary>
        /// The left and right margins only affect fitted widths. With a fixed width, the row is
        /// centred instead.
        /// </summary>
        int mMarginLeft = 60;
        public int UMarginLeft
        {
            get { return mMarginLeft; }
            set
            {
                mMarginLeft = value;
                InitControls();
                this.Refresh();
            }
        }


        int mMarginRight = 60;
        public int UMarginRight
        {
            get { return mMarginRight; }
            set
            {
                mMarginRight = value;
                InitControls();
                this.Refresh();
            }
        }


        /// <summary>
        /// Chooses between fitting the tiles to the control width and using USectionWidth. The
        /// setter does not rebuild; the choice applies at the next InitControls.
        /// </summary>
        bool mModeAutoAjustWidthSection = true;
        public bool UModeAutoAjustWidthSection
        {
            get { return mModeAutoAjustWidthSection; }
            set
            {
                mModeAutoAjustWidthSection = value;
            }
        }


        /// <summary>
        /// Tile width, used only when automatic width is off.
        /// </summary>
        int mSectionWidth = 95;
        public int USectionWidth
        {
            get { return mSectionWidth; }
            set
            {
                mSectionWidth = value;
                InitControls();
                this.Refresh();
            }
        }

        Font mSectionFont = new Font("Arial", 14, FontStyle.Bold);
        public Font UFont
        {
            get { return mSectionFont; }
            set
            {
                mSectionFont = value;
                InitControls();
                this.Refresh();
            }
        }
        
        Color mSectionFontColor = Color.White;
        public Color USectionFontColor
        {
            get { return mSectionFontColor; }
            set
            {
                mSectionFontColor = value;
                InitControls();
                this.Refresh();
            }
        }

        /// <summary>
        /// Unlike the other style setters, this one restyles the existing tiles and redraws them
        /// through DrawInfo instead of rebuilding. Tile states are therefore kept.
        /// </summary>
        Color mSectionBackColor = Color.Gray;
        public Color USectionBackColor
        {
            get { return mSectionBackColor; }
            set
            {
                mSectionBackColor = value;

                for (int cnt = 0; cnt < ListSections.Count; cnt++)
                {
                    ListSections[cnt].BackColor = mSectionBackColor;
                    ListSections[cnt].DrawInfo();
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// As with the other style setters, the new colour reaches the tiles only if InitControls
        /// actually rebuilds them. That needs mEnableAddControls to be true or a change of
        /// UCountSections.
        /// </summary>
        Color mSectionStateOffColor = Color.Black;
        public Color USectionStateOffColor
        {
            get { return mSectionStateOffColor; }
            set
            {
                mSectionStateOffColor = value;
                InitControls();
                this.Refresh();
            }
        }

        Color mSectionStateOnLeftColor = Color.Green;
        public Color USectionStateOnLeftColor
        {
            get { return mSectionStateOnLeftColor; }
            set
            {
                mSectionStateOnLeftColor = value;
                InitControls();
                this.Refresh();
            }
        }

        Color mSectionStateOnRightColor = Color.Red;
        public Color USectionStateOnRightColor
        {
            get { return mSectionStateOnRightColor; }
            set
            {
                mSectionStateOnRightColor = value;
                InitControls();
                this.Refresh();
            }
        }


        int mSectionPorcenjeTop = 70;
        public int USectionPorcenjeTop
        {
            get { return mSectionPorcenjeTop; }
            set
            {
                mSectionPorcenjeTop = value;
                InitControls();
                this.Refresh();
            }
        }


        bool mSectionForceSectionVirtualSpecial = false;
        public bool USectionForceSectionVirtualSpecial
        {
            get { return mSectionForceSectionVirtualSpecial; }
            set
            {
                mSectionForceSectionVirtualSpecial = value;
                InitControls();
                this.Refresh();
            }
        }


        #endregion


        #region Construct


        /// <summary>
        /// The size is set before UCountSections, so the first layout uses a control 800 wide and
        /// 37 high.
        /// </summary>
        public ControlCorteSections()
        {
            InitializeComponent();
            this.Height = 37;
            this.Width = 800;
            
            // The count setter forces mEnableAddControls on for this one rebuild. Whether tiles
            // appear depends on the mode at this point, since Regulador clears the row.
            UCountSections = 3;


            // Stays true until serialPort1_DataReceived accepts a line with a good checksum.
            StatusRs232.Fail = true;
        }

        /// <summary>
        /// Only reconfigures; the port stays closed until OpenPort or PortConfAndOpen is called. It
        /// is closed first because SerialPort does not allow changing the port name while open.
        /// </summary>
        public void PortConfig(string PortModuleNumber, int PortModuleSpeed)
        {
            if (serialPort1.IsOpen) serialPort1.Close();

            serialPort1.PortName = PortModuleNumber;
            serialPort1.BaudRate = PortModuleSpeed;
        }


        /// <summary>
        /// Returns false if Open or DiscardInBuffer throws, for example when the port name does not
        /// exist or is in use. Pending input is discarded so the receive buffer starts with fresh
        /// data.
        /// </summary>
        public bool PortConfAndOpen(string PortModuleNumber, int PortModuleSpeed)
        {
            if (serialPort1.IsOpen) serialPort1.Close();

            serialPort1.PortName = PortModuleNumber;
            serialPort1.BaudRate = PortModuleSpeed;

            try
            {
                serialPort1.Open();
                serialPort1.DiscardInBuffer();
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Does nothing when the port is already closed.
        /// </summary>
        public void ClosePort()
        {
            if (serialPort1.IsOpen)
                serialPort1.Close();
        }

        /// <summary>
        /// Opens with the current settings. Returns true at once if the port is already open,
        /// without reconfiguring it.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();
                    serialPort1.DiscardInBuffer();
                }

                return (true);
            }
            catch
            {
                return (false);
            }
        }


        #endregion


        #region Protocol Send

        /// <summary>
        /// The field is the enum value as two hex digits, so a value of 3 produces $RSCLR,03,
        /// followed by the checksum and CRLF. When the port is closed, nothing is sent and no error
        /// is raised.
        /// </summary>
        public void InfoMainClear(TypeClearInfo TypeClear)
        {
            string str = string.Empty;
            str = "$RSCLR," + string.Format("{0:X2}", (int)TypeClear) + ",";
            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        /// <summary>
        /// Header-only line with no data fields. Like every send here, it is dropped without notice
        /// when the port is closed.
        /// </summary>
        public void MsnJobMainClear()
        {
            string str = string.Empty;

            str = "$AMCLR,";
            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        public void MsnJobParallelClear()
        {
            string str = string.Empty;

            str = "$HPCLR,";
            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        #endregion



        public bool IsPortOpen()
        {
            return (serialPort1.IsOpen);
        }

        /// <summary>
        /// SerialPort raises no DataReceived under Mono: the main timer calls this on every pass,
        /// so the handler reads what the module sent in every section mode.
        /// </summary>
        public void ReadPort()
        {
            // The handler never reads its arguments, so null event args are accepted.
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);
        }


        /// <summary>
        /// Builds the auto-mode line $RSAU1: a hex flag byte, speed with one decimal, setpoint with
        /// two decimals and a four-digit hex valve mask. It also updates the tiles' play and auto
        /// states along the way.
        /// </summary>
        public void SendMsnToSyncroAuto(bool Play, bool KeyUpReg, bool KeyDownReg, float Speed, float SetpointLxHa, bool[] Valvules)
        {
            string str = string.Empty;

            // Flag byte bits: bit 0 is play, set only when the module is enabled; bit 1 is key up;
            // bit 2 is key down. Play and key up together give 03.
            byte bit = 0;

            if (Play && mEnableModulo) CFuncionesRS232.BitSet(ref bit, 0);
            if (KeyUpReg) CFuncionesRS232.BitSet(ref bit, 1);
            if (KeyDownReg) CFuncionesRS232.BitSet(ref bit, 2);

            // Valve mask bits: bit n for valve n while playing, and bit 15 whenever Play is true.
            // With play-off enabled, valves true, false, true on three tiles and Play on set bits
            // 0, 2 and 15, sent as 8005.
            int bit16 = 0;

            // Valves are matched to sections by index. When mEnableSecctionOffWithPlay is false, no
            // section state is touched and no valve bit is sent.
            for (int cnt = 0; cnt < Valvules.Length && cnt < ListSections.Count; cnt++)
            {
                if (mEnableSecctionOffWithPlay)
                {
                    if (Play)
                    {
                        ListSections[cnt].UPlay = true;
                        ListSections[cnt].UStateSimpleAuto = Valvules[cnt];

                        if (ListSections[cnt].UStateSimpleAuto) CFuncionesRS232.BitSet(ref bit16, cnt);
                    }
                    else
                    {
                        ListSections[cnt].UPlay = false;
                    }
                }
            }

            if (Play) CFuncionesRS232.BitSet(ref bit16, 15);

            str = "$RSAU1," + string.Format("{0:X2}", bit) + ",";
            // Invariant culture keeps a dot as the decimal separator whatever the system locale. A
            // speed of 12.345 goes out as 12.3 and a setpoint of 150 as 150.00.
            str = str + Speed.ToString("f1", CultureInfo.InvariantCulture) + ",";
            str = str + SetpointLxHa.ToString("f2", CultureInfo.InvariantCulture) + ",";
            str = str + string.Format("{0:X4}", bit16) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);

            // Counts this send toward the timeout. Starting from 0, the sixth send without a valid
            // reply in between brings the count to 6, and Fail is set.
            if (mEnableModulo)
            {
                this.StatusRs232.TimeoutCount++;
                if (this.StatusRs232.TimeoutCount > 5) this.StatusRs232.Fail = true;
            }     
        }


        /// <summary>
        /// Same layout as the auto line, under the header $RSMA1. The mask comes from each tile's
        /// manual state and never carries bit 15.
        /// </summary>
        public void SendMsnToSyncroManual(bool Play, bool KeyUpReg, bool KeyDownReg, float Speed, float SetpointLxHa)
        {
            string str = string.Empty;

            byte bit = 0;

            if (Play && mEnableModulo) CFuncionesRS232.BitSet(ref bit, 0);
            if (KeyUpReg) CFuncionesRS232.BitSet(ref bit, 1);
            if (KeyDownReg) CFuncionesRS232.BitSet(ref bit, 2);

            int bit16 = 0;

            // Every tile is visited here, not only those with a matching valve as in the auto
            // message.
            for (int cnt = 0; cnt < ListSections.Count; cnt++)
            {
                if (mEnableSecctionOffWithPlayModeManual)
                {
                    if (Play)
                    {
                        ListSections[cnt].UPlay = true;

                        if (ListSections[cnt].UStateSimpleManual)
                            CFuncionesRS232.BitSet(ref bit16, cnt);
                    }
                    else
                    {
                        ListSections[cnt].UPlay = false;
                    }
                }
                else
                {
                    // With play-off disabled, tiles stay in play and their bits go out even while
                    // Play is false.
                    ListSections[cnt].UPlay = true;

                    if (ListSections[cnt].UStateSimpleManual)
                        CFuncionesRS232.BitSet(ref bit16, cnt);
                }
            }

            str = "$RSMA1," + string.Format("{0:X2}", bit) + ",";
            str = str + Speed.ToString("f1", CultureInfo.InvariantCulture) + ",";
            str = str + SetpointLxHa.ToString("f2", CultureInfo.InvariantCulture) + ",";
            str = str + string.Format("{0:X4}", bit16) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);

            if (mEnableModulo)
            {
                this.StatusRs232.TimeoutCount++;
                if (this.StatusRs232.TimeoutCount > 5) this.StatusRs232.Fail = true;
            }
        }


        /// <summary>
        /// Writes a line only in Test or Calibration mode. In any other mode nothing is sent, but
        /// the timeout count still advances.
        /// </summary>
        public void SendMsnTest(bool Play, bool KeyUpReg, bool KeyDownReg, bool ModoReg, int Speed, int SetpointLxHa, byte Power)
        {
            string str;

            int bit16 = 0;
            byte bit;

            bit = 0;

            str = string.Empty;

            switch (mSectionsModeWork)
            {
                case SectionsModeWork.Test:

                    for (int cnt = 0; cnt < ListSections.Count; cnt++)
                    {
                        if (ListSections[cnt].UStateSimpleManual)
                            CFuncionesRS232.BitSet(ref bit16, cnt);
                    }

                    // The Test flag byte uses a different bit order from the play messages: bit 0
                    // key up, bit 1 key down, bit 2 play, bit 3 regulator mode.
                    if (KeyUpReg) CFuncionesRS232.BitSet(ref bit, 0); else CFuncionesRS232.BitClear(ref bit, 0);
                    if (KeyDownReg) CFuncionesRS232.BitSet(ref bit, 1); else CFuncionesRS232.BitClear(ref bit, 1);
                    if (Play) CFuncionesRS232.BitSet(ref bit, 2); else CFuncionesRS232.BitClear(ref bit, 2);
                    if (ModoReg) CFuncionesRS232.BitSet(ref bit, 3); else CFuncionesRS232.BitClear(ref bit, 3);

                    // Fields are power, section mask, flags, speed and setpoint, all in hex. Power
                    // 10, tiles 1 and 2 on, play only, speed 8 and setpoint 200 give
                    // $TSTR1,0A,0003,04,08,00C8, before the checksum.
                    str = "$TSTR1," + string.Format("{0:X2}", Power) + ",";
                    str = str + string.Format("{0:X4}", bit16) + ",";
                    str = str + string.Format("{0:X2}", bit) + ",";
                    str = str + string.Format("{0:X2}", Speed) + ",";
                    str = str + string.Format("{0:X4}", SetpointLxHa) + ",";

                    str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

                    if (serialPort1.IsOpen) serialPort1.Write(str);

                    break;

                case SectionsModeWork.Calibration:

                    // In this branch bit is still 0, so the flag field is always 00. The tile
                    // states follow as letters.
                    str = "$TSTC1," + string.Format("{0:X2}", Power) + "," + string.Format("{0:X2}", bit) + ",";

                    // Always exactly 8 section fields. Positions without a section are sent as
                    // "L". A section in the Off state is sent as "O", so every section keeps its
                    // position.
                    for (int cnt = 0; cnt < 8; cnt++)
                    {
                        if (cnt < ListSections.Count)
                        {
                            // Tile states map to O, L, B and R. Three tiles in LeftOn, Off and
                            // Both give L,O,B, and then five padding fields.
                            switch (ListSections[cnt].UStateFull)
                            {
                                case SectionState.Off: str = str + "O,"; break;
                                case SectionState.LeftOn: str = str + "L,"; break;
                                case SectionState.Both: str = str + "B,"; break;
                                case SectionState.RightOn: str = str + "R,"; break;
                            }
                        }
                        else
                        {
                            str = str + "L,";
                        }

                    }

                    str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

                    if (serialPort1.IsOpen) serialPort1.Write(str);

                    break;
            }



            if (mEnableModulo)
            {
                this.StatusRs232.TimeoutCount++;
                if (this.StatusRs232.TimeoutCount > 5) this.StatusRs232.Fail = true;
            }
        }


        /// <summary>
        /// Header-only line. Unlike the play and level messages, it does not count toward the
        /// timeout.
        /// </summary>
        public void SendMsnResetFallos()
        {
            string str = "$RSRST,";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }


        /// <summary>
        /// Both modes go out as two hex digits of their enum values. RSMRG and RSMSC below each
        /// send one mode alone.
        /// </summary>
        public void SendMsnSetModesWork(ValvuleRegModeWork RegMode, SectionsModeWork SectMode)
        {
            string str = string.Empty;

            str = "$RSMOD," + string.Format("{0:X2}", (byte)RegMode) + ",";
            str = str + string.Format("{0:X2}", (byte)SectMode) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }


        public void SendMsnSetModesWorkRegulator(ValvuleRegModeWork RegMode)
        {
            string str = string.Empty;

            str = "$RSMRG," + string.Format("{0:X2}", (byte)RegMode) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }

        public void SendMsnSetModesWorkSections(SectionsModeWork SectMode)
        {
            string str = string.Empty;

            str = "$RSMSC," + string.Format("{0:X2}", (byte)SectMode) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
        }


        /// <summary>
        /// The level is stored in InfoModule before sending, so it shows locally even when the port
        /// is closed. A later module line overwrites it with field 6.
        /// </summary>
        public void SendMsnSetLevelTank(ushort Level)
        {
            string str = string.Empty;

            InfoModule.LevelTank = Level;

            str = "$RSLVL," + string.Format("{0:X4}", Level) + ",";

            str = str + CFuncionesRS232.ChecksumNMEAGenerar(str) + "\r\n";

            if (serialPort1.IsOpen) serialPort1.Write(str);
            if (mEnableModulo)
            {
                this.StatusRs232.TimeoutCount++;
                if (this.StatusRs232.TimeoutCount > 5) this.StatusRs232.Fail = true;
            }
        }



        /// <summary>
        /// Bit n sets tile n's manual state; bits at or above the tile count are ignored. With
        /// three tiles, 0x0005 turns tiles 1 and 3 on and tile 2 off.
        /// </summary>
        public void UpdateSetSectionsManual(ushort Value)
        {
            for (int cnt = 0; cnt < ListSections.Count; cnt++)
            {
                ListSections[cnt].UStateSimpleManual = CFuncionesRS232.IsBitSet(Value, cnt);
            }
        }

        /// <summary>
        /// Applies the valves to the tiles the same way SendMsnToSyncroAuto does, without building
        /// or sending a line.
        /// </summary>
        public void UpdateSetSectionsVirtual(bool Play, bool[] Valvules)
        {
            for (int cnt = 0; cnt < Valvules.Length && cnt < ListSections.Count; cnt++)
            {
                if (mEnableSecctionOffWithPlay)
                {
                    if (Play)
                    {
                        ListSections[cnt].UPlay = true;
                        ListSections[cnt].UStateSimpleAuto = Valvules[cnt];
                    }
                    else
                    {
                        ListSections[cnt].UPlay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of UpdateSetSectionsManual: with tiles 1 and 3 on it returns 0x0005. It also
        /// refreshes SectionsAnyActive, which nothing else updates.
        /// </summary>
        public ushort UpdateGetSectionsManual()
        {
            mSectionsAnyActive = false;

            int bit16 = 0;

            for (int cnt = 0; cnt < ListSections.Count; cnt++)
            {
                if (ListSections[cnt].UStateSimpleManual)
                {
                   CFuncionesRS232.BitSet(ref bit16, cnt);
                   mSectionsAnyActive = true;
                }
            }

            return ((ushort)bit16);
        }

        bool mSectionsAnyActive;
        public bool SectionsAnyActive
        {
            get { return mSectionsAnyActive; }
        }


        #region Class Updates

        /// <summary>
        /// Removes the existing tiles from Controls, disposes them, and then builds mCountSections
        /// new tiles in a row when allowed. Regulador mode always clears the row and builds
        /// nothing. Other modes rebuild only while mEnableAddControls is true and the count is
        /// nonzero; otherwise the current tiles stay.
        /// </summary>
        void InitControls()
        {
            ControlSection ControlAux;

            int width;
            int ini;

            if (mSectionsModeWork == SectionsModeWork.Regulador)
            {
                // Walks backwards so that removing an item does not shift the items still to be
                // checked.
                for (int idx = this.Controls.Count - 1; idx >= 0; idx--)
                {
                    if (this.Controls[idx] is ControlSection)
                    {
                        this.Controls.RemoveAt(idx);
                    }
                }

                // The removed tiles are disposed, so each rebuild frees their handles.
                foreach (ControlSection section in ListSections) section.Dispose();
                ListSections.Clear();
            }


            // The nonzero count check also keeps the fitted-width division below from dividing by
            // zero.
            if ((mSectionsModeWork != SectionsModeWork.Regulador) && (mEnableAddControls) && (mCountSections != 0))
            {
                for (int idx = this.Controls.Count - 1; idx >= 0; idx--)
                {
                    if (this.Controls[idx] is ControlSection)
                    {
                        this.Controls.RemoveAt(idx);
                    }
                }

                // The removed tiles are disposed, so each rebuild frees their handles.
                foreach (ControlSection section in ListSections) section.Dispose();
                ListSections.Clear();

                if (mModeAutoAjustWidthSection)
                {
                    // Fitted width is the space left after both margins and count plus one gaps,
                    // shared equally. Width 800, margins 60, gap 5 and three tiles give
                    // (800-60-60-20)/3 = 220, with the first tile at 65.
                    width = (this.Width - mMarginLeft - mMarginRight - ((mCountSections + 1) * mMarginInterSection)) / mCountSections;
                    ini = mMarginLeft + mMarginInterSection;
                }
                else
                {
                    width = mSectionWidth;
                    // A fixed width is centred in the control. With width 95 and three tiles, the
                    // start is (800-285-10)/2 = 252 after integer division.
                    ini = (this.Width - mCountSections * width - (mCountSections - 1) * mMarginInterSection) / 2;
                }


                for (int cnt = 0; cnt < mCountSections; cnt++)
                {
                    ControlAux = new ControlSection(width, this.Height - mMarginTopBotton - mMarginTopBotton);


                    ControlAux.Height = this.Height - mMarginTopBotton - mMarginTopBotton;
                    ControlAux.Width = width;
                    ControlAux.Top = mMarginTopBotton;

                    ControlAux.UFont = mSectionFont;
                    ControlAux.UTextColor = mSectionFontColor;
                    ControlAux.BackColor = mSectionBackColor;

                    ControlAux.UStateOnLeftColor = mSectionStateOnLeftColor;
                    ControlAux.UStateOnRightColor = mSectionStateOnRightColor;
                    ControlAux.UStateOffColor = mSectionStateOffColor;

                    // New tiles always start Off with both simple states false, so a rebuild drops
                    // any state the old tiles had.
                    ControlAux.UStateFull = SectionState.Off;
                    ControlAux.UStateFullLast = SectionState.Off;
                    ControlAux.UStateSimpleManual = false;
                    ControlAux.UStateSimpleAuto = false;

                    ControlAux.UModeWork = mSectionsModeWork;

                    // In the fitted example above, the tiles sit at 65, 290 and 515.
                    ControlAux.Left = ini + cnt * (width + mMarginInterSection);
                    // Tile labels count from 1, while list indexes and mask bits count from 0.
                    ControlAux.UNumber = (cnt + 1).ToString();

                    ControlAux.UPorcenjeTop = mSectionPorcenjeTop;
                    ControlAux.UForceSectionVirtualSpecial = mSectionForceSectionVirtualSpecial;

                    // Every tile's click goes to sct_MouseDown, which acts according to the
                    // current mode.
                    ControlAux.MouseDown += new MouseEventHandler(sct_MouseDown);

                    ControlAux.DrawInfo();

                    ListSections.Add(ControlAux);

                    this.Controls.Add(ControlAux);
                }
            }
        }

        #endregion


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }



        #region Recepcion
        /// <summary>
        /// Runs on the port's event thread or, through ReadPort, on the caller's thread. It takes
        /// every waiting byte, appends the text to the shared buffer and handles each complete
        /// line.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int cntPos;
                string[] parser;
                string strTypeMsn;

                string strRecibido = string.Empty;

                byte[] buffer;

                string recib = string.Empty;

                // Only the bytes already waiting are read; bytes that arrive later are handled by
                // the next call.
                int BytesCount = serialPort1.BytesToRead;
                buffer = new byte[BytesCount];

                serialPort1.Read(buffer, 0, BytesCount);
                recib = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                ReceiveState.ReceiveBuffer += recib;

                // Text after the last newline is an unfinished line and is kept for the next call.
                // With the buffer A\r\nB, the line A\r is handled and B stays buffered. With no
                // newline at all, nothing is handled.
                parser = ReceiveState.ReceiveBuffer.Split('\n');

                if (parser.Length > 1)
                {
                    ReceiveState.ReceiveBuffer = parser[parser.Length - 1];

                    for (cntPos = 0; cntPos < (parser.Length - 1); cntPos++)
                    {
                        // The checksum carried in the line must equal the one computed over the
                        // same line, compared as a byte parsed from hex.
                        byte Checksums = CFuncionesRS232.ChecksumNMEAExtract(parser[cntPos]);

                        if (Checksums == Byte.Parse(CFuncionesRS232.ChecksumNMEAGenerar(parser[cntPos]), System.Globalization.NumberStyles.HexNumber))
                        {
                            // Any line with a good checksum counts as a sign the link is alive,
                            // even if its type is unknown.
                            StatusRs232.TimeoutCount = 0;
                            StatusRs232.Fail = false;

                            string[] StrAddr = parser[cntPos].Split(',');

                            // Field 1 selects the message type and field 2 must carry the expected
                            // value. A line with fewer than three fields is counted in
                            // ReceiveErrorCount and skipped; the lines after it are still read.
                            if (StrAddr.Length < 3)
                            {
                                ReceiveState.ReceiveErrorCount++;
                                continue;
                            }
                            strTypeMsn = StrAddr[1];
                            strRecibido = StrAddr[2];

                            // Only the latest line of each type is kept. If several arrive before
                            // they are processed, the earlier ones are overwritten. The line is
                            // stored before its flag is set, so the UI thread never reads a flag
                            // ahead of its line.
                            if ((strTypeMsn == "1023") && (strRecibido == "41"))
                            {
                                ReceiveState.ModuleMsn = parser[cntPos];
                                ReceiveState.HasModuleMsn = true;
                                StatusRs232.NewMsn = true;
                            }

                            if ((strTypeMsn == "1024") && (strRecibido == "41"))
                            {
                                ReceiveState.AcumMsn = parser[cntPos];
                                ReceiveState.HasAcumMsn = true;
                                StatusRs232.NewMsn = true;
                            }

                            if ((strTypeMsn == "1027") && (strRecibido == "41"))
                            {
                                ReceiveState.FailMsn = parser[cntPos];
                                ReceiveState.HasFailMsn = true;
                                StatusRs232.NewMsn = true;
                            }

                            if ((strTypeMsn == "1036") && (strRecibido == "37"))
                            {
                                ReceiveState.TestMsn = parser[cntPos];
                                ReceiveState.HasTestMsn = true;
                                StatusRs232.NewMsn = true;
                            }
                        }
                        else
                        {
                            // A line with a bad checksum is counted and otherwise dropped; it does
                            // not reset the timeout.
                            ReceiveState.BadChecksumCount++;
                        }
                    }


                }

            }
            catch
            {
                // Any exception in this handler is counted in ReceiveErrorCount, and the call
                // ends.
                ReceiveState.ReceiveErrorCount++;
            }
        }


        /// <summary>
        /// Call from the UI thread after StatusRs232.NewMsn is seen. It consumes the pending
        /// module, accumulated totals and fail lines; each is applied at most once.
        /// </summary>
        public void ProccesMsnReceived()
        {
            byte status;
            string[] StrSplit;

            // NewMsn is cleared first, so a line stored by the receive thread during this call
            // sets it again for the next pass.
            StatusRs232.NewMsn = false;

            if (ReceiveState.HasModuleMsn)
            {
                // The flag is cleared before parsing, so a line that fails to parse is not
                // retried.
                ReceiveState.HasModuleMsn = false;

                StrSplit = ReceiveState.ModuleMsn.Split(',');

                try
                {
                    // Field 3 is a hex status byte. Bits 0 to 2 are play, regulator auto and
                    // sections auto; bits 3 to 5 are the regulator, section and master fault
                    // flags. A value of 0x0D sets play, sections auto and the regulator fault.
                    status = Convert.ToByte(StrSplit[3], 16);
                    InfoModule.PlayExtern = CFuncionesRS232.IsBitSet(status, 0);
                    InfoModule.ReguladoraAuto = CFuncionesRS232.IsBitSet(status, 1);
                    InfoModule.SectionsAuto = CFuncionesRS232.IsBitSet(status, 2);

                    Fail.FlagRegulator = CFuncionesRS232.IsBitSet(status, 3);
                    Fail.FlagSection = CFuncionesRS232.IsBitSet(status, 4);
                    Fail.FlagMaster = CFuncionesRS232.IsBitSet(status, 5);

                    if ((Fail.FlagRegulator == false) && (Fail.FlagSection == false) && (Fail.FlagMaster == false))
                    {
                        Fail.SomeFail = false;
                    }
                    else
                    {
                        Fail.SomeFail = true;
                    }


                    // Play and stop are edge-triggered. PlayTrigger fires only when play goes from
                    // off to on, and StopTrigger only on the reverse. The stored state is updated
                    // before each event, so at most one of them fires per line.
                    if (mEnablePlayGeneral == false)
                    {
                        if (InfoModule.PlayExtern)
                        {
                            mEnablePlayGeneral = InfoModule.PlayExtern;
                            OnPlayTrigger(EventArgs.Empty);
                        }
                    }

                    if (mEnablePlayGeneral == true)
                    {
                        if (InfoModule.PlayExtern == false)
                        {
                            mEnablePlayGeneral = InfoModule.PlayExtern;
                            OnStopTrigger(EventArgs.Empty);
                        }
                    }


                    // Both branches raise the same event, once for each change of the regulator
                    // auto bit in either direction.
                    if ((mEnableAutoRegulator == false) && (InfoModule.ReguladoraAuto == true))
                    {
                        mEnableAutoRegulator = InfoModule.ReguladoraAuto;
                        OnChangeModeRegulator(EventArgs.Empty);
                    }

                    if ((mEnableAutoRegulator == true) && (InfoModule.ReguladoraAuto == false))
                    {
                        mEnableAutoRegulator = InfoModule.ReguladoraAuto;
                        OnChangeModeRegulator(EventArgs.Empty);
                    }


                    // Same change detection, applied to the sections auto bit.
                    if ((mEnableAutoSections == false) && (InfoModule.SectionsAuto == true))
                    {
                        mEnableAutoSections = InfoModule.SectionsAuto;
                        OnChangeModeSections(EventArgs.Empty);
                    }

                    if ((mEnableAutoSections == true) && (InfoModule.SectionsAuto == false))
                    {
                        mEnableAutoSections = InfoModule.SectionsAuto;
                        OnChangeModeSections(EventArgs.Empty);
                    }

                    // Fields 4 and 5 are decimals with a dot, and field 6 is hex. If parsing fails
                    // here, the status and events above are already applied, while these values
                    // keep their old contents.
                    InfoModule.LxM = Convert.ToSingle(StrSplit[4], CultureInfo.InvariantCulture);
                    InfoModule.LxHa = Convert.ToSingle(StrSplit[5], CultureInfo.InvariantCulture);
                    InfoModule.LevelTank = Convert.ToUInt16(StrSplit[6], 16);

                }
                catch
                {
                }

            }


            // Totals line: fields 3 to 5 are invariant-culture decimals. A bad field stops
            // parsing, so earlier fields keep their new values and later ones stay unchanged.
            if (ReceiveState.HasAcumMsn)
            {
                ReceiveState.HasAcumMsn = false;

                StrSplit = ReceiveState.AcumMsn.Split(',');

                try
                {
                    InfoMain.Ha = Convert.ToSingle(StrSplit[3], CultureInfo.InvariantCulture);
                    InfoMain.Tn = Convert.ToSingle(StrSplit[4], CultureInfo.InvariantCulture);
                    InfoMain.Time = Convert.ToSingle(StrSplit[5], CultureInfo.InvariantCulture);
                }
                catch
                {
                }
            }


            // Handled after the module line, so when both are pending the fault flags end up as
            // this line sets them.
            if (ReceiveState.HasFailMsn)
            {
                ReceiveState.HasFailMsn = false;

                StrSplit = ReceiveState.FailMsn.Split(',');

                try
                {
                    // SomeFail is reset first and set again by any nonzero code. The section flag
                    // covers both section codes: SectionFail 00 with SectionVcc 04 still sets
                    // FlagSection.
                    Fail.SomeFail = false;

                    Fail.FlagSection = false;

                    Fail.SectionFail = Convert.ToByte(StrSplit[3], 16);
                    if (Fail.SectionFail != 0x00)
                    {
                        Fail.FlagSection = true;
                        Fail.SomeFail = true;
                    }


                    Fail.SectionVcc = Convert.ToByte(StrSplit[4], 16);
                    if (Fail.SectionVcc != 0x00)
                    {
                        Fail.FlagSection = true;
                        Fail.SomeFail = true;
                    }


                    Fail.FlagRegulator = false;

                    Fail.Regulator = Convert.ToByte(StrSplit[5], 16);
                    if (Fail.Regulator != 0x00)
                    {
                        Fail.FlagRegulator = true;
                        Fail.SomeFail = true;
                    }
                    
                    Fail.FlagMaster = false;

                    Fail.Master = Convert.ToByte(StrSplit[6], 16);
                    if (Fail.Master != 0x00)
                    {
                        Fail.FlagMaster = true;
                        Fail.SomeFail = true;
                    }
                }
                catch
                {
                }
            }


        }



        /// <summary>
        /// Consumes the pending 1036 test line, which only this method reads. It does not clear
        /// StatusRs232.NewMsn. It raises play and stop events but never the mode events.
        /// </summary>
        public void ProccesMsnReceived36_03()
        {
            byte status;
            string[] StrSplit;

            if (ReceiveState.HasTestMsn == true)
            {
                ReceiveState.HasTestMsn = false;

                StrSplit = ReceiveState.TestMsn.Split(',');

                try
                {
                    // Fields 3 to 8 are invariant-culture decimals, and field 9 is the hex status
                    // byte. Its bits 0 to 2 mean the same as in the module line; fault bits are
                    // not read from it.
                    InfoTestReceived.LxHa = Convert.ToSingle(StrSplit[3], CultureInfo.InvariantCulture);
                    InfoTestReceived.Error = Convert.ToSingle(StrSplit[4], CultureInfo.InvariantCulture);
                    InfoTestReceived.TermProportional = Convert.ToSingle(StrSplit[5], CultureInfo.InvariantCulture);
                    InfoTestReceived.TermIntegral = Convert.ToSingle(StrSplit[6], CultureInfo.InvariantCulture);
                    InfoTestReceived.Output = Convert.ToSingle(StrSplit[7], CultureInfo.InvariantCulture);
                    InfoTestReceived.LxM = Convert.ToSingle(StrSplit[8], CultureInfo.InvariantCulture);

                    status = Convert.ToByte(StrSplit[9], 16);
                    InfoModule.PlayExtern = CFuncionesRS232.IsBitSet(status, 0);
                    InfoModule.ReguladoraAuto = CFuncionesRS232.IsBitSet(status, 1);
                    InfoModule.SectionsAuto = CFuncionesRS232.IsBitSet(status, 2);

                    if (mEnablePlayGeneral == false)
                    {
                        if (InfoModule.PlayExtern)
                        {
                            mEnablePlayGeneral = InfoModule.PlayExtern;
                            OnPlayTrigger(EventArgs.Empty);
                        }
                    }

                    if (mEnablePlayGeneral == true)
                    {
                        if (InfoModule.PlayExtern == false)
                        {
                            mEnablePlayGeneral = InfoModule.PlayExtern;
                            OnStopTrigger(EventArgs.Empty);
                        }
                    }
                }
                catch
                {
                }
            }

        }

        #endregion

        /// <summary>
        /// Forwards clicks on the options picture as the ClickOptions event.
        /// </summary>
        private void pictureBoxOptions_Click(object sender, EventArgs e)
        {
            OnClickOptions(EventArgs.Empty);
        }


        public event EventHandler ClickOptions;
        protected virtual void OnClickOptions(EventArgs e)
        {
            if (ClickOptions != null)
                ClickOptions(this, e);
        }


        /// <summary>
        /// Raised from ProccesMsnReceived, so handlers run on whichever thread calls that method.
        /// </summary>
        public event EventHandler ChangeModeRegulator;
        protected virtual void OnChangeModeRegulator(EventArgs e)
        {
            if (ChangeModeRegulator != null)
                ChangeModeRegulator(this, e);
        }

        public event EventHandler ChangeModeSections;
        protected virtual void OnChangeModeSections(EventArgs e)
        {
            if (ChangeModeSections != null)
                ChangeModeSections(this, e);
        }

        /// <summary>
        /// Raised by both message processors when the external play bit turns on. StopTrigger below
        /// is raised when it turns off.
        /// </summary>
        public event EventHandler PlayTrigger;
        protected virtual void OnPlayTrigger(EventArgs e)
        {
            if (PlayTrigger != null)
                PlayTrigger(this, e);
        }

        public event EventHandler StopTrigger;
        protected virtual void OnStopTrigger(EventArgs e)
        {
            if (StopTrigger != null)
                StopTrigger(this, e);
        }



        /// <summary>
        /// Test mode ignores clicks. In Calibration a tile cycles Off, LeftOn, Off, Both, Off,
        /// LeftOn and so on; UStateFullLast remembers the last on state so the next switch-on picks
        /// the other one, and RightOn is never reached by clicking. Both manual modes toggle the
        /// simple manual state. All other modes ignore clicks.
        /// </summary>
        private void sct_MouseDown(object sender, MouseEventArgs e)
        {

            switch (mSectionsModeWork)
            {
                case SectionsModeWork.Test:

                    break;


                case SectionsModeWork.Calibration:

                    if (((ControlSection)sender).UStateFull == SectionState.Off)
                    {
                        if (((ControlSection)sender).UStateFullLast == SectionState.LeftOn)
                        {
                            ((ControlSection)sender).UStateFull = SectionState.Both;
                            ((ControlSection)sender).UStateFullLast = SectionState.Both;
                        }
                        else
                        {
                            ((ControlSection)sender).UStateFull = SectionState.LeftOn;
                            ((ControlSection)sender).UStateFullLast = SectionState.LeftOn;                            
                        }
                    }
                    else
                    {
                        ((ControlSection)sender).UStateFull = SectionState.Off;
                    }
                    break;


                case SectionsModeWork.ManualSimple:

                    ((ControlSection)sender).UStateSimpleManual = !((ControlSection)sender).UStateSimpleManual;

                    break;


                case SectionsModeWork.ManualFull:

                    ((ControlSection)sender).UStateSimpleManual = !((ControlSection)sender).UStateSimpleManual;

                    break;
            }

        }



        #region Variables

        /// <summary>
        /// Receive state shared by every instance of the control through static fields. Each Has
        /// flag marks a stored line of its type that has not been consumed yet. The two counters
        /// only ever increase.
        /// </summary>
        struct ReceiveState
        {
            public static int BadChecksumCount, ReceiveErrorCount;

            /// <summary>
            /// Carries an unfinished line from one read to the next.
            /// </summary>
            public static string ReceiveBuffer = string.Empty;

            public static bool HasModuleMsn = false, HasAcumMsn = false, HasFailMsn = false, HasTestMsn = false;

            public static string ModuleMsn, AcumMsn, FailMsn, TestMsn;
        }
        #endregion

    }
}
