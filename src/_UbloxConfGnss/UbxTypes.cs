namespace _UbloxConfGnss
{
    /// <summary>
    /// UBX message classes (u-blox receiver protocol).
    /// </summary>
    public enum Clase : byte
    {
        ACK = 0x05,
        CFG = 0x06
    }

    /// <summary>
    /// UBX message ids used here; each belongs to the class its name begins with.
    /// </summary>
    public enum ID : byte
    {
        ACK_NAK = 0x00,
        CFG_CFG = 0x09,
        CFG_GNSS = 0x3E
    }

    /// <summary>
    /// One block of UBX-CFG-GNSS (8 bytes): a constellation, its reserved and maximum tracking
    /// channels and its flags (bit 0 enables it, bits 16-23 are the signal mask).
    /// </summary>
    public struct BlockGnss
    {
        public byte gnssId;
        public byte resTrkCh;
        public byte maxTrkCh;
        public byte reserved1;
        public uint flags;
    }
}
