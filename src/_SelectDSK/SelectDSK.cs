using System;
using System.Drawing;
using System.Windows.Forms;
using _BackInfoSect;

namespace _SelectDSK
{
    /// <summary>
    /// Picks the storage device whose card ID the licence is tied to. ResuDSK is the device
    /// picked, or the one given if none was.
    /// </summary>
    public class SelectDSK : Form
    {
        /// <summary>
        /// The list rows follow this order, so a row index maps back to its device.
        /// </summary>
        private static readonly string[] Devices = { sProgramacionMaquina.DSK1, sProgramacionMaquina.DSK2,
            sProgramacionMaquina.DSK3, sProgramacionMaquina.DSK4, sProgramacionMaquina.DSK5 };
        private ListBox listDsk;
        private string resuDSK;

        public SelectDSK(string dsk)
        {
            resuDSK = dsk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(300, 400);
            Text = "DSK";

            listDsk = new ListBox();
            listDsk.Name = "listDsk";
            listDsk.Font = new Font("Arial", 22F, FontStyle.Bold);
            listDsk.BackColor = Color.White;
            listDsk.SetBounds(10, 10, 280, 300);
            listDsk.Items.AddRange(Devices);
            // A device that is not in the list gives -1, so nothing is selected.
            listDsk.SelectedIndex = Array.IndexOf(Devices, dsk);
            Controls.Add(listDsk);

            Button keyOk = new Button();
            keyOk.Text = "OK";
            keyOk.BackColor = Color.White;
            keyOk.Font = new Font("Arial", 18F, FontStyle.Bold);
            keyOk.SetBounds(70, 320, 160, 70);
            // The button closes the modal dialog by itself.
            keyOk.DialogResult = DialogResult.OK;
            Controls.Add(keyOk);
            AcceptButton = keyOk;
        }

        public string ResuDSK
        {
            get { return resuDSK; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Taken on any close. With no row selected, ResuDSK stays the device given.
            if (listDsk.SelectedIndex >= 0)
            {
                resuDSK = Devices[listDsk.SelectedIndex];
            }
            base.OnFormClosing(e);
        }
    }
}
