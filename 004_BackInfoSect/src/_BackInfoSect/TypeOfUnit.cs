namespace _BackInfoSect {
    /// <summary>
    /// Kg is zero, so an unset unit defaults to kilograms rather than litres.
    /// </summary>
    public enum TypeOfUnit : byte {
        Kg = 0,
        Liter = 1
    }
}
