namespace _MensajesPro
{
    /// <summary>
    /// The message dialogs under the name some parts import them by.
    /// </summary>
    public class Mensaje : CMensajesFP.Mensaje
    {
    }

    public class CMensajeOK : CMensajesFP.CMensajeOK
    {
        public CMensajeOK(string title, string text) : base(title, text)
        {
        }
    }
}
