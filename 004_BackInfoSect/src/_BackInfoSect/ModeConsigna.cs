namespace _BackInfoSect {
    /// <summary>
    /// The byte backing and explicit values keep each member a fixed number; renumbering changes
    /// what stored or sent values mean.
    /// </summary>
    public enum ModeConsigna : byte {
        Manual = 0,
        Map = 1
    }
}
