/*
 * Builds UBX frames in OutgoingBuffer and checks UBX and NMEA checksums. A sender calls
 * BuildHeader, writes the payload from byte 6, then calls WriteChecksum. The receive side checks
 * frames with CalculateChecksum and copies them into ParsedFrame. GnssConfig holds the decoded
 * CFG-GNSS blocks.
 */
using System;
using System.Windows.Forms;
using _UbloxConfGnss;

sealed class UbxFrameBuilder
{

    public int FrameCount = 0;
    public byte[] ReceiveBuffer = new byte[500];

    public GnssConfig GnssConfig = new GnssConfig();

    public byte[] OutgoingBuffer = new byte[200];


    public UbxFrame ParsedFrame = new UbxFrame();


    public UbxFrameBuilder()
    {

    }


    /// <summary>
    /// Writes the six header bytes, with the length low byte first, so 300 gives 0x2C then 0x01.
    /// </summary>
    public void BuildHeader(Clase clase, ID id, Int16 len)
    {

        OutgoingBuffer[0] = 0xB5;
        OutgoingBuffer[1] = 0x62;
        OutgoingBuffer[2] = (byte)clase;	//Class
        OutgoingBuffer[3] = (byte)id;	//ID
        OutgoingBuffer[4] = (byte)(len);	//len
        OutgoingBuffer[5] = (byte)(len >> 8);	//len
                                                //PAYLOAD  (len bytes)

    }

    /// <summary>
    /// Runs the two running sums over class, id, both length bytes and the payload, and stores them
    /// right after the payload. For class 0x01, id 0x02 and length 0, CK_A ends at 3 and CK_B at
    /// 10.
    /// </summary>
    public void WriteChecksum()
    {
        byte CK_A = 0, CK_B = 0;

        Int32 length;
        Int32 payloadLength;
        length = OutgoingBuffer[4] + 4;
        payloadLength = OutgoingBuffer[4];
        for (Int32 i = 0; i < length; i++)
        {
            CK_A = (byte)(CK_A + OutgoingBuffer[2 + i]);
            CK_B = (byte)(CK_B + CK_A);
        }
        OutgoingBuffer[6 + payloadLength] = CK_A;
        OutgoingBuffer[7 + payloadLength] = CK_B;
    }



    public Int16 CalculateChecksum(byte[] buffer)
    {

        Int32 i;

        byte CK_A = 0, CK_B = 0;
        Int32 length;
        length = (buffer[4] | (buffer[5] << 8)) + 6;


        for (i = 2; i < length; i++)
        {
            CK_A = (byte)(CK_A + buffer[i]);
            CK_B = (byte)(CK_B + CK_A);
        }
        // CK_B goes in the high byte and CK_A in the low byte, matching how the receive loop joins
        // the two trailing bytes.
        Int16 CK_AB = (Int16)((CK_B << 8 & 0xFF00) | (CK_A & 0x00FF));

        return CK_AB;
    }

    /// <summary>
    /// XORs every character after the first one, up to '*', and returns two uppercase hex digits:
    /// "$AB*" gives 0x41 ^ 0x42, which is "03".
    /// </summary>
    public string ComputeNmeaChecksum(string sentence)
    {
        byte ChecksumLocal = 0;
        int i = 1;

        while (sentence[i] != '*')
        {
            ChecksumLocal = (byte)(ChecksumLocal ^ sentence[i]);
            i++;
        }
        i++;
        return String.Format("{0:X2}", ChecksumLocal);
    }

    public sealed class UbxFrame
    {
        public string Text;
        public int Length;
        public byte MsgClass;
        public byte MsgId;
        public short Status;
        public byte[] Payload = new byte[264];

        public UbxFrame()
        {
        }
    }

}
