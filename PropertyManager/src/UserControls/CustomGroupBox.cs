/*
 * Provides a GroupBox whose constructor turns on double-buffered, fully user-drawn painting that
 * redraws on every resize and allows a transparent back color.
 */
using System.Windows.Forms;

namespace PropertyManager.UserControls
{
    /// <summary>
    /// Provides a double-buffered GroupBox control
    /// </summary>
    internal class CustomGroupBox : GroupBox
    {
        public CustomGroupBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
