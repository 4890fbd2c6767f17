using System;
using System.Windows.Forms;

using _TeclaFPSimple;

namespace _Tecla3Seg
{
    /// <summary>
    /// Image key with a long press. Holding it for TimerSetMs raises Event3Sec once; a release
    /// before that raises Event1Sec. The time is Environment.TickCount, which the owner's timer
    /// writes into TimerCurrent, so the long press is seen on the first tick after TimerSetMs.
    /// </summary>
    public class Tecla3Seg : TeclaFPSimple
    {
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

                if (mPressed && !mLongPress && unchecked(mTimerCurrent - mPressTick) >= TimerSetMs)
                {
                    mLongPress = true;
                    OnEvent3Sec(EventArgs.Empty);
                }
            }
        }

        public event EventHandler Event1Sec;
        protected virtual void OnEvent1Sec(EventArgs e)
        {
            if (Event1Sec != null)
                Event1Sec(this, e);
        }

        public event EventHandler Event3Sec;
        protected virtual void OnEvent3Sec(EventArgs e)
        {
            if (Event3Sec != null)
                Event3Sec(this, e);
        }

        public Tecla3Seg()
        {
            TimerSetMs = 3000;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mPressed = true;
            mLongPress = false;
            mPressTick = Environment.TickCount;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mPressed = false;
            base.OnMouseUp(e);

            if (!mLongPress)
                OnEvent1Sec(EventArgs.Empty);
        }
    }
}
