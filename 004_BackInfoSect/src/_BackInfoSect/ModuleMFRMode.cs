namespace _BackInfoSect {
    /// <summary>
    /// Values 1 and 2 combine to 3, so MasteAndFlow behaves like both single modes being set.
    /// </summary>
    public enum ModuleMFRMode : byte {
        NoUse = 0,
        OnlyMaster = 1,
        OnlyFlow = 2,
        MasteAndFlow = 3
    }
}
