namespace _ControlSection
{
    /// <summary>
    /// State of a section tile in Calibration: off, the left or the right half on, or both.
    /// </summary>
    public enum SectionState
    {
        Off,
        LeftOn,
        RightOn,
        Both
    }
}
