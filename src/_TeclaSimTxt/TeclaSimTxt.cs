using System.Drawing;
using System.Windows.Forms;

using _Tecla3Seg;

namespace _TeclaSimTxt
{
    /// <summary>
    /// Image key with a text (a manual dose) drawn centred in TextFont: TextColorActive while the
    /// key is the active one (KeyActive), TextColorNoActive otherwise. A long press raises
    /// Event3Sec as on Tecla3Seg.
    /// </summary>
    public class TeclaSimTxt : Tecla3Seg
    {
        public Color TextColorActive { get; set; }
        public Color TextColorNoActive { get; set; }
        public Font TextFont { get; set; }

        bool mKeyActive;
        public bool KeyActive
        {
            get { return mKeyActive; }
            set { mKeyActive = value; Invalidate(); }
        }

        string mTextKey = string.Empty;
        public string TextKey
        {
            get { return mTextKey; }
            set { mTextKey = value; Invalidate(); }
        }

        public TeclaSimTxt()
        {
            TextColorActive = Color.White;
            TextColorNoActive = Color.Black;
            TextFont = new Font("Segoe UI", 14F, FontStyle.Bold);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            SizeF size = e.Graphics.MeasureString(mTextKey, TextFont);
            using (SolidBrush brush = new SolidBrush(mKeyActive ? TextColorActive : TextColorNoActive))
            {
                e.Graphics.DrawString(mTextKey, TextFont, brush, (Width - size.Width) / 2, (Height - size.Height) / 2);
            }
        }
    }
}
