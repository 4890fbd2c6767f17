namespace TypesPoint
{
    /// <summary>
    /// A point in local metres (or screen units) in single precision. A value type, so copies
    /// are independent and array elements can be changed in place.
    /// </summary>
    public struct CPointF
    {
        public float X;
        public float Y;

        public CPointF(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
