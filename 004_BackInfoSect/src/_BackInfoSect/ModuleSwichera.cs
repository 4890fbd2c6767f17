namespace _BackInfoSect {
    /// <summary>
    /// NoUse is zero, so a default value of this type means the module is not used.
    /// </summary>
    public enum ModuleSwichera : byte {
        NoUse = 0,
        Active = 1
    }
}
