namespace TypesPoint
{
    /// <summary>
    /// A point in double precision: degrees (X = longitude, Y = latitude) or metres.
    /// </summary>
    public struct CPointD
    {
        public double X;
        public double Y;

        public CPointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
