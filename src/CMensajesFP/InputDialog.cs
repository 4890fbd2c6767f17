using System.Windows.Forms;

namespace CMensajesFP
{
    /// <summary>
    /// A question with Yes and No keys; YesNo is true when it was answered Yes.
    /// </summary>
    public class InputDialog : CMensajeOK
    {
        public InputDialog(string question) : base(question, question, true)
        {
        }

        public bool YesNo
        {
            get { return DialogResult == DialogResult.Yes; }
        }
    }
}
