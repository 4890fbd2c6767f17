using System.Drawing;
using System.Windows.Forms;

using _TeclaFP;

namespace _TeclasFPRo
{
    /// <summary>
    /// Key that shows a name (DatoText, the open job) in Dato0Font over the strip image
    /// ImageRoteName. A name wider than the key scrolls: each RotateNameMap moves it
    /// RoteNameDeltaX pixels to the left, and once it has left the key it comes back in from the
    /// right. A name that fits stays centred.
    /// </summary>
    public class TeclasFPRo : TeclaFP
    {
        public int ImageRoteNameY { get; set; }
        public int RoteNameDeltaX { get; set; }

        Image mImageRoteName;
        public Image ImageRoteName
        {
            get { return mImageRoteName; }
            set { mImageRoteName = value; Invalidate(); }
        }

        int mRoteOffset;

        public void RotateNameMap()
        {
            int width = TextRenderer.MeasureText(DatoText, Dato0Font).Width;

            if (width <= Width)
            {
                mRoteOffset = 0;
            }
            else
            {
                mRoteOffset += RoteNameDeltaX;
                if (mRoteOffset > width) mRoteOffset = -Width;
            }

            Invalidate();
        }

        protected override void PaintTexts(Graphics g)
        {
            if (mImageRoteName != null)
                g.DrawImage(mImageRoteName, 0, ImageRoteNameY, Width, mImageRoteName.Height);

            SizeF size = g.MeasureString(DatoText, Dato0Font);
            using (SolidBrush brush = new SolidBrush(Dato0Color))
            {
                if (size.Width <= Width)
                    g.DrawString(DatoText, Dato0Font, brush, (Width - size.Width) / 2, Dato0OrigenY);
                else
                    g.DrawString(DatoText, Dato0Font, brush, -mRoteOffset, Dato0OrigenY);
            }
        }
    }
}
