/*
 * Exercises the alarm window through the real forms. Each test starts from a fresh data folder and
 * seeds counties and alerts into the shared Globals.obj_PropertyList. It then starts MainForm and
 * drives the alarm list, the alert details dialog or the options dialog. Modal dialogs are handled
 * by timers from TestHelper.OnModal and TestHelper.Answer, which are created before the click that
 * opens the dialog and stopped once that click returns. Grid clicks run through DataGridView's
 * protected On* methods by reflection. Several tests reload the saved property list file to check
 * what reached disk, and tests that start MainForm close it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class AlertTests
    {
        /// <summary>
        /// Names a nested type: the '+' separates the outer and nested type in a reflection name.
        /// Tests compare window types against it so that only message boxes are answered, and
        /// CountyTests uses it too. GetType returns null when the assembly holds no such type.
        /// </summary>
        internal static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");

        /// <summary>
        /// Stops a TestHelper.OnModal timer and disposes the windows it drove, which also frees the
        /// message boxes they own (finalized under Mono they crash the run).
        /// </summary>
        static void Done(Timer tmr_Drive)
        {
            // The timer is stopped first so that no later tick reaches a window that is being
            // disposed.
            tmr_Drive.Stop();
            // Tag is cast to List<Form>, so the timer must come from TestHelper.OnModal. Any other
            // Tag throws InvalidCastException, and a null Tag throws NullReferenceException in the
            // foreach.
            foreach (Form frm in (List<Form>)tmr_Drive.Tag)
                frm.Dispose();
        }

        /// <summary>
        /// Adds to the in-memory Globals.obj_PropertyList only, since nothing here writes it out.
        /// The alert is returned so a test can change it further.
        /// </summary>
        static Alert AddAlert(string Title, DateTime Deadline)
        {
            Alert obj_Alert = new Alert();
            obj_Alert.Title = Title;
            obj_Alert.Deadline = Deadline;
            Globals.obj_PropertyList.Alerts.Add(obj_Alert);
            return obj_Alert;
        }

        static void Raise(DataGridView dg_Grid, string Method, object Args)
        {
            // The grid's own handlers run as if the event came from the user. An unknown method
            // name makes GetMethod return null and the call throw NullReferenceException, and Args
            // must fit the method's single parameter.
            typeof(DataGridView).GetMethod(Method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dg_Grid, new object[] { Args });
        }

        // A double-click on the first row's Title cell: its first click lands on the current cell
        static void DoubleClickFirstAlert(AlarmForm frm_Alarm)
        {
            DataGridView dg_Alerts = frm_Alarm.obj_AlertList.dg_Alerts;
            // Row 0 is selected first so that it is the row the grid treats as chosen when the
            // clicks arrive.
            dg_Alerts.Rows[0].Selected = true;
            // Cell (0,0) is the Title cell of the first row, and false asks for the untruncated
            // rectangle. The click lands 5 pixels inside its top-left corner: a cell at (41,23) is
            // clicked at (46,28).
            System.Drawing.Rectangle rct_Cell = dg_Alerts.GetCellDisplayRectangle(0, 0, false);
            MouseEventArgs obj_Click = new MouseEventArgs(MouseButtons.Left, 1, rct_Cell.X + 5, rct_Cell.Y + 5, 0);
            // Down and up are raised before OnDoubleClick, so the grid has recorded the hit cell
            // as it would for a real double-click.
            Raise(dg_Alerts, "OnMouseDown", obj_Click);
            Raise(dg_Alerts, "OnMouseUp", obj_Click);
            Raise(dg_Alerts, "OnDoubleClick", EventArgs.Empty);
        }

        static void ClickRemove(DataGridView dg_Alerts, int RowIndex)
        {
            // The column is looked up by name, so the index follows wherever col_Remove sits.
            // RowIndex counts displayed rows, which shift up after each removal.
            Raise(dg_Alerts, "OnCellClick", new DataGridViewCellEventArgs(dg_Alerts.Columns["col_Remove"].Index, RowIndex));
        }

        [Fact]
        public void RefreshDailyListShowsUserAlertAndCountyDeadline()
        {
            TestHelper.NewDataFolder();
            DateTime dt_Day = DateTime.Today.AddDays(3);
            TestHelper.AddCounty("Lee", dt_Day);
            AddAlert("Call the clerk", dt_Day);
            // This alert falls the day after dt_Day and must not appear in that day's list.
            AddAlert("Other day", dt_Day.AddDays(1));
            // MainForm is expected to show the alarm window at start only with alarms enabled, and
            // the Visible assertion depends on it.
            Settings.Default.AlarmsEnabled = true;

            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                AlarmForm frm_Alarm = frm_Main.frm_AlarmList;
                Assert.True(frm_Alarm.Visible);
                frm_Alarm.RefreshDailyList(dt_Day);
                // The user alert comes first, and the county's sale on dt_Day is listed as "Lee
                // County: Sales Date".
                Assert.Equal(new object[] { "Call the clerk", "Lee County: Sales Date" }, frm_Alarm.lst_DailyAlerts.Items.Cast<object>());
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void NewAlertFromAlarmFormIsSavedAndListed()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", DateTime.Today.AddDays(100));
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                frm_Main.ToggleAlarmList(true, false);
                AlarmForm frm_Alarm = frm_Main.frm_AlarmList;
                // The value -1 shows that the dialog callback never ran, since the assertion below
                // expects 0.
                int int_AlertsAfterNoTitle = -1;
                // Answers the message box expected when Save is pressed with no title.
                Timer tmr_Answer = TestHelper.Answer(MessageBoxForm, DialogResult.OK);
                // Both timers exist before btn_NewAlert is clicked, because the modal dialog it
                // opens keeps PerformClick from returning until it closes.
                Timer tmr_Drive = TestHelper.OnModal<AlarmDetailsForm>(frm =>
                {
                    // This first Save has an empty title, and the count read right after it proves
                    // that nothing was added.
                    frm.btn_Save.PerformClick();
                    int_AlertsAfterNoTitle = Globals.obj_PropertyList.Alerts.Count;
                    frm.txt_Title.Text = "Call the clerk";
                    frm.dtp_Deadline.Value = DateTime.Today;
                    frm.btn_Save.PerformClick();
                });
                frm_Alarm.btn_NewAlert.PerformClick();
                Done(tmr_Drive);
                tmr_Answer.Stop();

                Assert.Equal(0, int_AlertsAfterNoTitle);
                Assert.Equal(1, frm_Alarm.obj_AlertList.dg_Alerts.Rows.Count);
                Assert.Equal("Call the clerk", frm_Alarm.lst_DailyAlerts.Items[0]);
                // Reloading the saved file checks that the alert reached disk and not only the
                // in-memory list.
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal("Call the clerk", Globals.obj_PropertyList.Alerts[0].Title);
                Assert.Equal(DateTime.Today, Globals.obj_PropertyList.Alerts[0].Deadline);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void AlertEditedAndDeletedFromAlertList()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", DateTime.Today.AddDays(100));
            AddAlert("Call the clerk", DateTime.Today);
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                frm_Main.ToggleAlarmList(true, false);
                AlarmForm frm_Alarm = frm_Main.frm_AlarmList;

                // The dialog opens from the double-click below, so its timer must already be
                // running.
                Timer tmr_Drive = TestHelper.OnModal<AlarmDetailsForm>(frm =>
                {
                    frm.txt_Title.Text = "Mail the check";
                    frm.txt_Description.Text = "Certified";
                    frm.btn_Save.PerformClick();
                });
                DoubleClickFirstAlert(frm_Alarm);
                Done(tmr_Drive);
                Assert.Equal("Mail the check", frm_Alarm.obj_AlertList.dg_Alerts.Rows[0].Cells[0].FormattedValue);
                // Once a description is set, the daily list joins the title and description with
                // ": ".
                Assert.Equal("Mail the check: Certified", frm_Alarm.lst_DailyAlerts.Items[0]);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal("Certified", Globals.obj_PropertyList.Alerts[0].Description);

                // The variable is reused for the second dialog, since Done stopped the first
                // timer.
                tmr_Drive = TestHelper.OnModal<AlarmDetailsForm>(frm => frm.btn_Delete.PerformClick());
                DoubleClickFirstAlert(frm_Alarm);
                Done(tmr_Drive);
                Assert.Equal(0, frm_Alarm.obj_AlertList.dg_Alerts.Rows.Count);
                Assert.Equal(0, frm_Alarm.lst_DailyAlerts.Items.Count);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Empty(Globals.obj_PropertyList.Alerts);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void RemoveLeavesExactlyTheOtherAlertsListed()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", DateTime.Today.AddDays(3));
            // A redemption date five days out gives the county a second row, so four rows are
            // listed.
            obj_County.SalesDates[0].RedemptionDate = DateTime.Today.AddDays(5);
            AddAlert("Call the clerk", DateTime.Today);
            AddAlert("Mail the check", DateTime.Today.AddDays(2));
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                frm_Main.ToggleAlarmList(true, false);
                AlarmForm frm_Alarm = frm_Main.frm_AlarmList;
                DataGridView dg_Alerts = frm_Alarm.obj_AlertList.dg_Alerts;
                // Each row reads as "Title/Type", with an empty type for user alerts, e.g. "Call
                // the clerk/".
                Func<string[]> Listed = () => dg_Alerts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue + "/" + r.Cells[1].FormattedValue).ToArray();
                Assert.Equal(new[] { "Call the clerk/", "Mail the check/", "Lee County/Sales Date", "Lee County/Redemption Date" }, Listed());

                // Row 0 is the alert dated today. Removing it empties the daily list, because no
                // other entry falls on today.
                ClickRemove(dg_Alerts, 0);
                Assert.Equal(new[] { "Mail the check/", "Lee County/Sales Date", "Lee County/Redemption Date" }, Listed());
                Assert.Empty(frm_Alarm.lst_DailyAlerts.Items);
                Assert.Equal("Mail the check", Assert.Single(Globals.obj_PropertyList.Alerts).Title);

                // Row 1 is now the county's sale date. Removing it marks the sale done rather than
                // dropping the county, so the redemption row stays.
                ClickRemove(dg_Alerts, 1);
                Assert.Equal(new[] { "Mail the check/", "Lee County/Redemption Date" }, Listed());
                // MainForm loaded the saved copy of the county
                SalesDate obj_Date = DatabaseHelper.GetCountyByName("Lee").SalesDates[0];
                Assert.True(obj_Date.CurrentSalesDateDone);
                Assert.False(obj_Date.RedemptionDateDone);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void OptionsAreSavedAndReadBack()
        {
            TestHelper.NewDataFolder();
            // The current value is kept so that the finally block can restore the persisted
            // setting for later tests.
            int int_OldAlarmTime = Settings.Default.AlarmTime;
            OptionsForm frm_Options = new OptionsForm();
            try
            {
                frm_Options.Show();
                Application.DoEvents();
                // A non-numeric alarm time is expected to bring up a message box and leave the
                // setting unchanged.
                frm_Options.txt_AlarmTime.Text = "ten";
                Timer tmr_Answer = TestHelper.Answer(MessageBoxForm, DialogResult.OK);
                frm_Options.btn_OK.PerformClick();
                tmr_Answer.Stop();
                Assert.Equal(int_OldAlarmTime, Settings.Default.AlarmTime);

                frm_Options.txt_AlarmTime.Text = "30";
                frm_Options.txt_TotalBudgeted.Text = "25000";
                frm_Options.chk_AlarmsEnabled.Checked = true;
                frm_Options.btn_OK.PerformClick();

                // Reload rereads the stored settings, which proves that OK saved them rather than
                // only setting values in memory.
                Settings.Default.Reload();
                Assert.Equal(30, Settings.Default.AlarmTime);
                Assert.True(Settings.Default.AlarmsEnabled);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal(25000m, Globals.obj_PropertyList.TotalBudgeted);
            }
            finally
            {
                frm_Options.Dispose();
                // Restores the settings changed here, including AlarmsEnabled, which other tests
                // in this file set to true without resetting it.
                Settings.Default.AlarmTime = int_OldAlarmTime;
                Settings.Default.AlarmsEnabled = false;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void FirstTimeClosesWithNothingDue()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", DateTime.Today.AddDays(100));
            Settings.Default.AlarmsEnabled = true;

            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // With alarms on and the only sale 100 days out, nothing is due, so the alarm
                // window is expected to close itself on start.
                Assert.True(frm_Main.frm_AlarmList.NowClosing);
                Assert.False(frm_Main.frm_AlarmList.Visible);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }
    }
}
