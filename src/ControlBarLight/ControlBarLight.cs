using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlBarLight
{
    /// <summary>
    /// Light bar: a row of CountAllLed leds that shows how far the machine is off the guide line.
    /// Each led stands for CmPorLedFino centimetres. On the line only the centre led is lit
    /// (ColorLedCentro); off the line the leds on the side given by the sign (swapped when
    /// Direccion is false) are lit in ColorLed, from the centre out to the distance
    /// (ModoTrabajoBarra) or only the led at the distance. Without guidance (EnabledGuia false)
    /// every led is off (ColorFondo).
    /// </summary>
    public class ControlBarLight : UserControl
    {
        public int CmPorLedFino { get; set; }
        public int CountAllLed { get; set; }
        public int MargenHorizontal { get; set; }
        public int MargenVertical { get; set; }
        public Color ColorFondo { get; set; }
        public Color ColorLed { get; set; }
        public Color ColorLedCentro { get; set; }
        public bool Direccion { get; set; }
        public bool EnabledPaintDistanceDirection { get; set; }
        public bool ModoTrabajoBarra { get; set; }
        public double Distancia { get; set; }

        bool mEnabledGuia = true;
        public bool EnabledGuia
        {
            get { return mEnabledGuia; }
            set { mEnabledGuia = value; Invalidate(); }
        }

        bool mSign;

        public ControlBarLight()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            CmPorLedFino = 15;
            CountAllLed = 25;
            ColorFondo = Color.Black;
            ColorLed = Color.Red;
            ColorLedCentro = Color.GreenYellow;
            Direccion = true;
        }

        /// <summary>
        /// Distance to the line in metres, and the side of the line.
        /// </summary>
        public void PaintBar(double distance, bool sign)
        {
            Distancia = distance;
            mSign = sign;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int centre = CountAllLed / 2;
            int lit = (int)Math.Min(centre, Math.Abs(Distancia) * 100 / CmPorLedFino);
            int side = (mSign == Direccion) ? 1 : -1;
            float ledWidth = (float)(Width - 2 * MargenHorizontal) / Math.Max(1, CountAllLed);

            g.Clear(BackColor);

            for (int cnt = 0; cnt < CountAllLed; cnt++)
            {
                int step = (cnt - centre) * side;
                Color color = ColorFondo;

                if (mEnabledGuia)
                {
                    if ((lit == 0) && (step == 0)) color = ColorLedCentro;
                    if ((lit > 0) && (step == lit || (ModoTrabajoBarra && step > 0 && step < lit))) color = ColorLed;
                }

                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, MargenHorizontal + cnt * ledWidth + 1, MargenVertical, ledWidth - 2, Height - 2 * MargenVertical);
                }
            }

            if (mEnabledGuia && EnabledPaintDistanceDirection && (lit > 0))
            {
                string text = Math.Abs(Distancia).ToString("0.00");
                SizeF size = g.MeasureString(text, Font);
                using (SolidBrush brush = new SolidBrush(ColorLedCentro))
                {
                    g.DrawString(text, Font, brush, (Width - size.Width) / 2, (Height - size.Height) / 2);
                }
            }

            base.OnPaint(e);
        }
    }
}
