namespace _BackInfoSect
{
    /// <summary>
    /// The storage devices whose card ID the licence is tied to (BackInfoSect.DSK is one of
    /// them).
    /// </summary>
    public static class sProgramacionMaquina
    {
        public const string DSK1 = "DSK1:";
        public const string DSK2 = "DSK2:";
        public const string DSK3 = "DSK3:";
        public const string DSK4 = "DSK4:";
        public const string DSK5 = "DSK5:";
    }
}
