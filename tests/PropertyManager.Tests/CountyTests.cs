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
        /// Until the returned timer is stopped, runs Act once on each open modal window of type T.
        /// </summary>
        static Timer OnModal<T>(Action<T> Act) where T : Form
        {
            List<Form> arr_Done = new List<Form>();
            Timer tmr = new Timer();
            tmr.Interval = 50;
            tmr.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is T && frm.Visible && frm.Modal && !arr_Done.Contains(frm))
                    {
                        arr_Done.Add(frm);
                        Act((T)frm);
                        break;
                    }
                }
            };
            tmr.Start();
            return tmr;
        }

        static Control Find(Control ctl, string Name)
        {
            return ctl.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Fills in the county form the user opens next: name, state, one sale date through Add
        /// New, then Save.
        /// </summary>
        static Timer[] FillNewCounty(string Name, DateTime SaleDate)
        {
            Timer tmr_Date = OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                ((DateTimePicker)Find(frm, "dtp_CurrentSalesDate")).Value = SaleDate;
                frm.AcceptButton.PerformClick();
            });
            Timer tmr_County = OnModal<CountyDetailsForm>(delegate (CountyDetailsForm frm)
            {
                Find(frm, "txt_CountyName").Text = Name;
                Find(frm, "ddl_OfficeState").Text = "Florida";
                ((Button)Find(frm, "btn_AddNewSalesDate")).PerformClick();
                ((Button)Find(frm, "btn_Save")).PerformClick();
            });
            return new Timer[] { tmr_Date, tmr_County };
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-down items.
        static ToolStripMenuItem MenuItem(ToolStripItemCollection Items, string Name)
        {
            foreach (ToolStripItem obj_Item in Items)
            {
                ToolStripMenuItem mnu_Item = obj_Item as ToolStripMenuItem;
                if (mnu_Item == null) continue;
                if (mnu_Item.Name == Name) return mnu_Item;
                ToolStripMenuItem mnu_Found = MenuItem(mnu_Item.DropDownItems, Name);
                if (mnu_Found != null) return mnu_Found;
            }
            return null;
        }

        static bool CountyFilterHas(MainForm frm_Main, string Name)
        {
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
            int int_Step = 0;
            Timer tmr_Date = OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                ((DateTimePicker)Find(frm, "dtp_CurrentSalesDate")).Value = new DateTime(2027, 6, 1);
                ((NullableDateTimePicker)Find(frm, "dtp_RedemptionDate")).Value = new DateTime(2029, 6, 1);
                ((CheckBox)Find(frm, "chk_RedemptionDateDone")).Checked = true;
                frm.AcceptButton.PerformClick();
            });
            // Add New first; Save only on a later tick, so a close caused by Add New ends the dialog first.
            Timer tmr_County = new Timer();
            tmr_County.Interval = 50;
            CountyDetailsForm frm_County = new CountyDetailsForm();
            tmr_County.Tick += delegate
            {
                if (!frm_County.Visible || int_Step > 1) return;
                int_Step++;
                if (int_Step == 1) ((Button)Find(frm_County, "btn_AddNewSalesDate")).PerformClick();
                else ((Button)Find(frm_County, "btn_Save")).PerformClick();
            };
            tmr_County.Start();
            try
            {
                frm_County.CountyID = obj_County.GUID;
                Assert.Equal(DialogResult.OK, frm_County.ShowDialog());

                Assert.Equal(2, obj_County.SalesDates.Count);
                SalesDate obj_Added = obj_County.SalesDates[1];
                Assert.Equal(new DateTime(2027, 6, 1), obj_Added.CurrentSalesDate);
                Assert.Equal(new DateTime(2029, 6, 1), obj_Added.RedemptionDate);
                Assert.True(obj_Added.RedemptionDateDone);
                Assert.Equal(new DateTime(1900, 1, 1), obj_Added.PurchaseDate);
                Assert.Equal(2, Find(frm_County, "pnl_SalesDates").Controls.Count);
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
            object obj_Shown = null;
            Timer tmr_Date = OnModal<SalesDateForm>(delegate (SalesDateForm frm)
            {
                NullableDateTimePicker dtp_Redemption = (NullableDateTimePicker)Find(frm, "dtp_RedemptionDate");
                obj_Shown = dtp_Redemption.Value;
                ((DateTimePicker)Find(frm, "dtp_CurrentSalesDate")).Value = new DateTime(2027, 7, 1);
                dtp_Redemption.Value = null;
                ((CheckBox)Find(frm, "chk_FileDeedDone")).Checked = true;
                frm.AcceptButton.PerformClick();
            });
            CountyDetailsForm frm_County = new CountyDetailsForm();
            try
            {
                frm_County.CountyID = obj_County.GUID;
                frm_County.Show();
                Application.DoEvents();
                SalesDateItem uc_Item = (SalesDateItem)Find(frm_County, "pnl_SalesDates").Controls[0];
                ((Button)Find(uc_Item, "btn_Edit")).PerformClick();

                Assert.Equal(new DateTime(2029, 5, 1), obj_Shown);
                Assert.Single(obj_County.SalesDates);
                Assert.Same(obj_Date, obj_County.SalesDates[0]);
                Assert.Equal(new DateTime(2027, 7, 1), obj_Date.CurrentSalesDate);
                Assert.Equal(new DateTime(1900, 1, 1), obj_Date.RedemptionDate);
                Assert.True(obj_Date.FileDeedDone);
                Assert.Equal(new DateTime(2027, 7, 1).ToShortDateString(), Find(uc_Item, "lbl_SalesDate").Text);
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
            Timer[] arr_Timers = FillNewCounty("Collier", new DateTime(2027, 8, 1));
            try
            {
                frm_Main.ToggleCountyList(true);
                Application.DoEvents();
                CountyListForm frm_List = frm_Main.frm_CountyList;
                ((Button)Find(frm_List, "btn_AddNew")).PerformClick();

                DataGridView dg_Counties = (DataGridView)Find(frm_List, "dg_Counties");
                Assert.Equal(2, dg_Counties.Rows.Count);
                Assert.Equal("Collier, Florida", ((County)dg_Counties.Rows[1].DataBoundItem).CountyAndState);
                Assert.True(CountyFilterHas(frm_Main, "Collier"));

                frm_List.Close();
                Assert.False(MenuItem(frm_Main.menuStrip1.Items, "countiesToolStripMenuItem").Checked);
            }
            finally
            {
                foreach (Timer tmr in arr_Timers) tmr.Stop();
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
                MenuItem(frm_Main.menuStrip1.Items, "countyToolStripMenuItem").PerformClick();

                County obj_Collier = DatabaseHelper.GetCountyByName("Collier");
                Assert.NotNull(obj_Collier);
                Assert.Equal(new DateTime(2027, 8, 1), obj_Collier.SalesDates[0].CurrentSalesDate);
                Assert.True(CountyFilterHas(frm_Main, "Collier"));
                foreach (Form frm in Application.OpenForms) Assert.False(frm is CountyDetailsForm);
            }
            finally
            {
                foreach (Timer tmr in arr_Timers) tmr.Stop();
                TestHelper.Close(frm_Main);
            }
        }
    }
}
