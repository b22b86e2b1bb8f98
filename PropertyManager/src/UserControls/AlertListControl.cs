/*
 * Shows a grid of deadlines gathered from two sources: dates on each county's sales-date records
 * not yet marked done, turned into Alert objects by CheckAlertTime, and the stored alerts in
 * Globals.obj_PropertyList.Alerts. RefreshList rebuilds the whole list on load and after a stored
 * alert is confirmed with OK, binds it to dg_Alerts and sorts it by days left. Rows with an empty
 * CountyID are stored alerts and any other row came from a county, and that test plus the exact
 * Description labels decide what double-clicking and the Remove button do. The labels written in
 * RefreshList must therefore match the ones compared in dg_Alerts_CellClick.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;
using PropertyManager.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace PropertyManager.UserControls
{
    public partial class AlertListControl : UserControl
    {
        public AlertListControl()
        {
            InitializeComponent();
            // Double buffering with ResizeRedraw makes the rounded border from
            // AlertListControl_Paint redraw in full on every resize instead of leaving stale
            // edges.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// Adds an alert to arr_Alerts and returns that same list when the deadline is due within
        /// AlarmTime days, however long ago it passed, down to 40000 days back. Convert.ToInt32
        /// rounds TotalDays to the nearest whole day, so with an AlarmTime of 7 a deadline 7.4 days
        /// away (rounds to 7) is listed while 7.6 days (rounds to 8) is not. A deadline such as
        /// DateTime.MinValue lies far beyond the -40000 bound and is skipped.
        /// </summary>
        private SortableBindingList<Alert> CheckAlertTime(SortableBindingList<Alert> arr_Alerts, County obj_County, DateTime Deadline, string Description, DateTime SalesDate)
        {
            try
            {
                TimeSpan span = (Deadline - DateTime.Now);
                if ((System.Convert.ToInt32(span.TotalDays) <= Properties.Settings.Default.AlarmTime && span.TotalDays >= -40000))
                {
                    Alert obj_Alert = new Alert();
                    obj_Alert.CountyID = obj_County.GUID;
                    obj_Alert.Title = obj_County.CountyName + " County";
                    obj_Alert.Deadline = Deadline;
                    obj_Alert.Description = Description;
                    obj_Alert.SalesDate = SalesDate;
                    arr_Alerts.Add(obj_Alert);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
            return arr_Alerts;
        }
        /// <summary>
        /// Builds a fresh list on every call, so alerts removed with the Remove button come back
        /// here unless their source data has changed.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                SortableBindingList<Alert> arr_Alerts = new SortableBindingList<Alert>();
                foreach (County obj_County in Globals.obj_PropertyList.Counties)
                {
                    foreach (SalesDate obj_SalesDate in obj_County.SalesDates)
                    {
                        // Each of the eight dates is checked only while its matching Done flag is
                        // false, and every alert records the record's CurrentSalesDate as its
                        // SalesDate whatever date it is about.
                        if (!obj_SalesDate.CurrentSalesDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.CurrentSalesDate, "Sales Date", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.DeedApplicationDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.DeedApplication, "Deed Application", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.FileDeedDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.FileDeed, "File Deed", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.ForeclosureDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.ForeclosureDate, "Foreclosure Date", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.NextSalesDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.NextSalesDate, "Next Sales Date", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.RedemptionDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.RedemptionDate, "Redemption Date", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.RegistrationDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.RegistrationDate, "Registration Date", obj_SalesDate.CurrentSalesDate);
                        if (!obj_SalesDate.TaxDueDateDone)
                            arr_Alerts = CheckAlertTime(arr_Alerts, obj_County, obj_SalesDate.TaxDueDate, "Tax Due Date", obj_SalesDate.CurrentSalesDate);
                    }
                }
                // Stored alerts follow a stricter rule than county dates: a deadline that has
                // passed is dropped unless Globals.IsSameDay reports it as the same day as now.
                foreach (Alert obj_Alert in Globals.obj_PropertyList.Alerts)
                {
                    TimeSpan span = (obj_Alert.Deadline - DateTime.Now);
                    if ((System.Convert.ToInt32(span.TotalDays) <= Properties.Settings.Default.AlarmTime && span.TotalDays >= 0) || Globals.IsSameDay(obj_Alert.Deadline, DateTime.Now))
                    {
                        arr_Alerts.Add(obj_Alert);
                    }
                }
                // With automatic columns off, only the designer columns appear, each bound to an
                // Alert property through its DataPropertyName.
                dg_Alerts.AutoGenerateColumns = false;
                dg_Alerts.DataSource = arr_Alerts;
                // Ascending order puts the fewest days left, and so the most overdue county dates,
                // at the top.
                dg_Alerts.Sort(col_DaysLeft, ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
        private void AlertListControl_Load(object sender, EventArgs e)
        {
            RefreshList();
        }
        private void AlertListControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Shrinking by one pixel keeps the right and bottom edges of the border inside the
            // control so they are not clipped.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            GraphicsPath rounded = DrawingHelper.GetRoundedRectangle(rect, 10);
            // Both gradient colours are white, so the brush fills the rounded shape with plain
            // white.
            LinearGradientBrush fill = new LinearGradientBrush(rect, Color.White, Color.White, 90f);
            e.Graphics.FillPath(fill, rounded);

            e.Graphics.DrawPath(Pens.SteelBlue, rounded);
            fill.Dispose();
            rounded.Dispose();
        }
        private void dg_Alerts_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dg_Alerts.SelectedRows.Count > 0)
                {
                    // The bound Alert is read from the first selected row; full-row selection in
                    // the grid means this is the row that was double-clicked.
                    Alert obj_Alert = (Alert)dg_Alerts.Rows[dg_Alerts.SelectedRows[0].Index].DataBoundItem;
                    // County-derived rows open the county's details without blocking and without
                    // refreshing the list afterwards.
                    if (obj_Alert.CountyID != "")
                    {
                        CountyDetailsForm frm = new CountyDetailsForm();
                        frm.CountyID = obj_Alert.CountyID;
                        frm.Show();
                    }
                    else
                    {
                        AlarmDetailsForm frm = new AlarmDetailsForm();
                        frm.AlertID = obj_Alert.ID;
                        // Stored alerts are edited in a modal dialog, and the list is rebuilt only
                        // when it returns OK, so that a changed deadline moves the row or drops
                        // it.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            RefreshList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
        private void dg_Alerts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks on the Remove column are
            // ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == col_Remove.Index)
            {
                Alert obj_Alert = (Alert)dg_Alerts.Rows[e.RowIndex].DataBoundItem;
                if (obj_Alert.CountyID == "")
                {
                    // Stored alerts are deleted by ID, so they also stay out of later refreshes.
                    DatabaseHelper.DeleteAlertByID(obj_Alert.ID);
                }
                else
                {
                    // The county is loaded again through DatabaseHelper, and the Done flag is set
                    // on that loaded object.
                    County obj_County = DatabaseHelper.GetCountyByID(obj_Alert.CountyID);
                    foreach (SalesDate obj_Date in obj_County.SalesDates)
                    {
                        // Dates are compared as short date strings, so the time of day is ignored;
                        // the loop stops at the first sales-date record whose label and date both
                        // match, so only one record is marked even if several share that date.
                        if (obj_Alert.Description == "Sales Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.CurrentSalesDate.ToShortDateString())
                        {
                            obj_Date.CurrentSalesDateDone = true;
                            break;
                        }
                        else
                        if (obj_Alert.Description == "Deed Application" && obj_Alert.Deadline.ToShortDateString() == obj_Date.DeedApplication.ToShortDateString())
                        {
                            obj_Date.DeedApplicationDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "File Deed" && obj_Alert.Deadline.ToShortDateString() == obj_Date.FileDeed.ToShortDateString())
                        {
                            obj_Date.FileDeedDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "Foreclosure Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.ForeclosureDate.ToShortDateString())
                        {
                            obj_Date.ForeclosureDateDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "Next Sales Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.NextSalesDate.ToShortDateString())
                        {
                            obj_Date.NextSalesDateDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "Redemption Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.RedemptionDate.ToShortDateString())
                        {
                            obj_Date.RedemptionDateDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "Registration Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.RegistrationDate.ToShortDateString())
                        {
                            obj_Date.RegistrationDateDone = true;
                            break;
                        }
                        else if (obj_Alert.Description == "Tax Due Date" && obj_Alert.Deadline.ToShortDateString() == obj_Date.TaxDueDate.ToShortDateString())
                        {
                            obj_Date.TaxDueDateDone = true;
                            break;
                        }
                    }
                }
                // Only this alert is removed from the bound list, which also removes its row from
                // the grid. The rest of the list is not rebuilt.
                ((SortableBindingList<Alert>)dg_Alerts.DataSource).Remove(obj_Alert);
            }
        }
        private void dg_Alerts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
