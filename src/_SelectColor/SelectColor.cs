using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SelectColor
{
    /// <summary>
    /// Picks a colour with a red, a green and a blue bar, shown in a sample. Colours come and go
    /// as "R-G-B" text; ResuStringColor holds the pick when ResuIsOk is true.
    /// </summary>
    public class SelectColor : Form
    {
        public bool ResuIsOk;
        public string ResuStringColor;
        private TrackBar[] bars = new TrackBar[3];
        private Panel sample;

        public SelectColor(string colour)
        {
            ResuStringColor = colour;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            BackColor = Color.Navy;
            ClientSize = new Size(400, 300);
            Text = "Color";

            // A part that is missing, not a number, or outside 0..255 leaves its bar at 0.
            // Example: "255-x" gives 255, 0, 0; null gives black.
            string[] parts = colour == null ? new string[0] : colour.Split('-');
            for (int i = 0; i < 3; i++)
            {
                bars[i] = new TrackBar();
                bars[i].Minimum = 0;
                bars[i].Maximum = 255;
                bars[i].TickFrequency = 32;
                bars[i].SetBounds(10, 10 + i * 50, 280, 45);
                int value;
                if (i < parts.Length && int.TryParse(parts[i], out value) && value >= 0 && value <= 255)
                {
                    bars[i].Value = value;
                }
                // Hooked after the value is set, because the sample panel does not exist yet at
                // this point.
                bars[i].ValueChanged += new EventHandler(Bar_ValueChanged);
                Controls.Add(bars[i]);
            }
            sample = new Panel();
            sample.SetBounds(300, 10, 90, 140);
            Controls.Add(sample);
            // Paints the sample with the starting values.
            Bar_ValueChanged(null, EventArgs.Empty);

            DialogKeys.AddOkCancel(this, 240);
        }

        private void Bar_ValueChanged(object sender, EventArgs e)
        {
            sample.BackColor = Color.FromArgb(bars[0].Value, bars[1].Value, bars[2].Value);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Any other close keeps ResuIsOk false and ResuStringColor as it was given.
            if (DialogResult == DialogResult.OK)
            {
                ResuIsOk = true;
                ResuStringColor = bars[0].Value + "-" + bars[1].Value + "-" + bars[2].Value;
            }
            base.OnClosed(e);
        }
    }
}
