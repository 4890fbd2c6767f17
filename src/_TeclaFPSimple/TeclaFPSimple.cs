using System.Drawing;
using System.Windows.Forms;

namespace _TeclaFPSimple
{
    /// <summary>
    /// Image key of the touch screen: shows ImageBack0, and ImageBack1 while it is pressed.
    /// </summary>
    public class TeclaFPSimple : UserControl
    {
        private Image imageBack0;
        private Image imageBack1;
        private bool pressed;

        public TeclaFPSimple()
        {
            // Painting only in OnPaint, double-buffered, avoids flicker when the image swaps.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(70, 70);
        }

        public Image ImageBack0
        {
            get { return imageBack0; }
            set { imageBack0 = value; Invalidate(); }
        }

        public Image ImageBack1
        {
            get { return imageBack1; }
            set { imageBack1 = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            // Repaints at once so the pressed image shows while the key is held.
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With no ImageBack1, a pressed key keeps showing ImageBack0.
            Image image = (pressed && imageBack1 != null) ? imageBack1 : imageBack0;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
