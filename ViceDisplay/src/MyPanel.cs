/*
 * A Panel that paints itself during WM_PAINT with double buffering, to reduce flicker when
 * redrawn.
 */
using System.Windows.Forms;

namespace ViceDisplay
{
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }
    }
}
