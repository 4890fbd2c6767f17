using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using _GetStringIdioma;

namespace _SelectFile
{
    /// <summary>
    /// Lists the files of one extension in a folder and lets the user pick one. The result is the
    /// file name without its extension.
    /// </summary>
    public class SelectFile : Form
    {
        private ListView listFiles;
        private Button keySelect;
        private Button keyExit;
        private SelectFileStates resuSelectFileStates = SelectFileStates.Inerte;
        private string resuItemSelected = String.Empty;

        public SelectFile(string folder, string extension, Bitmap icon, int idioma, int titleId, string titleText)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(640, 400);
            // The title is the language string for titleId followed by titleText.
            Text = GetStringIdioma.GetString(idioma, titleId) + " " + titleText;

            ImageList images = new ImageList();
            images.ImageSize = new Size(48, 48);
            // There is a single image, so every item uses index 0.
            images.Images.Add(icon);

            listFiles = new ListView();
            listFiles.View = View.LargeIcon;
            listFiles.LargeImageList = images;
            listFiles.MultiSelect = false;
            listFiles.HideSelection = false;
            listFiles.Font = new Font("Arial", 14F, FontStyle.Bold);
            listFiles.SetBounds(10, 10, 620, 300);
            // A double-click picks the file just like the OK key.
            listFiles.DoubleClick += new EventHandler(keySelect_Click);
            Controls.Add(listFiles);

            keySelect = AddKey("OK", 10);
            keySelect.Click += new EventHandler(keySelect_Click);
            keyExit = AddKey("X", 470);
            keyExit.Click += new EventHandler(keyExit_Click);

            // The extension is compared without regard to case, as on the device's file system.
            if (Directory.Exists(folder))
            {
                // A missing folder leaves the list empty; then OK cannot close the dialog and only
                // X can.
                string[] files = Directory.GetFiles(folder);
                Array.Sort(files);
                foreach (string file in files)
                {
                    // Path.GetExtension includes the dot, so the extension passed in must include
                    // it too, e.g. ".CRV".
                    if (String.Compare(Path.GetExtension(file), extension, true) == 0)
                    {
                        listFiles.Items.Add(Path.GetFileNameWithoutExtension(file), 0);
                    }
                }
            }
        }

        public SelectFileStates ResuSelectFileStates
        {
            get { return resuSelectFileStates; }
        }

        public string ResuItemSelected
        {
            get { return resuItemSelected; }
        }

        private Button AddKey(string text, int left)
        {
            Button key = new Button();
            key.Text = text;
            key.BackColor = Color.White;
            key.Font = new Font("Arial", 18F, FontStyle.Bold);
            key.SetBounds(left, 320, 160, 70);
            Controls.Add(key);
            return key;
        }

        private void keySelect_Click(object sender, EventArgs e)
        {
            // With nothing marked, OK does nothing and the dialog stays open.
            if (listFiles.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void keyExit_Click(object sender, EventArgs e)
        {
            // Cancel leaves the state Inerte and the selection empty.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The pick is taken when the dialog closes with OK and a file is marked.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && listFiles.SelectedItems.Count > 0)
            {
                // The item text is the file name without its extension.
                resuItemSelected = listFiles.SelectedItems[0].Text;
                resuSelectFileStates = SelectFileStates.SelectFileItemSelected;
            }
            base.OnFormClosing(e);
        }
    }
}
