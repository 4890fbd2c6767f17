namespace TypesPoint
{
    /// <summary>
    /// The guide type, stored as its integer value in the registry and in the job header. Each
    /// file names the same types differently; names for the same type share a value.
    /// </summary>
    public enum TypeCuves
    {
        NoLine = 0,

        Line = 1,
        LINE_AB = Line,
        TypeLine = Line,
        DosPuntosLinea = Line,

        CURVE_AB = 2,
        TypeCurve = CURVE_AB,
        CURVE_GUIE = CURVE_AB,

        CURVE_ID = 3,
        TypeLineCurveIdenty = CURVE_ID
    }

    /// <summary>
    /// The kind of point taken while recording a guide.
    /// </summary>
    public enum TypePointCuves
    {
        HEAD_BEGIN,
        HEAD_END,
        CURVE_BEGIN,
        CURVE_END,
        LINE_POINT_A,
        LINE_POINT_B
    }

    /// <summary>
    /// The side of the implement a recorded guide is referred to.
    /// </summary>
    public enum TypeReferToGenerateCurve
    {
        CENTER,
        LEFT,
        RIGHT
    }
}
