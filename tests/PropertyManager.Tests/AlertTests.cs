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
        static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");

        /// <summary>
        /// Stops a TestHelper.OnModal timer and disposes the windows it drove, which also frees the
        /// message boxes they own (finalized under Mono they crash the run).
        /// </summary>
        static void Done(Timer tmr_Drive)
        {
            tmr_Drive.Stop();
            foreach (Form frm in (List<Form>)tmr_Drive.Tag)
                frm.Dispose();
        }

        static Alert AddAlert(string Title, DateTime Deadline)
        {
            Alert obj_Alert = new Alert();
            obj_Alert.Title = Title;
            obj_Alert.Deadline = Deadline;
            Globals.obj_PropertyList.Alerts.Add(obj_Alert);
            return obj_Alert;
        }

        static void DoubleClickFirstAlert(AlarmForm frm_Alarm)
        {
            DataGridView dg_Alerts = frm_Alarm.obj_AlertList.dg_Alerts;
            dg_Alerts.Rows[0].Selected = true;
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dg_Alerts, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RefreshDailyListShowsUserAlertAndCountyDeadline()
        {
            TestHelper.NewDataFolder();
            DateTime dt_Day = DateTime.Today.AddDays(3);
            TestHelper.AddCounty("Lee", dt_Day);
            AddAlert("Call the clerk", dt_Day);
            AddAlert("Other day", dt_Day.AddDays(1));
            Settings.Default.AlarmsEnabled = true;

            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                AlarmForm frm_Alarm = frm_Main.frm_AlarmList;
                Assert.True(frm_Alarm.Visible);
                frm_Alarm.RefreshDailyList(dt_Day);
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
                int int_AlertsAfterNoTitle = -1;
                Timer tmr_Answer = TestHelper.Answer(MessageBoxForm, DialogResult.OK);
                Timer tmr_Drive = TestHelper.OnModal<AlarmDetailsForm>(frm =>
                {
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

                Timer tmr_Drive = TestHelper.OnModal<AlarmDetailsForm>(frm =>
                {
                    frm.txt_Title.Text = "Mail the check";
                    frm.txt_Description.Text = "Certified";
                    frm.btn_Save.PerformClick();
                });
                DoubleClickFirstAlert(frm_Alarm);
                Done(tmr_Drive);
                Assert.Equal("Mail the check: Certified", frm_Alarm.lst_DailyAlerts.Items[0]);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal("Certified", Globals.obj_PropertyList.Alerts[0].Description);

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
        public void OptionsAreSavedAndReadBack()
        {
            TestHelper.NewDataFolder();
            int int_OldAlarmTime = Settings.Default.AlarmTime;
            OptionsForm frm_Options = new OptionsForm();
            try
            {
                frm_Options.Show();
                Application.DoEvents();
                frm_Options.txt_AlarmTime.Text = "ten";
                Timer tmr_Answer = TestHelper.Answer(MessageBoxForm, DialogResult.OK);
                frm_Options.btn_OK.PerformClick();
                tmr_Answer.Stop();
                Assert.Equal(int_OldAlarmTime, Settings.Default.AlarmTime);

                frm_Options.txt_AlarmTime.Text = "30";
                frm_Options.txt_TotalBudgeted.Text = "25000";
                frm_Options.chk_AlarmsEnabled.Checked = true;
                frm_Options.btn_OK.PerformClick();

                Settings.Default.Reload();
                Assert.Equal(30, Settings.Default.AlarmTime);
                Assert.True(Settings.Default.AlarmsEnabled);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal(25000m, Globals.obj_PropertyList.TotalBudgeted);
            }
            finally
            {
                frm_Options.Dispose();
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
