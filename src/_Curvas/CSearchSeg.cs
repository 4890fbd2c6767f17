using System;

namespace _Curvas
{
    /// <summary>
    /// Result of a segment search; every field starts at zero until a search sets it.
    /// </summary>
    public class CSearchSeg
    {
        public int Index = 0;
        public int IndexA = 0;
        public int IndexB = 0;     
        public Single DistanceMin=0;
    };
}
