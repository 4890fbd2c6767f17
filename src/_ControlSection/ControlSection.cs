using System.Drawing;
using System.Windows.Forms;

using _SectClassAux;

namespace _ControlSection
{
    /// <summary>
    /// One section tile of the section strip: its number, centred, over a state band that takes
    /// the top UPorcenjeTop percent of the tile. Which state the band shows follows the mode:
    /// the manual state in the manual and test modes, the automatic state (off while not in
    /// play) in the automatic modes, and the full state (left, right or both halves) in
    /// Calibration.
    /// </summary>
    public class ControlSection : UserControl
    {
        Font mFont = new Font("Arial", 14, FontStyle.Bold);
        public Font UFont
        {
            get { return mFont; }
            set { mFont = value; Invalidate(); }
        }

        Color mTextColor = Color.White;
        public Color UTextColor
        {
            get { return mTextColor; }
            set { mTextColor = value; Invalidate(); }
        }

        Color mStateOnLeftColor = Color.Green;
        public Color UStateOnLeftColor
        {
            get { return mStateOnLeftColor; }
            set { mStateOnLeftColor = value; Invalidate(); }
        }

        Color mStateOnRightColor = Color.Red;
        public Color UStateOnRightColor
        {
            get { return mStateOnRightColor; }
            set { mStateOnRightColor = value; Invalidate(); }
        }

        Color mStateOffColor = Color.Black;
        public Color UStateOffColor
        {
            get { return mStateOffColor; }
            set { mStateOffColor = value; Invalidate(); }
        }

        SectionState mStateFull = SectionState.Off;
        public SectionState UStateFull
        {
            get { return mStateFull; }
            set { mStateFull = value; Invalidate(); }
        }

        SectionState mStateFullLast = SectionState.Off;
        public SectionState UStateFullLast
        {
            get { return mStateFullLast; }
            // This value is only stored; it is never drawn, so no repaint.
            set { mStateFullLast = value; }
        }

        bool mStateSimpleManual;
        public bool UStateSimpleManual
        {
            get { return mStateSimpleManual; }
            set { mStateSimpleManual = value; Invalidate(); }
        }

        bool mStateSimpleAuto;
        public bool UStateSimpleAuto
        {
            get { return mStateSimpleAuto; }
            set { mStateSimpleAuto = value; Invalidate(); }
        }

        bool mPlay;
        public bool UPlay
        {
            get { return mPlay; }
            set { mPlay = value; Invalidate(); }
        }

        SectionsModeWork mModeWork;
        public SectionsModeWork UModeWork
        {
            get { return mModeWork; }
            set { mModeWork = value; Invalidate(); }
        }

        string mNumber = string.Empty;
        public string UNumber
        {
            get { return mNumber; }
            set { mNumber = value; Invalidate(); }
        }

        int mPorcenjeTop = 70;
        public int UPorcenjeTop
        {
            get { return mPorcenjeTop; }
            set { mPorcenjeTop = value; Invalidate(); }
        }

        /// <summary>
        /// In the manual modes the tile shows the virtual (map) sections, which the strip writes
        /// into the automatic state, instead of the manual state.
        /// </summary>
        bool mForceSectionVirtualSpecial;
        public bool UForceSectionVirtualSpecial
        {
            get { return mForceSectionVirtualSpecial; }
            set { mForceSectionVirtualSpecial = value; Invalidate(); }
        }


        public ControlSection(int width, int height)
        {
            // User painting with double buffering draws the whole tile offscreen, so repaints from
            // every setter do not flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            this.Width = width;
            this.Height = height;
        }

        public void DrawInfo()
        {
            Invalidate();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Integer math truncates: a height of 45 at 70 gives a 31 px band.
            int band = this.Height * mPorcenjeTop / 100;
            Rectangle left = new Rectangle(0, 0, this.Width / 2, band);
            // The right half takes the remainder, so odd widths leave no gap: a width of 41 gives
            // 20 and 21.
            Rectangle right = new Rectangle(this.Width / 2, 0, this.Width - this.Width / 2, band);
            // Both halves stay off unless a case below turns them on. That includes modes and
            // states not listed.
            Color colorLeft = mStateOffColor;
            Color colorRight = mStateOffColor;
            bool on;

            // The band covers only the top, so the rest of the tile must be cleared each paint.
            g.Clear(this.BackColor);

            switch (mModeWork)
            {
                case SectionsModeWork.Calibration:
                    switch (mStateFull)
                    {
                        // A single side lights the whole band in that side's colour. Only Both
                        // splits the band.
                        case SectionState.LeftOn: colorLeft = colorRight = mStateOnLeftColor; break;
                        case SectionState.RightOn: colorLeft = colorRight = mStateOnRightColor; break;
                        case SectionState.Both: colorLeft = mStateOnLeftColor; colorRight = mStateOnRightColor; break;
                    }
                    break;

                case SectionsModeWork.ManualSimple:
                case SectionsModeWork.ManualFull:
                case SectionsModeWork.Test:
                    // When forced, the manual state is ignored and the tile is on only while in
                    // play.
                    on = mForceSectionVirtualSpecial ? (mPlay && mStateSimpleAuto) : mStateSimpleManual;
                    if (on) colorLeft = colorRight = mStateOnLeftColor;
                    break;

                case SectionsModeWork.AutoSimple:
                case SectionsModeWork.AutoFull:
                    if (mPlay && mStateSimpleAuto) colorLeft = colorRight = mStateOnLeftColor;
                    break;
            }

            using (SolidBrush brush = new SolidBrush(colorLeft)) g.FillRectangle(brush, left);
            using (SolidBrush brush = new SolidBrush(colorRight)) g.FillRectangle(brush, right);

            // The number is centred on the whole tile, not the band, so it can overlap the band.
            SizeF size = g.MeasureString(mNumber, mFont);
            using (SolidBrush brush = new SolidBrush(mTextColor))
            {
                g.DrawString(mNumber, mFont, brush, (this.Width - size.Width) / 2, (this.Height - size.Height) / 2);
            }

            // Called last so Paint handlers draw over the tile.
            base.OnPaint(e);
        }
    }
}
