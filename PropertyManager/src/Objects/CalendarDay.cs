/*
 * Holds one calendar cell: the date it shows, the rectangle it occupies, and selected and
 * mouse-over flags, and it is marked serializable.
 */
using System;
using System.Drawing;

namespace PropertyManager.Objects
{
    [Serializable()]
    public class CalendarDay
    {
        /// <summary>
        /// Starts as a 1×1 rectangle until the constructor or the Bounds setter replaces it.
        /// </summary>
        private Rectangle rect_Bounds = new Rectangle( 0, 0, 1, 1 );
        public Rectangle Bounds
        {
            get { return rect_Bounds; }
            set { rect_Bounds = value; }
        }

        /// <summary>
        /// Each read builds a new Region from the current bounds, so the caller owns it and must
        /// dispose it.
        /// </summary>
        public Region DateRegion
        {
            get
            { return new Region( rect_Bounds );  }
        }

        private DateTime dt_CalendarDate = System.DateTime.Now;
        public DateTime CalendarDate
        {
            get { return dt_CalendarDate; }
            set { dt_CalendarDate = value; }
        }

        private bool bln_Selected = false;
        public bool Selected
        {
            get { return bln_Selected; }
            set { bln_Selected = value; }
        }

        private bool bln_MouseOver = false;
        public bool MouseOver
        {
            get { return bln_MouseOver; }
            set { bln_MouseOver = value; }
        }

        public CalendarDay( Rectangle CurrentBounds, DateTime CalendarDate )
        {
            rect_Bounds = CurrentBounds;
            dt_CalendarDate = CalendarDate;
        }

    }
}
