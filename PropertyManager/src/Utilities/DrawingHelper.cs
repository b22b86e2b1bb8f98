/*
 * Collects static GDI+ helpers used for custom painting: fonts, brushes and pens with fixed
 * translucent white, rounded-rectangle paths, splitter and outline drawing, a blank-image test, a
 * property status color, and image copy and washout routines. Every Font, Pen, Brush, GraphicsPath
 * and Image it returns is new, so the caller owns it and must dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PropertyManager.Utilities
{
    public static class DrawingHelper
    {
        /// <summary>
        /// Sizes are in pixels; when the current font is Monotype Corsiva it is always italic and
        /// Bold is ignored, otherwise Bold picks bold or regular.
        /// </summary>
        public static Font GetTextFont( int Size, bool Bold )
        {
            if (Globals.CurrentFont == "Monotype Corsiva")
                return new Font(Globals.CurrentFont, Size, FontStyle.Italic, GraphicsUnit.Pixel);
            else
                if ( Bold )
                    return new Font( Globals.CurrentFont, Size, FontStyle.Bold, GraphicsUnit.Pixel );
                else
                    return new Font( Globals.CurrentFont, Size, FontStyle.Regular, GraphicsUnit.Pixel );
        }

        /// <summary>
        /// A one-pixel pen built from a white brush at alpha 50, giving a faint outline.
        /// </summary>
        public static Pen GetOutlinePen()
        {
            return new Pen( new SolidBrush( Color.FromArgb( 50, 255, 255, 255 ) ), 1 );
        }

        /// <summary>
        /// A white brush at alpha 150, so text is drawn partly transparent.
        /// </summary>
        public static SolidBrush GetTextBrush()
        {
            return new SolidBrush( Color.FromArgb( 150, 255, 255, 255 ) );
        }

        /// <summary>
        /// Treats the top-left pixel as the background and counts matching pixels; the image counts
        /// as blank only when more than 99% match. For a 100×100 image, at least 9,901 of the
        /// 10,000 pixels must equal that color. The cast requires the image to be a Bitmap.
        /// </summary>
        public static bool BlankGoogleImage( Image img_Google )
        {
            Bitmap bmp_Google = (Bitmap)img_Google;
            int intBackgroundPixels = 0;
            int intTotalPixels = bmp_Google.Width * bmp_Google.Height;

            Color colBackground = bmp_Google.GetPixel( 0, 0 );
            
            for ( int i = 0; i < bmp_Google.Width; i ++ )
                for ( int j = 0; j < bmp_Google.Height; j ++ )
                {
                    if ( bmp_Google.GetPixel( i, j ) == colBackground )
                        intBackgroundPixels++;
                }

            double dblBackgroundRatio = Convert.ToDouble( intBackgroundPixels ) / intTotalPixels;
            
            if ( dblBackgroundRatio > 0.99f )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks run in a fixed order: Redeemed wins with light blue, then Struck gives red, then
        /// the Interested text must match one of three exact phrases to get a green shade, and
        /// anything else is white.
        /// </summary>
        public static Color GetPropertyColor(bool Struck, string Interested, string Priority, bool Redeemed)
        {
            if (Redeemed)
            {
                return Color.LightBlue;
            }
            else if (Struck)
            {
                return Color.Red;
            }
            else
            {
                if (Interested == "Yes, very interested")
                    return Color.ForestGreen;
                else if (Interested == "Yes, some interest")
                    return Color.LimeGreen;
                else if (Interested == "Yes, limited interest")
                    return Color.LightGreen;
                else
                {
                    return Color.White;
                }
            }
        }

        /// <summary>
        /// The corner diameter is a quarter of the height, so bounds 40 pixels high get 10-pixel
        /// corners, drawn with a 4-pixel white pen at alpha 100.
        /// </summary>
        public static void DrawOutline( Graphics gfx, Rectangle bounds )
        {
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            using (GraphicsPath gpath = GetRoundedRectangle( bounds, bounds.Height / 4 ))
            using (Pen pen = new Pen( Color.FromArgb( 100, 255, 255, 255 ), 4 ))
                gfx.DrawPath( pen, gpath );
        }

        /// <summary>
        /// Fills a small ellipse with a white-to-black gradient at 45 degrees and disposes the
        /// brush.
        /// </summary>
        private static void DrawGrip(Graphics gfx, Rectangle bounds)
        {
            Color colFrom = Color.White;
            Color colTo = Color.Black;

            LinearGradientBrush br = new LinearGradientBrush(bounds, colFrom, colTo, 45);
            gfx.FillEllipse(br, bounds);
            br.Dispose();
        }

        /// <summary>
        /// Loads the file, draws it into a new bitmap and returns a clone, so the returned image is
        /// not tied to the loaded file once the original is disposed. Any error yields null, so
        /// callers must check for it.
        /// </summary>
        public static Image GetImageCopy(string FileName)
        {
            Image imgBackup = null;
            try
            {
                Image imgOrig = Image.FromFile(FileName);

                Bitmap bmp = new Bitmap(imgOrig.Width, imgOrig.Height);
                Graphics gfx = Graphics.FromImage(bmp);

                Rectangle bounds = new Rectangle(0, 0, imgOrig.Width, imgOrig.Height);

                gfx.DrawImage(imgOrig, new Rectangle(0, 0, bounds.Width, bounds.Height));

                imgBackup = (Image)bmp.Clone();

                gfx.Dispose();
                imgOrig.Dispose();
                bmp.Dispose();

            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                imgBackup = null;
            }
            return imgBackup;
        }


        /// <summary>
        /// Fills a white rounded rectangle with 10-pixel corners, inset from the control's own
        /// origin; bounds of 200×30 give the rectangle (0, 4, 199, 21).
        /// </summary>
        public static void DrawTextBoxOutline(Graphics gfx, Rectangle bounds)
        {
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle rectLabelPage = new Rectangle(0, 4, bounds.Width - 1, bounds.Height - 9);
            GraphicsPath bgPathLabelPage = DrawingHelper.GetRoundedRectangle(rectLabelPage, 10);
            SolidBrush bgBrushLabelPage = new SolidBrush(Color.White);
            gfx.FillPath(bgBrushLabelPage, bgPathLabelPage);
            bgBrushLabelPage.Dispose();
            bgPathLabelPage.Dispose();
        }
        /// <summary>
        /// Paints three stacked bands from the origin: the top quarter fades from transparent to
        /// white, the middle half is solid white, and the bottom quarter fades back to transparent.
        /// For a height of 40 the bands start at 0, 10 and 30. The last brush is one pixel taller
        /// than its band.
        /// </summary>
        public static void DrawSplitter(Graphics gfx, Rectangle bounds, bool VerticalSplitter)
        {
            gfx.SmoothingMode = SmoothingMode.HighQuality;

            LinearGradientBrush br;
            Rectangle rectTop = new Rectangle(0, 0, bounds.Width, (bounds.Height / 2) + 2);
            rectTop = new Rectangle(0, 0, bounds.Width, (bounds.Height / 4) + 1);
            br = new LinearGradientBrush(rectTop, Color.Transparent, Color.White, 90);
            gfx.FillRectangle(br, rectTop);
            br.Dispose();

            rectTop = new Rectangle(0, bounds.Height / 4, bounds.Width, (bounds.Height / 2) + 1);
            br = new LinearGradientBrush(rectTop, Color.White, Color.White, 90);
            gfx.FillRectangle(br, rectTop);
            br.Dispose();


            Rectangle rectBottom = new Rectangle(0, (bounds.Height * 3) / 4, bounds.Width, bounds.Height / 4);
            br = new LinearGradientBrush(new Rectangle(rectBottom.X, rectBottom.Y, rectBottom.Width, rectBottom.Height + 1), Color.White, Color.Transparent, 90);
            gfx.FillRectangle(br, rectBottom);
            br.Dispose();
        }
        
        /// <summary>
        /// Draws a 30-pixel rounded white bar with three 4×4 grips. With VerticalSplitter true the
        /// bar spans the full width, centered vertically, and the grips stack at its left edge.
        /// Otherwise it spans the full height, centered horizontally, and the grips sit in a row
        /// along the top edge. The grips sit 8 and 2 pixels before the middle and 4 after it.
        /// </summary>
        public static void DrawSplitter_Old(Graphics gfx, Rectangle bounds, bool VerticalSplitter)
        {
            Rectangle rectFrame = new Rectangle(bounds.X, bounds.Y, bounds.Width - 2, bounds.Height - 2);
            Rectangle rectSplitter = new Rectangle(rectFrame.X, (rectFrame.Height / 2) - 15, rectFrame.Width, 30);
            if (VerticalSplitter)
                rectSplitter = new Rectangle(rectFrame.X, (rectFrame.Height / 2) - 15, rectFrame.Width, 30);
            else
                rectSplitter = new Rectangle((rectFrame.Width / 2) - 15, rectFrame.Y, 30, rectFrame.Height);
            gfx.SmoothingMode = SmoothingMode.HighQuality;

            GraphicsPath bggpath = GetRoundedRectangle(rectSplitter, 5);
            SolidBrush bgbrush = new SolidBrush(Color.White);
            gfx.FillPath(bgbrush, bggpath);

            if (VerticalSplitter)
            {
                DrawGrip(gfx, new Rectangle(rectSplitter.X, rectSplitter.Y + (rectSplitter.Height / 2) - 2, 4, 4));
                DrawGrip(gfx, new Rectangle(rectSplitter.X, rectSplitter.Y + (rectSplitter.Height / 2) - 8, 4, 4));
                DrawGrip(gfx, new Rectangle(rectSplitter.X, rectSplitter.Y + (rectSplitter.Height / 2) + 4, 4, 4));
            }
            else
            {
                DrawGrip(gfx, new Rectangle(rectSplitter.X + (rectSplitter.Width / 2) - 2, rectSplitter.Y, 4, 4));
                DrawGrip(gfx, new Rectangle(rectSplitter.X + (rectSplitter.Width / 2) - 8, rectSplitter.Y, 4, 4));
                DrawGrip(gfx, new Rectangle(rectSplitter.X + (rectSplitter.Width / 2) + 4, rectSplitter.Y, 4, 4));
            }

        }

        /// <summary>
        /// Builds a closed path clockwise from the top-left arc, joining four corner arcs of the
        /// given diameter with straight edges offset by half the diameter. For a rectangle (0, 0,
        /// 100, 40) with diameter 10, the arc boxes sit at (0,0), (90,0), (90,30) and (0,30).
        /// </summary>
        public static GraphicsPath GetRoundedRectangle(Rectangle rect_Border, int int_CornerDiameter)
        {
            int x = rect_Border.X;
            int y = rect_Border.Y;
            int width = rect_Border.Width;
            int height = rect_Border.Height;
            int diam = int_CornerDiameter;

            GraphicsPath gpath = new GraphicsPath();

            RectangleF artMainRect = new RectangleF(x, y, width, height);
            RectangleF artRect = new RectangleF(artMainRect.Location, new SizeF(diam, diam));

            gpath.AddArc(artRect, 180, 90);

            gpath.AddLine(x + Convert.ToInt16(diam / 2), y, x + width - Convert.ToInt16(diam / 2), y);

            artRect.X = artMainRect.Right - diam;
            gpath.AddArc(artRect, 270, 90);

            gpath.AddLine(x + width, y + Convert.ToInt16(diam / 2), x + width, y + height - Convert.ToInt16(diam / 2));

            artRect.Y = artMainRect.Bottom - diam;
            gpath.AddArc(artRect, 0, 90);

            gpath.AddLine(x + Convert.ToInt16(diam / 2), y + height, x + width - Convert.ToInt16(diam / 2), y + height);

            artRect.X = artMainRect.Left;
            gpath.AddArc(artRect, 90, 90);

            gpath.AddLine(x, y + Convert.ToInt16(diam / 2), x, y + height - Convert.ToInt16(diam / 2));

            gpath.CloseFigure();

            return gpath;
        }

        /// <summary>
        /// Same as the full rounded rectangle for the top edge and the two top corners, but the
        /// bottom corners are square and the left edge is closed by CloseFigure.
        /// </summary>
        public static GraphicsPath GetRoundedTopRectangle(Rectangle rect_Border, int int_CornerDiameter)
        {
            int x = rect_Border.X;
            int y = rect_Border.Y;
            int width = rect_Border.Width;
            int height = rect_Border.Height;
            int diam = int_CornerDiameter;

            GraphicsPath gpath = new GraphicsPath();

            RectangleF artMainRect = new RectangleF(x, y, width, height);
            RectangleF artRect = new RectangleF(artMainRect.Location, new SizeF(diam, diam));

            gpath.AddArc(artRect, 180, 90);

            gpath.AddLine(x + Convert.ToInt16(diam / 2), y, x + width - Convert.ToInt16(diam / 2), y);

            artRect.X = artMainRect.Right - diam;
            gpath.AddArc(artRect, 270, 90);

            gpath.AddLine(x + width, y + Convert.ToInt16(diam / 2), x + width, y + height - Convert.ToInt16(diam / 2));
            gpath.AddLine(x + width, y + height, x, y + height);


            gpath.CloseFigure();

            return gpath;
        }

        /// <summary>
        /// Draws the image into a new bitmap and lays a white fill at alpha 50 over it to lighten
        /// it; the source image is left untouched.
        /// </summary>
        public static Image GetWashoutImage(Image CurrentImage)
        {
            Rectangle imgRect = new Rectangle(0, 0, CurrentImage.Width, CurrentImage.Height);
            Bitmap bmp = new Bitmap(CurrentImage.Width, CurrentImage.Height);
            Graphics gfx = Graphics.FromImage(bmp);

            SolidBrush br = new SolidBrush(Color.FromArgb(50, 255, 255, 255));

            gfx.DrawImage(CurrentImage, imgRect);
            gfx.FillRectangle(br, imgRect);

            gfx.Dispose();
            br.Dispose();

            return bmp;
        }
    }
}
