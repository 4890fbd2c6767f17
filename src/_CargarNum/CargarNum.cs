/*
 * Builds a fixed navy dialog with a prompt, a read-only display and a four-by-four grid of sixteen
 * keys, all wired to one click handler that edits the display text. OK and X only set
 * DialogResult, which closes a modally shown form. The typed text is captured in OnFormClosing, so
 * Resu and ResuValue hold a result only after a close with OK. PasswordEnabled replaces the
 * display text, so it must be set after construction and before any key is pressed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace _CargarNum
{
    /// <summary>
    /// Numeric keypad: shows a prompt and a value and returns the number typed. With
    /// PasswordEnabled the entry starts empty, is hidden, and is accepted only when it equals the
    /// value given.
    /// </summary>
    public class CargarNum : Form
    {
        private Label labelPrompt;
        private TextBox textValue;
        private string value;
        private bool passwordEnabled;
        /// <summary>
        /// Makes the first digit replace the initial value; every key except OK and X clears it.
        /// </summary>
        private bool firstKey = true;
        /// <summary>
        /// Stays false unless the dialog closes with OK; a close with X leaves it false and
        /// ResuValue empty.
        /// </summary>
        private bool resu;
        private string resuValue = String.Empty;

        public CargarNum(string prompt, string value)
        {
            this.value = value;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(400, 460);
            Text = prompt;

            labelPrompt = new Label();
            labelPrompt.Text = prompt;
            labelPrompt.ForeColor = Color.White;
            labelPrompt.Font = new Font("Arial", 14F, FontStyle.Bold);
            labelPrompt.SetBounds(10, 5, 380, 30);
            Controls.Add(labelPrompt);

            textValue = new TextBox();
            textValue.ReadOnly = true;
            textValue.Font = new Font("Arial", 22F, FontStyle.Bold);
            textValue.TextAlign = HorizontalAlignment.Right;
            textValue.SetBounds(10, 40, 380, 45);
            textValue.Text = value;
            Controls.Add(textValue);

            // The decimal key gives the separator of the current culture, so the caller's
            // Convert reads the text back as typed.
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0",
                CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "-", "C", "<", "OK", "X" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = new Button();
                key.Text = keys[i];
                key.BackColor = Color.White;
                key.Font = new Font("Arial", 18F, FontStyle.Bold);
                // Column is i % 4 and row is i / 4. The separator key, i = 10, lands in column 2,
                // row 2, so x = 200 and y = 275. The four rows end at y = 445, inside the 460-high
                // client area.
                key.SetBounds(10 + (i % 4) * 95, 95 + (i / 4) * 90, 85, 80);
                key.Click += new EventHandler(key_Click);
                Controls.Add(key);
            }
        }

        public bool PasswordEnabled
        {
            set
            {
                passwordEnabled = value;
                textValue.PasswordChar = value ? '*' : '\0';
                // Turning the mode on empties the display so the stored value is never shown;
                // turning it off shows the value again.
                textValue.Text = value ? String.Empty : this.value;
            }
        }

        public bool Resu
        {
            get { return resu; }
        }

        public string ResuValue
        {
            get { return resuValue; }
        }

        private void key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            switch (key)
            {
                case "OK":
                    DialogResult = DialogResult.OK;
                    return;
                case "X":
                    DialogResult = DialogResult.Cancel;
                    return;
                case "C":
                    textValue.Text = String.Empty;
                    break;
                case "<":
                    // Guards an empty display, where Substring(0, -1) would throw.
                    if (textValue.Text.Length > 0)
                    {
                        textValue.Text = textValue.Text.Substring(0, textValue.Text.Length - 1);
                    }
                    break;
                default:
                    // The first digit replaces the value shown; later ones are appended.
                    textValue.Text = (firstKey ? String.Empty : textValue.Text) + key;
                    break;
            }
            // Also reached after C and <, so after a clear or a backspace further digits append to
            // what remains.
            firstKey = false;
        }

        /// <summary>
        /// The entry is taken when the dialog closes with OK.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                resuValue = textValue.Text;
                // Without a password any OK is accepted. With one, the typed text must equal the
                // value exactly: value "1234" accepts "1234" but not "01234".
                resu = !passwordEnabled || resuValue == value;
            }
            base.OnFormClosing(e);
        }
    }
}
