using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlechaGuiasFP
{
    /// <summary>
    /// Guide arrow: the distance to the guide line as text (TextCentro) and an arrow on the side
    /// to steer to, left of the centre (ImageArrowLeft) when the sign is set, right otherwise;
    /// DirectionArrow swaps the sides, and PaintDueArrow draws both arrows.
    /// </summary>
    public class FlechaFP1 : UserControl
    {
        public bool DirectionArrow { get; set; }
        public bool PaintDueArrow { get; set; }
        public int ImageArrowHeight { get; set; }
        public int ImageArrowWidth { get; set; }
        public int ImageArrowY { get; set; }
        public int MargenCentralArrow { get; set; }
        public int TextOrigenY { get; set; }
        public Image ImageArrowLeft { get; set; }
        public Image ImageArrowRight { get; set; }
        public Image ImageBack { get; set; }
        public Color TextColor { get; set; }
        public Font TextFont { get; set; }

        string mTextCentro = string.Empty;
        public string TextCentro
        {
            get { return mTextCentro; }
            set { mTextCentro = value; Invalidate(); }
        }

        bool mLeft;

        public FlechaFP1()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            TextColor = Color.White;
            TextFont = new Font("Segoe UI", 20F, FontStyle.Bold);
        }

        /// <summary>
        /// Distance to the line in metres, and the side of the line.
        /// </summary>
        public void UpdateDrawInfo(double distance, bool sign)
        {
            mLeft = (sign != DirectionArrow);
            TextCentro = Math.Abs(distance).ToString("0.0");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.Clear(BackColor);
            if (ImageBack != null)
                g.DrawImage(ImageBack, ClientRectangle);

            if ((PaintDueArrow || mLeft) && (ImageArrowLeft != null))
                g.DrawImage(ImageArrowLeft, Width / 2 - MargenCentralArrow - ImageArrowWidth, ImageArrowY, ImageArrowWidth, ImageArrowHeight);
            if ((PaintDueArrow || !mLeft) && (ImageArrowRight != null))
                g.DrawImage(ImageArrowRight, Width / 2 + MargenCentralArrow, ImageArrowY, ImageArrowWidth, ImageArrowHeight);

            SizeF size = g.MeasureString(mTextCentro, TextFont);
            using (SolidBrush brush = new SolidBrush(TextColor))
            {
                g.DrawString(mTextCentro, TextFont, brush, (Width - size.Width) / 2, TextOrigenY);
            }

            base.OnPaint(e);
        }
    }
}
