namespace _BackInfoSect {
    /// <summary>
    /// Backed by byte with explicit values, so Day and Night keep the numbers 0 and 1.
    /// </summary>
    public enum ModeLighting : byte {
        Day = 0,
        Night = 1
    }
}
