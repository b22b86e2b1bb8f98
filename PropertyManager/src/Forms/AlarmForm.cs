/*
 * Alert window that combines a month calendar, the full alert list control and a list of
 * everything due on one chosen day. RefreshDailyList fills the day list from the user alerts and
 * from every county sales-date deadline not marked done. It remembers the chosen day in
 * dt_DailyList so later refreshes reuse it. Creating an alert through AlarmDetailsForm, or rows
 * leaving the alert grid, redraw the calendar and rebuild the day list. Closing sets NowClosing
 * and, when this is the main form's alarm window, tells the main form to toggle it off.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class AlarmForm : Form
    {
        /// <summary>
        /// Set by the opener before Load. When true, the window closes itself if the alert grid has
        /// no rows.
        /// </summary>
        public bool FirstTime = false;
        /// <summary>
        /// Set at the start of FormClosing, before the main form is told about the close.
        /// </summary>
        public bool NowClosing = false;
        /// <summary>
        /// The day currently shown. AddDeadline compares against it, so RefreshDailyList stores the
        /// new day before adding any deadlines.
        /// </summary>
        DateTime dt_DailyList = DateTime.Now;
        public PropertyManager.CustomControls.MonthView obj_MonthView;
        public PropertyManager.UserControls.AlertListControl obj_AlertList;
        private Label lbl_Day;
        public ListBox lst_DailyAlerts;
        public Button btn_NewAlert;

        public AlarmForm()
        {
            InitializeComponent();
        }

        private void AlarmForm_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshDailyList(DateTime.Now);
                //At start the window only stays when something is due
                if (FirstTime)
                {
                    // The grid is reloaded first so that the row count reflects current data
                    // before deciding to close.
                    obj_AlertList.RefreshList();
                    if (obj_AlertList.dg_Alerts.Rows.Count == 0)
                        Close();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Lists the user alerts and the open county deadlines due on the given day
        /// </summary>
        public void RefreshDailyList(DateTime dt_Date)
        {
            try
            {
                dt_DailyList = dt_Date;
                lbl_Day.Text = "Alerts for " + dt_Date.ToLongDateString();
                lst_DailyAlerts.Items.Clear();
                // An alert shows its title alone when its description is empty, otherwise "Title:
                // Description". For example, title "Pay" with description "Taxes" gives "Pay:
                // Taxes".
                foreach (Alert obj_Alert in Globals.obj_PropertyList.Alerts)
                {
                    if (Globals.IsSameDay(obj_Alert.Deadline, dt_Date))
                        lst_DailyAlerts.Items.Add(obj_Alert.Description == "" ? obj_Alert.Title : obj_Alert.Title + ": " + obj_Alert.Description);
                }
                // Each sales date can add up to nine entries, one per date field below. Each entry
                // is skipped if its Done flag is set or its date is a different day.
                foreach (County obj_County in Globals.obj_PropertyList.Counties)
                {
                    foreach (SalesDate obj_SalesDate in obj_County.SalesDates)
                    {
                        AddDeadline(obj_County, obj_SalesDate.CurrentSalesDate, obj_SalesDate.CurrentSalesDateDone, "Sales Date");
                        AddDeadline(obj_County, obj_SalesDate.DeedApplication, obj_SalesDate.DeedApplicationDone, "Deed Application");
                        AddDeadline(obj_County, obj_SalesDate.FileDeed, obj_SalesDate.FileDeedDone, "File Deed");
                        AddDeadline(obj_County, obj_SalesDate.ForeclosureDate, obj_SalesDate.ForeclosureDateDone, "Foreclosure Date");
                        AddDeadline(obj_County, obj_SalesDate.NextSalesDate, obj_SalesDate.NextSalesDateDone, "Next Sales Date");
                        AddDeadline(obj_County, obj_SalesDate.RedemptionDate, obj_SalesDate.RedemptionDateDone, "Redemption Date");
                        AddDeadline(obj_County, obj_SalesDate.RegistrationDate, obj_SalesDate.RegistrationDateDone, "Registration Date");
                        AddDeadline(obj_County, obj_SalesDate.PurchaseDate, obj_SalesDate.PurchaseDateDone, "Purchase Date");
                        AddDeadline(obj_County, obj_SalesDate.TaxDueDate, obj_SalesDate.TaxDueDateDone, "Tax Due Date");
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void AddDeadline(County obj_County, DateTime dt_Deadline, bool bln_Done, string str_Description)
        {
            // A deadline is listed only when it is not done and falls on the shown day; it appears
            // as "<CountyName> County: <description>".
            if (!bln_Done && Globals.IsSameDay(dt_Deadline, dt_DailyList))
                lst_DailyAlerts.Items.Add(obj_County.CountyName + " County: " + str_Description);
        }

        /// <summary>
        /// Reloads the grid, repaints the calendar and rebuilds the day list for the day already
        /// shown.
        /// </summary>
        private void RefreshAll()
        {
            obj_AlertList.RefreshList();
            obj_MonthView.Invalidate();
            RefreshDailyList(dt_DailyList);
        }

        private void btn_NewAlert_Click(object sender, EventArgs e)
        {
            try
            {
                AlarmDetailsForm frm_Details = new AlarmDetailsForm();
                frm_Details.AlertID = "";
                frm_Details.StartPosition = FormStartPosition.CenterScreen;
                // Only an OK result means an alert was saved, so Cancel leaves all three views
                // unchanged.
                if (frm_Details.ShowDialog() == DialogResult.OK)
                    RefreshAll();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //The alert list rebuilds or drops rows after an edit or a Remove
        private void dg_Alerts_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Only the calendar and the day list are redrawn here; the grid is the control
                // raising this event.
                obj_MonthView.Invalidate();
                RefreshDailyList(dt_DailyList);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void AlarmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is set before the main form is notified, so it is already true while
                // ToggleAlarmList runs.
                NowClosing = true;
                // Only the window the main form tracks as its alarm list triggers the toggle. Any
                // other AlarmForm instance closes without telling the main form.
                if (Globals.frm_Main.frm_AlarmList == this)
                    Globals.frm_Main.ToggleAlarmList(false, false);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.obj_MonthView = new PropertyManager.CustomControls.MonthView();
            this.obj_AlertList = new PropertyManager.UserControls.AlertListControl();
            this.lbl_Day = new System.Windows.Forms.Label();
            this.lst_DailyAlerts = new System.Windows.Forms.ListBox();
            this.btn_NewAlert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // obj_MonthView
            // 
            this.obj_MonthView.Location = new System.Drawing.Point(12, 12);
            this.obj_MonthView.Name = "obj_MonthView";
            this.obj_MonthView.Size = new System.Drawing.Size(460, 400);
            this.obj_MonthView.TabIndex = 0;
            // 
            // obj_AlertList
            // 
            this.obj_AlertList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obj_AlertList.Location = new System.Drawing.Point(484, 12);
            this.obj_AlertList.Name = "obj_AlertList";
            this.obj_AlertList.Size = new System.Drawing.Size(504, 576);
            this.obj_AlertList.TabIndex = 3;
            this.obj_AlertList.dg_Alerts.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dg_Alerts_RowsRemoved);
            // 
            // lbl_Day
            // 
            this.lbl_Day.AutoSize = true;
            this.lbl_Day.Location = new System.Drawing.Point(12, 420);
            this.lbl_Day.Name = "lbl_Day";
            // 
            // lst_DailyAlerts
            // 
            this.lst_DailyAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lst_DailyAlerts.Location = new System.Drawing.Point(12, 440);
            this.lst_DailyAlerts.Name = "lst_DailyAlerts";
            this.lst_DailyAlerts.Size = new System.Drawing.Size(460, 108);
            this.lst_DailyAlerts.TabIndex = 1;
            // 
            // btn_NewAlert
            // 
            this.btn_NewAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_NewAlert.Location = new System.Drawing.Point(12, 560);
            this.btn_NewAlert.Name = "btn_NewAlert";
            this.btn_NewAlert.Size = new System.Drawing.Size(100, 28);
            this.btn_NewAlert.TabIndex = 2;
            this.btn_NewAlert.Text = "New Alert...";
            this.btn_NewAlert.UseVisualStyleBackColor = true;
            this.btn_NewAlert.Click += new System.EventHandler(this.btn_NewAlert_Click);
            // 
            // AlarmForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.obj_MonthView);
            this.Controls.Add(this.lbl_Day);
            this.Controls.Add(this.lst_DailyAlerts);
            this.Controls.Add(this.btn_NewAlert);
            this.Controls.Add(this.obj_AlertList);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "AlarmForm";
            this.Text = "Alerts";
            this.Load += new System.EventHandler(this.AlarmForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlarmForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
