/*
 * A tab page that paints through an off-screen buffer and redraws fully on resize, to reduce
 * flicker.
 */
using System.Windows.Forms;

namespace PropertyManager.UserControls
{
    class CustomTabPage: TabPage
    {
        public CustomTabPage()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }
    }
}
