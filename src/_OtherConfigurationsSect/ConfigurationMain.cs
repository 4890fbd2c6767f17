using System;
using System.Drawing;
using System.Windows.Forms;
using _BackInfoSect;
using _SectConfMain;
using _TeclaConfIbTd;
using _TeclaFPSimple;

namespace _OtherConfigurationsSect
{
    /// <summary>
    /// Menu of the other configurations: the manufacturer settings (Fabricante), the antenna
    /// offsets (OffsetAntenna) and the tools (PantallaTool). Each screen loads and saves the
    /// settings itself; the callers save before and reload after.
    /// </summary>
    public class ConfigurationMain : Form
    {
        private TeclaConfIbTd teclaFabricante;
        private TeclaConfIbTd teclaOffset;
        private TeclaConfIbTd teclaTool;
        private TeclaFPSimple teclaSalir;

        public ConfigurationMain()
        {
            BackColor = Color.Navy;
            ClientSize = new Size(592, 201);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Menu config";
            // The three keys sit in a row along the top, 196 pixels apart; the exit key sits below
            // them.
            teclaFabricante = Tecla(3, 446, "", Fabricante_Click);
            teclaOffset = Tecla(199, -1, "offset", Offset_Click);
            teclaTool = Tecla(395, 80, "tool", Tool_Click);
            teclaSalir = new TeclaFPSimple();
            teclaSalir.BackColor = Color.FromArgb(255, 255, 192);
            teclaSalir.Location = new Point(3, 125);
            // The exit key sets no DialogResult. Closing a modal form this way ends it with
            // Cancel.
            teclaSalir.Click += new EventHandler(Salir_Click);
            Controls.Add(teclaSalir);
        }

        private TeclaConfIbTd Tecla(int left, int titleNum, string titleText, EventHandler click)
        {
            TeclaConfIbTd tecla = new TeclaConfIbTd();
            tecla.BackColor = Color.FromArgb(255, 255, 192);
            tecla.Location = new Point(left, 3);
            tecla.Title0Num = titleNum;
            tecla.Title0Text = titleText;
            tecla.Title1Enabled = false;
            // The language is read when the menu is built.
            tecla.Idioma = BackInfoSect.Idioma;
            tecla.Click += click;
            Controls.Add(tecla);
            return tecla;
        }

        private void Fabricante_Click(object sender, EventArgs e)
        {
            Fabricante fabricante = new Fabricante();
            // The menu waits while the screen is open. That screen loads and saves its own
            // settings.
            fabricante.ShowDialog();
            fabricante.Close();
        }

        private void Offset_Click(object sender, EventArgs e)
        {
            OffsetAntenna offset = new OffsetAntenna(BackInfoSect.Idioma);
            offset.ShowDialog();
            offset.Close();
        }

        private void Tool_Click(object sender, EventArgs e)
        {
            PantallaTool tool = new PantallaTool(BackInfoSect.Idioma);
            tool.ShowDialog();
            tool.Close();
        }

        private void Salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
