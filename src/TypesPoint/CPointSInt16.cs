namespace TypesPoint
{
    /// <summary>
    /// Both coordinates are signed 16-bit, from -32768 to 32767.
    /// </summary>
    public struct CPointSInt16
    {
        public short X;
        public short Y;
    }
}
