using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _TeclaFP
{
    /// <summary>
    /// Display key of the top bar. It shows a value with its unit over its background image
    /// (ImageBack1, or ImageBack2 while SelectImage is set). In the normal mode the icon
    /// ImageAux is drawn with the value small below it (Dato0, Unit0); in the display mode
    /// (ModoDisplay) the title is drawn at the top and the value large (Dato1, Unit1).
    /// A key may hold several items (AddItem), each with its own title, value and unit; it shows
    /// the item at ItemIndex and RotateItem steps to the next. A key without items shows
    /// Title1Text, DatoText and its unit texts.
    /// Holding the key for TimerSetMs raises Event3Sec, and then no Click follows the release.
    /// The time is Environment.TickCount, which the owner's timer writes into TimerCurrent.
    /// </summary>
    public class TeclaFP : UserControl
    {
        /// <summary>
        /// Fields are mutable so UpdateDato can change an item in place; AddItem is the only way an
        /// item enters the list.
        /// </summary>
        class Item
        {
            public string Title, Dato, Unit;
        }

        List<Item> mItems = new List<Item>();

        int mItemIndex;
        /// <summary>
        /// Always below the item count: items are only added, and RotateItem wraps with the count.
        /// </summary>
        public int ItemIndex
        {
            get { return mItemIndex; }
        }

        public Color Dato0Color { get; set; }
        public Font Dato0Font { get; set; }
        public int Dato0OrigenY { get; set; }
        public Color Dato1Color { get; set; }
        public Font Dato1Font { get; set; }
        public int Dato1OrigenY { get; set; }
        public Color Title1Color { get; set; }
        public Font Title1Font { get; set; }
        public int Title1OrigenY { get; set; }
        public Color Unit0Color { get; set; }
        public Font Unit0Font { get; set; }
        public int Unit0OrigenY { get; set; }
        public Color Unit1Color { get; set; }
        public Font Unit1Font { get; set; }
        public int Unit1OrigenY { get; set; }
        public int MargenInterTexts { get; set; }
        public bool EnabledTurnText { get; set; }
        public Image[] Imagenes { get; set; }

        string mDatoText = string.Empty;
        public string DatoText
        {
            get { return mDatoText; }
            set { mDatoText = value; Invalidate(); }
        }

        string mTitle1Text = string.Empty;
        public string Title1Text
        {
            get { return mTitle1Text; }
            set { mTitle1Text = value; Invalidate(); }
        }

        string mUnit0Text = string.Empty;
        public string Unit0Text
        {
            get { return mUnit0Text; }
            set { mUnit0Text = value; Invalidate(); }
        }

        string mUnit1Text = string.Empty;
        public string Unit1Text
        {
            get { return mUnit1Text; }
            set { mUnit1Text = value; Invalidate(); }
        }

        Image mImageAux, mImageBack1, mImageBack2;
        public Image ImageAux
        {
            get { return mImageAux; }
            set { mImageAux = value; Invalidate(); }
        }

        public Image ImageBack1
        {
            get { return mImageBack1; }
            set { mImageBack1 = value; Invalidate(); }
        }

        public Image ImageBack2
        {
            get { return mImageBack2; }
            set { mImageBack2 = value; Invalidate(); }
        }

        bool mSelectImage;
        public bool SelectImage
        {
            get { return mSelectImage; }
            set { mSelectImage = value; Invalidate(); }
        }

        bool mModoDisplay;
        public bool ModoDisplay
        {
            get { return mModoDisplay; }
            set { mModoDisplay = value; Invalidate(); }
        }

        public double TimerSetMs { get; set; }

        bool mPressed, mLongPress;
        int mPressTick;

        int mTimerCurrent;
        public int TimerCurrent
        {
            get { return mTimerCurrent; }
            set
            {
                mTimerCurrent = value;

                // The unchecked difference keeps the elapsed time right when Environment.TickCount
                // wraps from int.MaxValue to int.MinValue. For example, a press at int.MaxValue -
                // 100 and a current value of int.MinValue + 2899 give 3000. The !mLongPress test
                // raises the event once per press however often the owner writes the time.
                if (mPressed && !mLongPress && unchecked(mTimerCurrent - mPressTick) >= TimerSetMs)
                {
                    // Set before raising, so a handler that writes TimerCurrent again cannot raise
                    // a second event.
                    mLongPress = true;
                    OnEvent3Sec(EventArgs.Empty);
                }
            }
        }

        public event EventHandler Event3Sec;
        protected virtual void OnEvent3Sec(EventArgs e)
        {
            if (Event3Sec != null)
                Event3Sec(this, e);
        }


        public TeclaFP()
        {
            // All painting happens in OnPaint into an off-screen buffer, so the background and
            // texts appear together without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(64, 81);
            Dato0Color = Color.White;
            Dato0Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            Dato1Color = Color.White;
            Dato1Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            Title1Color = Color.White;
            Title1Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            Unit0Color = Color.White;
            Unit0Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            Unit1Color = Color.White;
            Unit1Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            // Default hold time. The comparison uses the same milliseconds as
            // Environment.TickCount.
            TimerSetMs = 3000;
        }

        public void AddItem(string title, string dato, string unit)
        {
            mItems.Add(new Item { Title = title, Dato = dato, Unit = unit });
            Invalidate();
        }

        public void RotateItem()
        {
            // With no items the index stays 0. With two items it goes 0, 1, 0.
            if (mItems.Count > 0)
                mItemIndex = (mItemIndex + 1) % mItems.Count;
            Invalidate();
        }

        /// <summary>
        /// Index -1 writes the key's own value (a key without items); otherwise that item's.
        /// </summary>
        public void UpdateDato(int index, string dato)
        {
            if (index < 0) DatoText = dato;
            else mItems[index].Dato = dato;
            Invalidate();
        }

        /// <summary>
        /// No -1 form here: the index must name an existing item, or the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateDato(int index, string dato, string unit)
        {
            mItems[index].Dato = dato;
            mItems[index].Unit = unit;
            Invalidate();
        }

        public void UpdateDato(int index, string title, string dato, string unit)
        {
            mItems[index].Title = title;
            UpdateDato(index, dato, unit);
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A new press clears the long-press flag, so this press may raise Event3Sec again and
            // its Click is let through.
            mPressed = true;
            mLongPress = false;
            // TimerCurrent must be written from the same clock, or the elapsed time is
            // meaningless.
            mPressTick = Environment.TickCount;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // mLongPress is left as it is, because WinForms raises Click after MouseUp and OnClick
            // still has to see it.
            mPressed = false;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!mLongPress)
                base.OnClick(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image back = mSelectImage ? mImageBack2 : mImageBack1;
            // Without a background image only the texts are drawn, over BackColor.
            if (back != null)
                e.Graphics.DrawImage(back, ClientRectangle);

            PaintTexts(e.Graphics);

            // Called last, so Paint handlers draw on top of the key.
            base.OnPaint(e);
        }

        protected virtual void PaintTexts(Graphics g)
        {
            string title = mTitle1Text;
            string dato = mDatoText;
            // With items, the item's own title and unit are used in both modes, and
            // Unit0Text/Unit1Text are ignored.
            string unit = mModoDisplay ? mUnit1Text : mUnit0Text;

            if (mItems.Count > 0)
            {
                title = mItems[mItemIndex].Title;
                dato = mItems[mItemIndex].Dato;
                unit = mItems[mItemIndex].Unit;
            }

            if (mModoDisplay)
            {
                DrawCentred(g, title, Title1Font, Title1Color, Title1OrigenY);
                DrawPair(g, dato, Dato1Font, Dato1Color, Dato1OrigenY, unit, Unit1Font, Unit1Color, Unit1OrigenY);
            }
            else
            {
                if (mImageAux != null)
                    g.DrawImage(mImageAux, (Width - mImageAux.Width) / 2, Math.Max(0, (Dato0OrigenY - mImageAux.Height) / 2));
                DrawPair(g, dato, Dato0Font, Dato0Color, Dato0OrigenY, unit, Unit0Font, Unit0Color, Unit0OrigenY);
            }
        }

        protected void DrawCentred(Graphics g, string text, Font font, Color color, int y)
        {
            SizeF size = g.MeasureString(text, font);
            // A new brush is made and disposed for each string.
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, (Width - size.Width) / 2, y);
        }

        /// <summary>
        /// The value and its unit side by side, centred together, each at its own height.
        /// </summary>
        void DrawPair(Graphics g, string dato, Font datoFont, Color datoColor, int datoY, string unit, Font unitFont, Color unitColor, int unitY)
        {
            SizeF datoSize = g.MeasureString(dato, datoFont);
            // A null or empty unit measures as empty, so it takes no width, no margin, and is not
            // drawn.
            SizeF unitSize = string.IsNullOrEmpty(unit) ? SizeF.Empty : g.MeasureString(unit, unitFont);
            // Value and unit are centred as one block. For example, width 64, value 30, unit 14
            // and margin 4 give x = 8, with the unit drawn at 42. A value wider than the key gives
            // a negative x and is cut on both sides.
            float x = (Width - datoSize.Width - unitSize.Width - (unitSize.IsEmpty ? 0 : MargenInterTexts)) / 2;

            using (SolidBrush brush = new SolidBrush(datoColor))
                g.DrawString(dato, datoFont, brush, x, datoY);

            if (!unitSize.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(unitColor))
                    g.DrawString(unit, unitFont, brush, x + datoSize.Width + MargenInterTexts, unitY);
            }
        }
    }
}
