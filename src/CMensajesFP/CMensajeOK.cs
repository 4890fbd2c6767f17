using System.Drawing;
using System.Windows.Forms;

namespace CMensajesFP
{
    /// <summary>
    /// Modal message box of the terminal: a title, a text and an OK key, or Yes and No keys.
    /// </summary>
    public class CMensajeOK : Form
    {
        public CMensajeOK(string title, string text) : this(title, text, false)
        {
        }

        internal CMensajeOK(string title, string text, bool yesNo)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // With no control box the caption offers no close, so when shown modally the box
            // closes through a key whose DialogResult is set.
            ControlBox = false;
            ClientSize = new Size(400, 200);
            BackColor = Color.Navy;
            Text = title;
            Label label = new Label();
            label.Text = text;
            label.ForeColor = Color.White;
            label.Font = new Font("Arial", 14F, FontStyle.Bold);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.SetBounds(10, 10, 380, 120);
            Controls.Add(label);
            if (yesNo)
            {
                AddKey("Si", DialogResult.Yes, 60);
                AddKey("No", DialogResult.No, 220);
            }
            else
            {
                // Only the OK layout sets AcceptButton, so Enter confirms here; the Yes and No
                // layout has no default key.
                AcceptButton = AddKey("OK", DialogResult.OK, 140);
            }
        }

        private Button AddKey(string text, DialogResult result, int left)
        {
            Button key = new Button();
            key.Text = text;
            key.DialogResult = result;
            key.BackColor = Color.White;
            key.SetBounds(left, 140, 120, 50);
            Controls.Add(key);
            return key;
        }
    }
}
