/*
 * Drives the county screens: the county details dialog, the sales date dialog and its
 * SalesDateItem rows, the county list, the new-county menu item of MainForm, and
 * DatabaseHelper.UpsertCounty called directly. Controls inside dialogs are reached by name with
 * TestHelper.Find. Modal dialogs are filled in by OnModal timers that must run before the click or
 * ShowDialog that opens them. Counties are fetched back through DatabaseHelper after MainForm
 * starts, and the assertions check both those objects and the saved file. Most tests stop their
 * timers and close MainForm in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.UserControls;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class CountyTests
    {
        /// <summary>
        /// Fills in the county form the user opens next: name, state, one sale date through Add
        /// New, then Save.
        /// </summary>
        internal static Timer[] FillNewCounty(string Name, DateTime SaleDate)
        {
            // The sales date timer answers the SalesDateForm that btn_AddNewSalesDate opens from
            // inside the county dialog, so both timers run at the same time.
            Timer tmr_Date = TestHelper.OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                TestHelper.Find<DateTimePicker>(frm, "dtp_CurrentSalesDate").Value = SaleDate;
                // AcceptButton confirms the form through whichever button it marks as accept.
                frm.AcceptButton.PerformClick();
            });
            Timer tmr_County = TestHelper.OnModal<CountyDetailsForm>(delegate (CountyDetailsForm frm)
            {
                TestHelper.Find<Control>(frm, "txt_CountyName").Text = Name;
                TestHelper.Find<Control>(frm, "ddl_OfficeState").Text = "Florida";
                TestHelper.Find<Button>(frm, "btn_AddNewSalesDate").PerformClick();
                TestHelper.Find<Button>(frm, "btn_Save").PerformClick();
            });
            // Both timers go back to the caller, which stops them once the click that opened the
            // county dialog has returned.
            return new Timer[] { tmr_Date, tmr_County };
        }

        static bool CountyFilterHas(MainForm frm_Main, string Name)
        {
            // The cast throws if the ddl_County item is some other kind of tool strip item. A
            // missing item gives null and then a NullReferenceException on Items.
            ToolStripComboBox ddl_County = (ToolStripComboBox)frm_Main.frm_List.obj_PropertyList.toolStrip1.Items["ddl_County"];
            return ddl_County.Items.Contains(Name);
        }

        [Fact]
        public void AddNewSalesDateAddsTheFilledDateAndKeepsTheCountyOpen()
        {
            TestHelper.NewDataFolder();
            string str_ID = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1)).GUID;
            MainForm frm_Main = TestHelper.StartMainForm();
            // MainForm loads the saved copy of the data.
            County obj_County = DatabaseHelper.GetCountyByID(str_ID);
            // int_Step counts the acting ticks: 1 clicks Add New, 2 clicks Save, and later ticks
            // do nothing.
            int int_Step = 0;
            Timer tmr_Date = TestHelper.OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                TestHelper.Find<DateTimePicker>(frm, "dtp_CurrentSalesDate").Value = new DateTime(2027, 6, 1);
                TestHelper.Find<NullableDateTimePicker>(frm, "dtp_RedemptionDate").Value = new DateTime(2029, 6, 1);
                TestHelper.Find<CheckBox>(frm, "chk_RedemptionDateDone").Checked = true;
                frm.AcceptButton.PerformClick();
            });
            // Add New first; Save only on a later tick, so a close caused by Add New ends the dialog first.
            Timer tmr_County = new Timer();
            tmr_County.Interval = 50;
            CountyDetailsForm frm_County = new CountyDetailsForm();
            tmr_County.Tick += delegate
            {
                // Ticks before ShowDialog has displayed the form are skipped, so Add New waits for
                // the dialog to be visible.
                if (!frm_County.Visible || int_Step > 1) return;
                int_Step++;
                if (int_Step == 1) TestHelper.Find<Button>(frm_County, "btn_AddNewSalesDate").PerformClick();
                else TestHelper.Find<Button>(frm_County, "btn_Save").PerformClick();
            };
            tmr_County.Start();
            try
            {
                frm_County.CountyID = obj_County.GUID;
                // ShowDialog blocks here while the timer's ticks run on its message loop. OK means
                // Save closed the dialog, not Add New.
                Assert.Equal(DialogResult.OK, frm_County.ShowDialog());

                // Index 0 keeps the original 2027-05-01 date, and index 1 is the one just added.
                Assert.Equal(2, obj_County.SalesDates.Count);
                SalesDate obj_Added = obj_County.SalesDates[1];
                Assert.Equal(new DateTime(2027, 6, 1), obj_Added.CurrentSalesDate);
                Assert.Equal(new DateTime(2029, 6, 1), obj_Added.RedemptionDate);
                Assert.True(obj_Added.RedemptionDateDone);
                // The purchase date was never set in the dialog, and it reads back as 1900-01-01.
                Assert.Equal(new DateTime(1900, 1, 1), obj_Added.PurchaseDate);
                // pnl_SalesDates holds one control per sales date, so the open dialog already
                // shows both.
                Assert.Equal(2, TestHelper.Find<Control>(frm_County, "pnl_SalesDates").Controls.Count);
            }
            finally
            {
                tmr_Date.Stop();
                tmr_County.Stop();
                frm_County.Dispose();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void EditOnASalesDateItemChangesTheDateInPlace()
        {
            TestHelper.NewDataFolder();
            string str_ID = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1)).GUID;
            Globals.obj_PropertyList.Counties[0].SalesDates[0].RedemptionDate = new DateTime(2029, 5, 1);
            MainForm frm_Main = TestHelper.StartMainForm();
            County obj_County = DatabaseHelper.GetCountyByID(str_ID);
            SalesDate obj_Date = obj_County.SalesDates[0];
            // Captures the redemption date the dialog opened with, before the callback clears it.
            object obj_Shown = null;
            Timer tmr_Date = TestHelper.OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                NullableDateTimePicker dtp_Redemption = TestHelper.Find<NullableDateTimePicker>(frm, "dtp_RedemptionDate");
                obj_Shown = dtp_Redemption.Value;
                TestHelper.Find<DateTimePicker>(frm, "dtp_CurrentSalesDate").Value = new DateTime(2027, 7, 1);
                dtp_Redemption.Value = null;
                TestHelper.Find<CheckBox>(frm, "chk_FileDeedDone").Checked = true;
                frm.AcceptButton.PerformClick();
            });
            CountyDetailsForm frm_County = new CountyDetailsForm();
            try
            {
                frm_County.CountyID = obj_County.GUID;
                // The form is shown modelessly so the test can reach its SalesDateItem, and
                // DoEvents lets it finish loading.
                frm_County.Show();
                Application.DoEvents();
                SalesDateItem uc_Item = (SalesDateItem)TestHelper.Find<Control>(frm_County, "pnl_SalesDates").Controls[0];
                // btn_Edit opens the SalesDateForm modally, and the timer fills it in and accepts
                // it before PerformClick returns.
                TestHelper.Find<Button>(uc_Item, "btn_Edit").PerformClick();

                Assert.Equal(new DateTime(2029, 5, 1), obj_Shown);
                Assert.Single(obj_County.SalesDates);
                // The edit changes the existing object in place, with one entry and the same
                // reference, rather than adding a date.
                Assert.Same(obj_Date, obj_County.SalesDates[0]);
                Assert.Equal(new DateTime(2027, 7, 1), obj_Date.CurrentSalesDate);
                // The redemption date set to null in the dialog is stored as 1900-01-01, the same
                // value as an unset purchase date.
                Assert.Equal(new DateTime(1900, 1, 1), obj_Date.RedemptionDate);
                Assert.True(obj_Date.FileDeedDone);
                Assert.Equal(new DateTime(2027, 7, 1).ToShortDateString(), TestHelper.Find<Control>(uc_Item, "lbl_SalesDate").Text);
            }
            finally
            {
                tmr_Date.Stop();
                frm_County.Close();
                frm_County.Dispose();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void CountyListShowsANewCountyAndUnchecksItsMenuOnClose()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            MainForm frm_Main = TestHelper.StartMainForm();
            // The timers are armed before btn_AddNew is clicked, so they catch the county and
            // sales date dialogs it opens.
            Timer[] arr_Timers = FillNewCounty("Collier", new DateTime(2027, 8, 1));
            try
            {
                frm_Main.ToggleCountyList(true);
                Application.DoEvents();
                CountyListForm frm_List = frm_Main.frm_CountyList;
                TestHelper.Find<Button>(frm_List, "btn_AddNew").PerformClick();

                DataGridView dg_Counties = TestHelper.Find<DataGridView>(frm_List, "dg_Counties");
                Assert.Equal(2, dg_Counties.Rows.Count);
                // Rows[1] is Collier, because Lee was seeded first.
                Assert.Equal("Collier, Florida", ((County)dg_Counties.Rows[1].DataBoundItem).CountyAndState);
                Assert.True(CountyFilterHas(frm_Main, "Collier"));

                frm_List.Close();
                // Closing the list window must uncheck the menu item that toggles it.
                Assert.False(TestHelper.MenuItem(frm_Main.menuStrip1.Items, "countiesToolStripMenuItem").Checked);
            }
            finally
            {
                foreach (Timer tmr in arr_Timers) tmr.Stop();
                TestHelper.Close(frm_Main);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Cancel)]
        public void CancelOnANewCountyAsksOnceAndFollowsTheAnswer(DialogResult Answer)
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            MainForm frm_Main = TestHelper.StartMainForm();
            int int_Asked = 0;
            int int_AskedOnCancel = 0;
            bool bln_KeptOpen = false;
            // dr_First keeps the answer to the first prompt, because the county callback
            // overwrites Answer.
            DialogResult dr_First = Answer;
            Timer tmr_Answer = TestHelper.OnModal<Form>(delegate (Form frm)
            {
                // OnModal<Form> can see every modal window, including the county dialog, so
                // anything that is not a message box is skipped.
                if (frm.GetType() != AlertTests.MessageBoxForm) return;
                int_Asked++;
                // Setting DialogResult on a modally shown form closes it with that answer.
                frm.DialogResult = Answer;
            });
            Timer tmr_County = TestHelper.OnModal<CountyDetailsForm>(delegate (CountyDetailsForm frm)
            {
                TestHelper.Find<Control>(frm, "txt_CountyName").Text = "Collier";
                TestHelper.Find<Control>(frm, "ddl_OfficeState").Text = "Florida";
                TestHelper.Find<Button>(frm, "btn_Cancel").PerformClick();
                // The count is taken right after Cancel, before the forced close below can bring
                // up another prompt.
                int_AskedOnCancel = int_Asked;
                bln_KeptOpen = frm.Visible;
                // A form kept open is then closed without saving
                Answer = DialogResult.No;
                if (frm.Visible) frm.Close();
            });
            try
            {
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "countyToolStripMenuItem").PerformClick();
                Assert.Equal(1, int_AskedOnCancel);
                // Cancel at the prompt keeps the form open, while Yes and No close it. Only Yes
                // saves Collier, giving two counties on disk instead of one.
                Assert.Equal(dr_First == DialogResult.Cancel, bln_KeptOpen);
                Assert.Equal(dr_First == DialogResult.Yes, DatabaseHelper.GetCountyByName("Collier") != null);
                LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
                Assert.Equal(dr_First == DialogResult.Yes ? 2 : 1, Globals.obj_PropertyList.Counties.Count);
            }
            finally
            {
                tmr_Answer.Stop();
                tmr_County.Stop();
                // The message boxes the answer timer saw are disposed here, as Done does in
                // AlertTests.
                foreach (Form frm in (List<Form>)tmr_Answer.Tag)
                    frm.Dispose();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void FileNewCountyWaitsForTheSavedCountyAndRefreshesTheFilter()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            MainForm frm_Main = TestHelper.StartMainForm();
            Timer[] arr_Timers = FillNewCounty("Collier", new DateTime(2027, 8, 1));
            try
            {
                // PerformClick returns only after the modal county dialog closes, so the saved
                // county can be checked at once.
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "countyToolStripMenuItem").PerformClick();

                County obj_Collier = DatabaseHelper.GetCountyByName("Collier");
                Assert.NotNull(obj_Collier);
                Assert.Equal(new DateTime(2027, 8, 1), obj_Collier.SalesDates[0].CurrentSalesDate);
                Assert.True(CountyFilterHas(frm_Main, "Collier"));
                // No CountyDetailsForm may be left open once the save has finished.
                foreach (Form frm in Application.OpenForms) Assert.False(frm is CountyDetailsForm);
            }
            finally
            {
                foreach (Timer tmr in arr_Timers) tmr.Stop();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void SavingAnEditedCountyObjectKeepsEveryField()
        {
            TestHelper.NewDataFolder();
            County obj_Stored = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // Only the GUID ties this new object to the stored county.
            County obj_Edited = new County();
            obj_Edited.GUID = obj_Stored.GUID;
            obj_Edited.CountyName = "Lee";
            obj_Edited.OTCSales = true;
            obj_Edited.BidMethod = "Bid down";
            obj_Edited.MakeCheckTo = "Tax Collector";
            obj_Edited.OTCContact = "Ann";
            obj_Edited.Notes = "Bring ID";
            obj_Edited.PaymentType = "CCCash";
            // Upsert matches the county by GUID, returns the same GUID, and copies the fields onto
            // the stored object instead of adding a second county.
            Assert.Equal(obj_Stored.GUID, DatabaseHelper.UpsertCounty(obj_Edited));
            Assert.Single(Globals.obj_PropertyList.Counties);
            // The checks read obj_Stored, the object already in the list, to prove its fields were
            // overwritten.
            Assert.True(obj_Stored.OTCSales);
            Assert.Equal("Bid down", obj_Stored.BidMethod);
            Assert.Equal("Tax Collector", obj_Stored.MakeCheckTo);
            Assert.Equal("Ann", obj_Stored.OTCContact);
            Assert.Equal("Bring ID", obj_Stored.Notes);
            Assert.Equal("CCCash", obj_Stored.PaymentType);
        }
    }
}
