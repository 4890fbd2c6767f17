namespace _BackInfoSect
{
    /// <summary>
    /// Colours stored as "R-G-B" decimal text, the form ConvertStringColorToInt reads.
    /// </summary>
    public static class sColorNS
    {
        public const string Yellow = "255-255-0";
        public const string Transparency = "0-0-0";
    }
}
