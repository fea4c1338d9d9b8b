using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldenexMain
{
    public enum OnOffState { On, Off, Indeterminate }

    /// <summary>
    /// Round lamp: green for On, red for Off, grey for Indeterminate. Setting State repaints it.
    /// </summary>
    public class OnOffIndicator : Control
    {
        private OnOffState mState = OnOffState.Indeterminate;

        public OnOffIndicator(int size, int x, int y)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Bounds = new Rectangle(x, y, size, size);
        }

        public OnOffState State
        {
            get { return mState; }
            set
            {
                mState = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color lamp = Color.Gray;
            if (mState == OnOffState.On) lamp = Color.LimeGreen;
            else if (mState == OnOffState.Off) lamp = Color.Red;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(lamp))
            {
                e.Graphics.FillEllipse(brush, 1, 1, Width - 3, Height - 3);
            }
            e.Graphics.DrawEllipse(Pens.Black, 1, 1, Width - 3, Height - 3);
        }
    }
}
