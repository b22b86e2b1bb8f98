/*
 * Draws an interactive, animated month calendar and lets the user pick a day on it. Each paint
 * draws the displayed month in the middle three quarters of the control, with the neighbouring
 * months peeking in at the edges. The centre grid's day cells are kept for mouse hit-testing.
 * Clicking a side panel or an out-of-month day starts a timer that slides the panels sideways and
 * steps the displayed month one at a time until it reaches the target month. Clicking a day stores
 * it as the selection and asks the hosting form to refresh its daily list for that date.
 * int_Month, int_Year, dt_Target, bln_MoveUp and dbl_TransitionPct are the shared state between
 * the click handlers, the timer and the painter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Reflection;
using PropertyManager.Utilities;
using PropertyManager.Objects;
using PropertyManager.Forms;

namespace PropertyManager.CustomControls
{
    public class MonthView : UserControl
    {
        /// <summary>
        /// Drives the slide animation; while it is enabled, hover tracking is suspended and a click
        /// only finishes the animation.
        /// </summary>
        private System.Windows.Forms.Timer tmr_ChangeMonth;

        /// <summary>
        /// int_Month and int_Year together name the month shown in the centre panel; the timer
        /// changes them one month per completed slide.
        /// </summary>
        public int int_Month = System.DateTime.Now.Month;
        public int int_Year = System.DateTime.Now.Year;
        /// <summary>
        /// Day cells of the centre panel only, rebuilt on every paint and used for hover
        /// hit-testing; side panels are painted without being added here.
        /// </summary>
        List<CalendarDay> arr_Dates = new List<CalendarDay>();
        CalendarDay obj_MouseOver = null;
        /// <summary>
        /// Placeholder selection with a 1x1 rectangle at the current moment, so the painter can
        /// always compare against obj_Selected.CalendarDate.
        /// </summary>
        public CalendarDay obj_Selected = new CalendarDay(new Rectangle(0, 0, 1, 1), System.DateTime.Now); //a blank day if one not initally selected.
        /// <summary>
        /// reg_Left and reg_Right are the full rectangles of the left and right neighbour panels,
        /// recreated on each paint and used to pick pan cursors and month changes.
        /// </summary>
        Region reg_Left = new Region();
        Region reg_Right = new Region();
        /// <summary>
        /// Month the animation is heading for; the timer stops once int_Month and int_Year match
        /// its month and year.
        /// </summary>
        DateTime dt_Target = System.DateTime.Now;
        /// <summary>
        /// True slides the panels leftwards towards later months, false rightwards towards earlier
        /// ones.
        /// </summary>
        bool bln_MoveUp = true;
        /// <summary>
        /// Fraction of one panel width already slid, from 0 up to just past 1, when the timer
        /// commits the month change.
        /// </summary>
        double dbl_TransitionPct = 0;
        private System.ComponentModel.IContainer components = null;

        public MonthView()
        {
            InitializeComponent();
            // Double buffering, painting only in WM_PAINT and user painting avoid flicker, because
            // every mouse move and timer tick repaints the whole control.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        private void MonthView_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Jumps straight to NewDate's month: stops any running slide, clears the hover and resets
        /// the selection to a fresh placeholder before repainting.
        /// </summary>
        public void ChangeMonthNoTransition(System.DateTime NewDate)
        {
            try
            {
                tmr_ChangeMonth.Enabled = false;
                dbl_TransitionPct = 0;
                obj_MouseOver = null;
                obj_Selected = new CalendarDay(new Rectangle(0, 0, 1, 1), System.DateTime.Now);
                int_Month = NewDate.Month;
                int_Year = NewDate.Year;
                dt_Target = NewDate;
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
        public void GoToToday()
        {
            ChangeMonthNoTransition(System.DateTime.Now);
        }
        /// <summary>
        /// Starts an animated move; it only sets the target and direction and enables the timer,
        /// and the month itself changes in the Tick handler. Callers pass the first of an adjacent
        /// month, so CompareTo against the first of the current month picks the direction.
        /// </summary>
        private void ChangeMonth(System.DateTime NewDate)
        {
            try
            {
                dt_Target = NewDate;
                DateTime dt_CurrentMonth = new DateTime(int_Year, int_Month, 1);

                if (dt_Target.CompareTo(dt_CurrentMonth) > 0)
                {
                    bln_MoveUp = true;
                }
                else
                {
                    bln_MoveUp = false;
                }

                tmr_ChangeMonth.Enabled = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }

        }
        /// <summary>
        /// Column headers in Monday-first order; any index outside 0 to 6 gives an empty string.
        /// </summary>
        private string GetDayAbbreviation(int CurrentDay)
        {
            if (CurrentDay == 0) return "Mon";
            else if (CurrentDay == 1) return "Tue";
            else if (CurrentDay == 2) return "Wed";
            else if (CurrentDay == 3) return "Thu";
            else if (CurrentDay == 4) return "Fri";
            else if (CurrentDay == 5) return "Sat";
            else if (CurrentDay == 6) return "Sun";
            else return "";
        }
        /// <summary>
        /// Maps a DayOfWeek name to a Monday-first column index, so Monday is 0 and Sunday is 6;
        /// any unrecognised text falls back to 0.
        /// </summary>
        private int GetDayOfWeekNumber(string DayOfWeek)
        {
            if (DayOfWeek == "Monday") return 0;
            else if (DayOfWeek == "Tuesday") return 1;
            else if (DayOfWeek == "Wednesday") return 2;
            else if (DayOfWeek == "Thursday") return 3;
            else if (DayOfWeek == "Friday") return 4;
            else if (DayOfWeek == "Saturday") return 5;
            else if (DayOfWeek == "Sunday") return 6;
            else return 0;
        }
        /// <summary>
        /// Paints one grid cell in layers: hover fill, selection fill, today's highlight, alarm
        /// icons, then either the full glossy style with outline and day number or the faded style.
        /// </summary>
        private void PaintSingleDay(Graphics gfx, Rectangle Bounds, CalendarDay obj_Date)
        {
            try
            {
                StringFormat strForm = new StringFormat();
                strForm.Alignment = StringAlignment.Far;

                Pen pen_Outline = DrawingHelper.GetOutlinePen();
                // The cell is inset by 1/40 of its size on each side, so neighbouring cells leave
                // a gap of about 1/20 of a cell between them.
                Rectangle rect_Drawing = new Rectangle(
                    Bounds.X + Bounds.Width / 40,
                    Bounds.Y + Bounds.Height / 40,
                    Bounds.Width - Bounds.Width / 20,
                    Bounds.Height * 38 / 40);
                GraphicsPath path = DrawingHelper.GetRoundedRectangle(rect_Drawing, rect_Drawing.Height / 3);
                LinearGradientBrush br;

                if (obj_MouseOver != null)
                {
                    // Hover and selection use exact DateTime equality, unlike the IsSameDay checks
                    // used for today and for the alarms.
                    if (obj_MouseOver.CalendarDate == obj_Date.CalendarDate)
                    {
                        br = new LinearGradientBrush(rect_Drawing, Globals.ThemeColor2, Color.Black, 90f);
                        gfx.FillPath(br, path);
                        br.Dispose();
                    }
                }
                if (obj_Selected != null)
                {
                    if (obj_Selected.CalendarDate == obj_Date.CalendarDate)
                    {
                        br = new LinearGradientBrush(rect_Drawing, Globals.ThemeColor3, Color.Black, 90f);
                        gfx.FillPath(br, path);
                        br.Dispose();
                    }
                }

                LinearGradientBrush lgbr;

                if (Globals.IsSameDay(obj_Date.CalendarDate, System.DateTime.Now))
                {
                    lgbr = new LinearGradientBrush(rect_Drawing, Color.FromArgb(150, Color.White), Color.FromArgb(50, Color.White), 90f);
                    gfx.FillPath(lgbr, path);
                    lgbr.Dispose();
                }

                SortableBindingList<Alert> arr_Alerts = new SortableBindingList<Alert>();

                // An alarm clock is drawn for each alert whose deadline falls on this day; every
                // match draws the same icon in the same spot, so several alerts look like one.
                foreach (Alert obj_Alert in Globals.obj_PropertyList.Alerts)
                {
                    if (Globals.IsSameDay(obj_Alert.Deadline, obj_Date.CalendarDate))
                    {
                        var rect_Alarm = new Rectangle(
                            rect_Drawing.Left + rect_Drawing.Width / 4,
                            rect_Drawing.Top + rect_Drawing.Height / 4,
                            rect_Drawing.Width / 4,
                            rect_Drawing.Height / 4);
                        // The using block disposes the bitmap obtained from the resources once it
                        // has been drawn.
                        using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                    }
                }

                foreach (County obj_County in Globals.obj_PropertyList.Counties)
                {
                    // Each dated milestone of a county sale shows the same alarm icon only while
                    // its matching Done flag is false.
                    foreach (SalesDate obj_SalesDate in obj_County.SalesDates)
                    {
                        if (Globals.IsSameDay(obj_SalesDate.CurrentSalesDate, obj_Date.CalendarDate) && !obj_SalesDate.CurrentSalesDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.DeedApplication, obj_Date.CalendarDate) && !obj_SalesDate.DeedApplicationDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.FileDeed, obj_Date.CalendarDate) && !obj_SalesDate.FileDeedDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.ForeclosureDate, obj_Date.CalendarDate) && !obj_SalesDate.ForeclosureDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.NextSalesDate, obj_Date.CalendarDate) && !obj_SalesDate.NextSalesDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.RedemptionDate, obj_Date.CalendarDate) && !obj_SalesDate.RedemptionDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.RegistrationDate, obj_Date.CalendarDate) && !obj_SalesDate.RegistrationDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.PurchaseDate, obj_Date.CalendarDate) && !obj_SalesDate.PurchaseDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                        if (Globals.IsSameDay(obj_SalesDate.TaxDueDate, obj_Date.CalendarDate) && !obj_SalesDate.TaxDueDateDone)
                        {
                            var rect_Alarm = new Rectangle(
                                rect_Drawing.Left + rect_Drawing.Width / 4,
                                rect_Drawing.Top + rect_Drawing.Height / 4,
                                rect_Drawing.Width / 4,
                                rect_Drawing.Height / 4);
                            using (Bitmap bmp_Alarm = Properties.Resources.alarmclock) gfx.DrawImage(bmp_Alarm, rect_Alarm);
                        }
                    }
                }

                // The day number is sized to a quarter of the cell height.
                int int_TextHeight = Bounds.Height / 4;

                // Only the month number is compared with dt_Target, not the year. During a slide,
                // dt_Target is the destination, so the destination month's days are styled in full
                // in whichever panel they appear.
                if (obj_Date.CalendarDate.Month == dt_Target.Month)
                {
                    //Simple Date paint mode. Dates with text are incredibly detailed, so we only go the extra mile
                    //for days in the current month.
                    br = new LinearGradientBrush(rect_Drawing, Color.FromArgb(50, 255, 255, 255), Color.FromArgb(100, 0, 0, 0), 90f);
                    gfx.FillPath(br, path);
                    br.Dispose();
                    // The shine ellipse starts a quarter height above the cell and is clipped to
                    // the rounded cell, so only its lower part shows as a gloss on the top half.
                    Rectangle rect_Shine = new Rectangle(
                        rect_Drawing.X,
                        rect_Drawing.Top - rect_Drawing.Height / 4,
                        rect_Drawing.Width,
                        rect_Drawing.Height * 5 / 8);
                    GraphicsPath path_Shine = new GraphicsPath();
                    path_Shine.AddEllipse(new Rectangle(
                        rect_Shine.X,
                        rect_Shine.Y,
                        rect_Shine.Width,
                        rect_Shine.Height - 1));
                    LinearGradientBrush br_Shine = new LinearGradientBrush(
                        rect_Shine,
                        Color.FromArgb(100, 255, 255, 255),
                        Color.FromArgb(0, 0, 0, 0),
                        90f);
                    gfx.SetClip(path);
                    gfx.FillPath(br_Shine, path_Shine);
                    br_Shine.Dispose();
                    path_Shine.Dispose();
                    gfx.ResetClip();
                    gfx.DrawPath(pen_Outline, path);

                    // Today's number is drawn in semi-transparent black to stand out against the
                    // white today overlay.
                    if (Globals.IsSameDay(obj_Date.CalendarDate, System.DateTime.Now)) gfx.DrawString(obj_Date.CalendarDate.Day.ToString(), DrawingHelper.GetTextFont(int_TextHeight, false), new SolidBrush(Color.FromArgb(150, Color.Black)), rect_Drawing, strForm);
                    else gfx.DrawString(obj_Date.CalendarDate.Day.ToString(), DrawingHelper.GetTextFont(int_TextHeight, false), DrawingHelper.GetTextBrush(), rect_Drawing, strForm);
                }
                else
                {
                    //Faded Date Paint Mode.	
                    SolidBrush br_Faded = new SolidBrush(Color.FromArgb(100, Color.White));
                    // Both gradient ends use the same colour, so the result is a flat, faint white
                    // fill.
                    br = new LinearGradientBrush(rect_Drawing, Color.FromArgb(20, Color.White), Color.FromArgb(20, Color.White), 0f);
                    gfx.FillPath(br, path);
                    br.Dispose();
                    gfx.DrawString(obj_Date.CalendarDate.Day.ToString(), DrawingHelper.GetTextFont(int_TextHeight, false), br_Faded, rect_Drawing, strForm);
                    br_Faded.Dispose();
                }
                strForm.Dispose();
                path.Dispose();
                pen_Outline.Dispose();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Draws one month panel: a rounded header holding the month and year, a body with weekday
        /// headers, and a 6-by-7 grid of days. bln_TrackDates is true only for the centre panel, so
        /// only its cells replace arr_Dates.
        /// </summary>
        private void PaintSingleCalendar(Graphics gfx, Rectangle Bounds, System.DateTime dt_Month, bool bln_TrackDates)
        {
            try
            {
                string str_MonthAndYear = (dt_Month.ToString("MMMM yyyy"));
                gfx.InterpolationMode = InterpolationMode.HighQualityBilinear;
                gfx.SmoothingMode = SmoothingMode.HighQuality;
                gfx.TextRenderingHint = TextRenderingHint.AntiAlias;
                // The rounded header shape spans almost the whole bounds, and rect_Border below it
                // is filled over it to form the body from an eighth of the height down.
                Rectangle rect_Drawing = new Rectangle(
                    Bounds.Left + Bounds.Width / 100,
                    Bounds.Height / 200,
                    Bounds.Width - Bounds.Width / 50,
                    Bounds.Height - Bounds.Height / 100);
                Rectangle rect_Border = new Rectangle(
                    Bounds.Left + Bounds.Width / 40,
                    Bounds.Height / 8,
                    Bounds.Width * 19 / 20,
                    Bounds.Height * 7 / 8 - Bounds.Height / 40);
                GraphicsPath path = DrawingHelper.GetRoundedTopRectangle(rect_Drawing, Bounds.Height / 20);
                LinearGradientBrush br = new LinearGradientBrush(rect_Drawing, Color.FromArgb(50, Color.White), Color.FromArgb(0, 0, 0, 0), 90f);
                Pen pen_Outline = DrawingHelper.GetOutlinePen();
                gfx.FillPath(new SolidBrush(Globals.ThemeColor1), path);
                gfx.FillPath(br, path);
                gfx.DrawPath(pen_Outline, path);

                gfx.FillRectangle(new SolidBrush(Globals.ThemeColor1), rect_Border);
                gfx.DrawString(str_MonthAndYear, DrawingHelper.GetTextFont(Bounds.Height / 20, false), DrawingHelper.GetTextBrush(), new Point(Bounds.Left + Bounds.Width / 25, Bounds.Height / 50));

                // The top twelfth of the body holds weekday names, and the rest is split into the
                // date grid.
                Rectangle rect_DaysOfWeek = new Rectangle(
                    rect_Border.Left,
                    rect_Border.Top,
                    rect_Border.Width,
                    rect_Border.Height / 12);
                Rectangle rect_Dates = new Rectangle(
                    rect_Border.Left,
                    rect_Border.Top + rect_DaysOfWeek.Height,
                    rect_Border.Width,
                    rect_Border.Height - rect_DaysOfWeek.Height);

                gfx.DrawRectangle(pen_Outline, rect_Border);

                for (int i = 0; i < 7; i++)
                {
                    gfx.DrawString(
                        GetDayAbbreviation(i),
                        DrawingHelper.GetTextFont(rect_DaysOfWeek.Height / 2, false),
                        DrawingHelper.GetTextBrush(), new Point(
                        rect_DaysOfWeek.Left + rect_Dates.Width / 70 + rect_Dates.Width / 7 * i,
                        rect_DaysOfWeek.Top + rect_Dates.Width / 70));
                }


                if (bln_TrackDates == true) arr_Dates = new List<CalendarDay>();
                int int_DateCounter = -1;
                // Column of the 1st of the month. A Monday start is moved to 7, so the first row
                // is then a whole week of the previous month and the grid always begins on a
                // Monday. For example, a month starting on Wednesday gives 2, so cell 0 is the 1st
                // minus two days.
                int int_FirstDay = GetDayOfWeekNumber(dt_Month.DayOfWeek.ToString());
                Rectangle rect_Date = new Rectangle(0, 0, 1, 1);

                if (int_FirstDay == 0) int_FirstDay = 7;
                int y = 0;
                // 42 cells always cover the month plus leading and trailing days of the
                // neighbouring months.
                for (int int_Row = 0; int_Row < 6; int_Row++)
                {
                    int int_x = rect_Dates.Width / 280; //THIS MODIFIES THE SPACE HORIZONTALLY


                    for (int i = 0; i < 7; i++)
                    {
                        int_DateCounter++;
                        DateTime dt_FinalDate = dt_Month.AddDays(int_DateCounter - int_FirstDay);
                        // Each width is the remaining width divided by the remaining columns, and
                        // each height the remaining height divided by the remaining rows. This
                        // spreads rounding remainders so the last column and row end on the grid
                        // edge. For example, a 700-wide grid starts at x=2 and gets a first cell
                        // of (700-2)/7=99.
                        rect_Date = new Rectangle(
                            rect_Dates.Left + int_x,
                            rect_Dates.Top + y,
                            (rect_Dates.Width - int_x) / (7 - i),
                            (rect_Dates.Height - y) / (6 - int_Row));
                        int_x = int_x + rect_Date.Width;

                        CalendarDay obj_Date = new CalendarDay(rect_Date, dt_FinalDate);
                        if (bln_TrackDates == true) arr_Dates.Add(obj_Date);

                        PaintSingleDay(gfx, rect_Date, obj_Date);


                    }

                    y = y + rect_Date.Height;
                }


            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }

        }
        /// <summary>
        /// Panels are 3/4 of the width: the centre starts at Width/8, the left neighbour ends at
        /// Width/8 and the right one begins at 7*Width/8. With Width 800, that is 100 to 700, -500
        /// to 100 and 700 to 1300. A single translation by dbl_TransitionPct panel widths moves all
        /// of them, so at 1 the neighbour sits exactly in the centre slot, and the timer can then
        /// swap months and reset to 0 without a visible jump.
        /// </summary>
        private void MonthView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DateTime dt_CurrentMonth = new DateTime(int_Year, int_Month, 1);
                Rectangle rect_Background = new Rectangle(Width / 8, 0, Width * 3 / 4, Height);
                Matrix mat_Transition = new Matrix();

                e.Graphics.SetClip(new Rectangle(1, 1, Width - 2, Height - 2));
                if (bln_MoveUp == true) mat_Transition.Translate((float)(rect_Background.Width * dbl_TransitionPct * -1), 0);
                else mat_Transition.Translate((float)(rect_Background.Width * dbl_TransitionPct), 0);
                e.Graphics.Transform = mat_Transition;
                mat_Transition.Dispose();
                // Painted first with tracking on, so arr_Dates holds this month's cells. The
                // rectangles stored are those given before the translation is applied.
                PaintSingleCalendar(e.Graphics, rect_Background, dt_CurrentMonth, true);

                rect_Background = new Rectangle(Width * -5 / 8, 0, Width * 3 / 4, Height);
                // Regions are built from untranslated rectangles and replace the previous ones,
                // which are disposed first.
                reg_Left.Dispose();
                reg_Left = new Region(rect_Background);
                PaintSingleCalendar(e.Graphics, rect_Background, dt_CurrentMonth.AddMonths(-1), false);

                rect_Background = new Rectangle(Width * 7 / 8, 0, Width * 3 / 4, Height);
                reg_Right.Dispose();
                reg_Right = new Region(rect_Background);
                PaintSingleCalendar(e.Graphics, rect_Background, dt_CurrentMonth.AddMonths(1), false);

                // During a slide, the panels two months away are also drawn, so the panel moving
                // into a neighbour's place is not blank.
                if (tmr_ChangeMonth.Enabled == true)
                {
                    rect_Background = new Rectangle(Width * 13 / 8, 0, Width * 3 / 4, Height);
                    PaintSingleCalendar(e.Graphics, rect_Background, dt_CurrentMonth.AddMonths(2), false);

                    rect_Background = new Rectangle(Width * -11 / 8, 0, Width * 3 / 4, Height);
                    PaintSingleCalendar(e.Graphics, rect_Background, dt_CurrentMonth.AddMonths(-2), false);
                }

                // The edge fades are drawn after the transform is reset, so they stay fixed at the
                // control's edges while the panels slide beneath them.
                e.Graphics.ResetTransform();
                Rectangle rect_Fade = new Rectangle(Width * 7 / 8, 0, Width / 8, Height);
                LinearGradientBrush br_Fade = new LinearGradientBrush(new Rectangle(Width * 7 / 8 + 1, 0, Width / 8 + 2, Height),
                    Color.FromArgb(0, 0, 0, 0), Color.Black, 0f);
                e.Graphics.FillRectangle(br_Fade, new Rectangle(Width * 7 / 8 + 1, 0, Width / 8, Height));
                br_Fade.Dispose();

                rect_Fade = new Rectangle(0, 0, Width / 8, Height);
                br_Fade = new LinearGradientBrush(rect_Fade, Color.Black, Color.FromArgb(0, 0, 0, 0), 0f);
                e.Graphics.FillRectangle(br_Fade, new Rectangle(0, 0, Width / 8 - 1, Height));
                br_Fade.Dispose();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void MonthView_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Hover tracking runs only when no slide is in progress. The first tracked cell containing
        /// the pointer wins, and otherwise the side regions choose a pan cursor. Every move
        /// repaints so the hover fill follows the pointer.
        /// </summary>
        private void MonthView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (tmr_ChangeMonth.Enabled == false)
                {
                    obj_MouseOver = null;
                    Point pt_Mouse = new Point(e.X, e.Y);
                    foreach (CalendarDay obj in arr_Dates)
                    {
                        if (obj.DateRegion.IsVisible(pt_Mouse))
                        {
                            obj_MouseOver = obj;
                            break;
                        }
                    }

                    if (obj_MouseOver != null) this.Cursor = Cursors.Hand;
                    else
                    {
                        if (reg_Left.IsVisible(pt_Mouse)) this.Cursor = Cursors.PanWest;
                        else if (reg_Right.IsVisible(pt_Mouse)) this.Cursor = Cursors.PanEast;
                        else this.Cursor = Cursors.Arrow;
                    }

                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
        private void MonthView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles three cases in priority order: finish a running slide at once, select the
        /// hovered day, or start a slide when a side panel is clicked. A click during a slide does
        /// nothing else, and ChangeMonthNoTransition also resets the selection.
        /// </summary>
        private void MonthView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt_Mouse = new Point(e.X, e.Y);
                DateTime dt_CurrentMonth = new DateTime(int_Year, int_Month, 1);

                if (tmr_ChangeMonth.Enabled == true)
                {
                    //Stop Current State instantly, go to target.
                    tmr_ChangeMonth.Enabled = false;
                    ChangeMonthNoTransition(dt_Target);
                    dbl_TransitionPct = 0;
                    this.Invalidate();
                }
                else if (obj_MouseOver != null)
                {
                    if (dt_CurrentMonth.Month != obj_MouseOver.CalendarDate.Month)
                    {
                        // The hovered day lies outside the displayed month, so CompareTo against
                        // the first of that month decides whether to slide back or forward one
                        // month. The day is still selected at once.
                        if (obj_MouseOver.CalendarDate.CompareTo(dt_CurrentMonth) < 0) ChangeMonth(dt_CurrentMonth.AddMonths(-1));
                        else if (obj_MouseOver.CalendarDate.CompareTo(dt_CurrentMonth) > 0) ChangeMonth(dt_CurrentMonth.AddMonths(1));
                    }
                    obj_Selected = obj_MouseOver;

                    // The control must be hosted on an AlarmForm; any other parent makes this cast
                    // throw, and the catch block below handles it.
                    AlarmForm parentForm = (AlarmForm)this.ParentForm;
                    parentForm.RefreshDailyList(obj_Selected.CalendarDate);
                }
                else
                {
                    if (reg_Left.IsVisible(pt_Mouse))
                    {
                        ChangeMonth(dt_CurrentMonth.AddMonths(-1));
                    }
                    else if (reg_Right.IsVisible(pt_Mouse))
                    {
                        ChangeMonth(dt_CurrentMonth.AddMonths(1));
                    }
                }
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Each tick stops the timer and restarts it only if more work remains, and later ticks run
        /// every 10 ms. The slide eases out: the step is a tenth of the distance left, never below
        /// 0.005. From 0 this gives 0.1, 0.19, 0.271 and so on, with the 0.005 floor taking over
        /// past 0.95.
        /// </summary>
        private void tmr_ChangeMonth_Tick(object sender, EventArgs e)
        {
            try
            {
                DateTime dt_CurrentMonth = new DateTime(int_Year, int_Month, 1);
                tmr_ChangeMonth.Enabled = false;
                tmr_ChangeMonth.Interval = 10;
                // Once dbl_TransitionPct passes 1, the displayed month moves one step in the slide
                // direction and the progress resets. Sliding continues month by month until the
                // target's month and year are reached.
                if (dbl_TransitionPct <= 1)
                {
                    double dbl_TransitionIncrement = Math.Max(0.1 * (1 - (dbl_TransitionPct)), 0.005);
                    dbl_TransitionPct = dbl_TransitionPct + dbl_TransitionIncrement;
                    tmr_ChangeMonth.Enabled = true;
                }
                else
                {

                    if (bln_MoveUp == true)
                    {
                        dt_CurrentMonth = dt_CurrentMonth.AddMonths(1);
                    }
                    else
                    {
                        dt_CurrentMonth = dt_CurrentMonth.AddMonths(-1);
                    }
                    int_Month = dt_CurrentMonth.Month;
                    int_Year = dt_CurrentMonth.Year;

                    dbl_TransitionPct = 0;
                    if (dt_Target.Month == int_Month && dt_Target.Year == int_Year) tmr_ChangeMonth.Enabled = false;
                    else tmr_ChangeMonth.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
            // Runs outside the try block, so the control repaints after every tick, including one
            // that failed.
            this.Invalidate();
        }

        private void MonthView_DoubleClick(object sender, EventArgs e)
        {
            if (obj_MouseOver != null)
            {
            }
        }

        /// <summary>
        /// Clearing the hover keeps a stale highlight from staying on a cell after the pointer
        /// leaves the control.
        /// </summary>
        private void MonthView_MouseLeave(object sender, EventArgs e)
        {
            obj_MouseOver = null;
            this.Invalidate();
        }

        /// <summary>
        /// The timer belongs to components, so disposing components also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created inside the components container, and its Interval is not set here.
        /// The first tick after enabling therefore uses the Timer's default interval, until the
        /// Tick handler sets 10 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmr_ChangeMonth = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmr_ChangeMonth
            // 
            this.tmr_ChangeMonth.Tick += new System.EventHandler(this.tmr_ChangeMonth_Tick);
            // 
            // MonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "MonthView";
            this.Size = new System.Drawing.Size(614, 609);
            this.Load += new System.EventHandler(this.MonthView_Load);
            this.DoubleClick += new System.EventHandler(this.MonthView_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.MonthView_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MonthView_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonthView_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonthView_MouseDown);
            this.SizeChanged += new System.EventHandler(this.MonthView_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
