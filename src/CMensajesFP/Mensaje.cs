using System.Windows.Forms;
using _GetStringIdioma;

namespace CMensajesFP
{
    /// <summary>
    /// Shows the terminal's messages by language id (title and text from the language table) or
    /// by plain text.
    /// </summary>
    public class Mensaje
    {
        public void MostrarOK(int idioma, int titleId, int textId)
        {
            MostrarOK(GetStringIdioma.GetString(idioma, titleId), GetStringIdioma.GetString(idioma, textId));
        }

        public void MostrarOK(string title, string text)
        {
            using (CMensajeOK message = new CMensajeOK(title, text))
            {
                message.ShowDialog();
            }
        }

        public bool MostrarSiNo(int idioma, int titleId, int textId)
        {
            return MostrarSiNo(GetStringIdioma.GetString(idioma, textId), GetStringIdioma.GetString(idioma, titleId));
        }

        public bool MostrarSiNo(string text, string title)
        {
            using (CMensajeOK message = new CMensajeOK(title, text, true))
            {
                return message.ShowDialog() == DialogResult.Yes;
            }
        }
    }

    /// <summary>
    /// Fixed message texts.
    /// </summary>
    public static class TextosMens
    {
        public static string mens122 = "mens122";
    }
}
