using System;

/// <summary>
/// Record of one curve piece: start and end indexes, flags and curve kind.
/// </summary>
internal sealed class CurveState
{
    public int StartIndex;
    public int EndIndex;
    public int Flags;
    public TypesPoint.TypeCuves Kind;
};
