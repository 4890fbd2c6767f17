// Stand-in for _LicenseMaxDll.LicenseMax, the licence entry dialog, part of the licence check.
// It accepts nothing: it has no entry, only a key that closes it, and writes no licence.
using System.Drawing;
using System.Windows.Forms;

namespace _LicenseMaxDll
{
    public class LicenseMax : Form
    {
        private Button closeButton;

        public LicenseMax(int idioma)
        {
            this.closeButton = new Button();
            this.closeButton.Location = new Point(8, 8);
            this.closeButton.Size = new Size(300, 54);
            this.closeButton.Text = "OK";
            this.closeButton.Click += delegate { this.Close(); };
            this.ClientSize = new Size(316, 70);
            this.ControlBox = false;
            this.Text = _GetStringIdioma.GetStringIdioma.GetString(idioma, 13);
            this.Controls.Add(this.closeButton);
        }
    }
}
