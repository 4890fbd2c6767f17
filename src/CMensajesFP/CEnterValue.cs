namespace CMensajesFP
{
    /// <summary>
    /// Number entry of the main screen (dose, tank level): the numeric keypad with a prompt and
    /// the current value; Resu tells whether it was accepted and ResuValue holds the text typed.
    /// </summary>
    public class CEnterValue : _CargarNum.CargarNum
    {
        public CEnterValue(string prompt, string initial) : base(prompt, initial)
        {
        }
    }
}
