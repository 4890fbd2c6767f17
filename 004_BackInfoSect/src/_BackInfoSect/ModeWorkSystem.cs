namespace _BackInfoSect {
    /// <summary>
    /// Map is zero, so a default or unset value of this type reads as Map.
    /// </summary>
    public enum ModeWorkSystem : byte {
        Map = 0,
        MapFull = 1,
        MapSections = 2,
        MapFlow = 3
    }
}
