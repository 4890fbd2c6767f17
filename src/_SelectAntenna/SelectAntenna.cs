/*
 * Builds a fixed navy dialog whose list holds five antenna rows followed by four simulator rows,
 * and preselects the incoming type when it is a valid row. When the form closes, OnClosed copies
 * the selected row index into the field that TypeAntena returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SelectAntenna
{
    /// <summary>
    /// Picks the antenna type: types 0 to 4 are antenna models, a type above 4 plays simulator
    /// file (type - 4) instead of an antenna. TypeAntena keeps the type given to the constructor
    /// unless the dialog closes with OK.
    /// </summary>
    public class SelectAntenna : Form
    {
        private int typeAntena;
        private ListBox listTypes;
        private const int CountAntenna = 5;
        private const int CountSimulator = 4;

        public SelectAntenna(int typeAntena, int idioma, string portAntenaNumber, int portAntenaSpeed)
        {
            this.typeAntena = typeAntena;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(400, 400);
            Text = "Antenna";

            listTypes = new ListBox();
            listTypes.Font = new Font("Arial", 16F, FontStyle.Bold);
            listTypes.SetBounds(10, 10, 380, 320);
            for (int i = 0; i < CountAntenna; i++)
            {
                listTypes.Items.Add("Antenna " + i);
            }
            // Simulators are numbered from 1, so the row index minus 4 gives the number: index 5
            // shows Simulator 1 and index 8 shows Simulator 4.
            for (int i = 1; i <= CountSimulator; i++)
            {
                listTypes.Items.Add("Simulator " + i);
            }
            // A type outside 0 to 8 leaves no row selected, so closing with OK keeps the old type.
            if (typeAntena >= 0 && typeAntena < listTypes.Items.Count)
            {
                listTypes.SelectedIndex = typeAntena;
            }
            Controls.Add(listTypes);

            DialogKeys.AddOkCancel(this, 340);
        }

        public int TypeAntena
        {
            get { return typeAntena; }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Closing without OK, or with no row selected, leaves the constructor's type
            // unchanged.
            if (DialogResult == DialogResult.OK && listTypes.SelectedIndex >= 0)
            {
                typeAntena = listTypes.SelectedIndex;
            }
            base.OnClosed(e);
        }
    }
}
