using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace _CPorts
{
    /// <summary>
    /// Picks a serial port and its speed. The port can be chosen from the ports the system has
    /// or typed. ResuPort and ResuSpeed keep the values given to the constructor unless the
    /// dialog closes with OK.
    /// </summary>
    public class PortFP : Form
    {
        public string ResuPort;
        public int ResuSpeed;
        private ComboBox comboPort;
        private ComboBox comboSpeed;
        private static readonly int[] Speeds = { 4800, 9600, 19200, 38400, 57600, 115200 };

        public PortFP(string portName, int baud)
        {
            ResuPort = portName;
            ResuSpeed = baud;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(400, 200);
            Text = "Port";

            comboPort = new ComboBox();
            comboPort.Font = new Font("Arial", 16F, FontStyle.Bold);
            comboPort.SetBounds(10, 10, 380, 40);
            foreach (string name in SerialPort.GetPortNames())
            {
                comboPort.Items.Add(name);
            }
            // The port combo keeps its default editable style, so a name that is not among the
            // listed ports still shows and can be typed.
            comboPort.Text = portName;
            Controls.Add(comboPort);

            comboSpeed = new ComboBox();
            comboSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSpeed.Font = new Font("Arial", 16F, FontStyle.Bold);
            comboSpeed.SetBounds(10, 70, 380, 40);
            foreach (int speed in Speeds)
            {
                comboSpeed.Items.Add(speed);
            }
            // An unlisted speed is added so it can be selected. Without a match the list-only
            // combo would leave SelectedItem null, and the cast on close would fail.
            if (!comboSpeed.Items.Contains(baud))
            {
                comboSpeed.Items.Add(baud);
            }
            comboSpeed.SelectedItem = baud;
            Controls.Add(comboSpeed);

            DialogKeys.AddOkCancel(this, 140);
        }

        protected override void OnClosed(EventArgs e)
        {
            // A blank port keeps the constructor values even on OK.
            if (DialogResult == DialogResult.OK && comboPort.Text.Trim().Length > 0)
            {
                ResuPort = comboPort.Text.Trim();
                ResuSpeed = (int)comboSpeed.SelectedItem;
            }
            base.OnClosed(e);
        }
    }
}
