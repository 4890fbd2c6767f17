namespace CMensajesFP
{
    /// <summary>
    /// Shows the area and the perimeter of a finished headland under a title, with an OK key.
    /// </summary>
    public class CurveInfoDialog : CMensajeOK
    {
        public CurveInfoDialog(string title, string area, string perimeter) : base(title, area + "\n" + perimeter)
        {
        }
    }
}
