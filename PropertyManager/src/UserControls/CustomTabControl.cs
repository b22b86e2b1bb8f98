using System.Drawing;
using System.Windows.Forms;

namespace PropertyManager.UserControls
{
    /// <summary>
    /// Tab control that renders itself into an off-screen bitmap and copies that to the screen in
    /// one step, so the background does not flicker.
    /// </summary>
    class CustomTabControl : TabControl
    {
        private Bitmap buffer;

        public CustomTabControl()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // We're going to paint the control ourselves, to avoid flicker of the background.
            this.SetStyle(ControlStyles.UserPaint, false);
            // Let the control do what it wants to do first.
            base.OnPaint(pevent);
            // Draw the controls to the buffer.
            Rectangle rm = pevent.ClipRectangle;
            using (Graphics g = Graphics.FromImage(this.buffer))
                g.Clear(SystemColors.Control);
            // A zero-width or zero-height clip area is skipped, so only the cleared buffer is
            // copied.
            if(rm.Width>0&&rm.Height>0)
                this.DrawToBitmap(this.buffer, new Rectangle(0, 0, this.Width, this.Height));
            // Copy the buffer to the control.
            pevent.Graphics.DrawImageUnscaled(buffer, 0, 0);
            // And reenable the control's own paint methods.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnResize(System.EventArgs e)
        {
            // Any exception during resize, including a failed bitmap allocation, is swallowed and
            // the previous buffer is kept.
            try
            {
                base.OnResize(e);
                // The buffer is rebuilt at the control's new size on every resize, so it always
                // matches the client area that OnPaint copies.
                Bitmap oldBuffer = buffer;
                buffer = new Bitmap(this.Width, this.Height);
                if (oldBuffer != null)
                    oldBuffer.Dispose();
            }
            catch { }
        }
    }
}
