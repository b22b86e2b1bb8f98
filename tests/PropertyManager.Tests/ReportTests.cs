/*
 * Tests the reports screen and the report object against one fixed set of four properties spread
 * over two counties. AddData rebuilds that set in a fresh data folder for each test, OpenReport
 * shows the form, and Rows reads the parcel numbers back off the grid in display order. The two
 * print tests catch the modal print preview through TestHelper.OnModal, reset its private row
 * counter and call its private page-drawing method by reflection onto bitmaps, then check where
 * dark pixels fall. Every test that opens a form closes and disposes it in a finally block, so a
 * failed assertion does not leave a window open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using Xunit;

namespace PropertyManager.Tests
{
    public class ReportTests
    {
        private static void AddData()
        {
            // A new data folder comes first so earlier tests' counties and properties never leak
            // into these totals.
            TestHelper.NewDataFolder();
            // The county dates matter to the date filter test: a range of May 1 to May 1 leaves
            // only Lee's parcels.
            County obj_Lee = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            County obj_Collier = TestHelper.AddCounty("Collier", new DateTime(2027, 6, 1));
            TestHelper.AddProperty(obj_Lee, "A-1").Bought = 1000m;
            Property obj_Redeemed = TestHelper.AddProperty(obj_Lee, "A-2");
            obj_Redeemed.Bought = 2000m;
            obj_Redeemed.RedeemedType = "Redeemed";
            obj_Redeemed.RedeemedAmount = 2300m;
            obj_Redeemed.RedeemedDate = new DateTime(2027, 8, 1);
            Property obj_Gains = TestHelper.AddProperty(obj_Collier, "B-1");
            obj_Gains.Bought = 1500m;
            obj_Gains.RedeemedType = "Capital Gains";
            obj_Gains.RedeemedAmount = 4000m;
            obj_Gains.RedeemedDate = new DateTime(2027, 9, 1);
            // B-2 never gets a Bought value, and the All Properties totals ($4,500 = 1000 + 2000 +
            // 1500) show it adds nothing.
            TestHelper.AddProperty(obj_Collier, "B-2");
        }

        private static ReportsForm OpenReport(string ReportType)
        {
            ReportsForm frm_Report = new ReportsForm();
            frm_Report.ReportType = ReportType;
            frm_Report.StartPosition = FormStartPosition.CenterScreen;
            frm_Report.Show();
            // Pending window messages from Show are pumped here so the form has laid out its
            // controls before the test reads or clicks them.
            Application.DoEvents();
            return frm_Report;
        }

        private static string Rows(ReportsForm frm_Report)
        {
            List<string> arr_Parcels = new List<string>();
            // Each row's bound ReportItem supplies the parcel number, so the expected strings also
            // check the grid's row order.
            foreach (DataGridViewRow dgvr in TestHelper.Find<DataGridView>(frm_Report, "dg_Report").Rows)
                arr_Parcels.Add(((ReportItem)dgvr.DataBoundItem).ParcelNumber);
            return string.Join(",", arr_Parcels);
        }

        /// <summary>
        /// Worked totals: Portfolio is A-1 alone, 0 - 1000 = -$1,000.00; All Properties is 4500
        /// bought against 2300 + 4000 = 6300 redeemed, a net of $1,800.00.
        /// </summary>
        [Theory]
        [InlineData("Portfolio", "A-1", "$1,000.00", "$0.00", "-$1,000.00")]
        [InlineData("Redeemed", "A-2", "$2,000.00", "$2,300.00", "$300.00")]
        [InlineData("Capital Gains", "B-1", "$1,500.00", "$4,000.00", "$2,500.00")]
        [InlineData("All Properties", "A-1,A-2,B-1,B-2", "$4,500.00", "$6,300.00", "$1,800.00")]
        public void ReportListsItsPropertiesAndTotals(string ReportType, string Parcels, string Bought, string Redeemed, string NetProfit)
        {
            AddData();
            ReportsForm frm_Report = OpenReport(ReportType);
            try
            {
                // Clicking Run fills the grid and the three total labels that the asserts below
                // read.
                TestHelper.Find<Button>(frm_Report, "btn_Run").PerformClick();
                Assert.Equal(ReportType + " Report", frm_Report.Text);
                Assert.Equal(Parcels, Rows(frm_Report));
                Assert.Equal("Bought: " + Bought, TestHelper.Find<Label>(frm_Report, "lbl_BoughtTotal").Text);
                Assert.Equal("Redeemed: " + Redeemed, TestHelper.Find<Label>(frm_Report, "lbl_RedeemedTotal").Text);
                Assert.Equal("Net Profit: " + NetProfit, TestHelper.Find<Label>(frm_Report, "lbl_NetProfitTotal").Text);
            }
            finally
            {
                frm_Report.Close();
                frm_Report.Dispose();
            }
        }

        [Fact]
        public void CountyAndDateFiltersNarrowReport()
        {
            AddData();
            ReportsForm frm_Report = OpenReport("All Properties");
            try
            {
                TestHelper.Find<ComboBox>(frm_Report, "ddl_County").SelectedItem = "Collier";
                TestHelper.Find<Button>(frm_Report, "btn_Run").PerformClick();
                Assert.Equal("B-1,B-2", Rows(frm_Report));

                // The county goes back to All so that only the date range narrows the second run.
                TestHelper.Find<ComboBox>(frm_Report, "ddl_County").SelectedItem = "All";
                DateTimePicker dtp_StartDate = TestHelper.Find<DateTimePicker>(frm_Report, "dtp_StartDate");
                DateTimePicker dtp_EndDate = TestHelper.Find<DateTimePicker>(frm_Report, "dtp_EndDate");
                dtp_StartDate.Value = new DateTime(2027, 5, 1);
                // Checked is set on both pickers along with the value, so each picker carries a
                // date for the run.
                dtp_StartDate.Checked = true;
                dtp_EndDate.Value = new DateTime(2027, 5, 1);
                dtp_EndDate.Checked = true;
                TestHelper.Find<Button>(frm_Report, "btn_Run").PerformClick();
                Assert.Equal("A-1,A-2", Rows(frm_Report));
            }
            finally
            {
                frm_Report.Close();
                frm_Report.Dispose();
            }
        }

        [Fact]
        public void PrintedTextAfterMoneyColumnIsLeftAligned()
        {
            AddData();
            ReportsForm frm_Report = OpenReport("Redeemed");
            // The bitmap and both rectangles passed below are 2000 pixels wide, so printed columns
            // are measured against that width.
            Bitmap bmp_Page = new Bitmap(2000, 100);
            string str_PrintType = null;
            // The delegate runs while the Print click is blocked on the modal preview; setting
            // Cancel at its end closes the dialog so PerformClick can return.
            Timer tmr = TestHelper.OnModal<PrintPreviewForm>(delegate (PrintPreviewForm frm_Preview)
            {
                str_PrintType = frm_Preview.PrintType;
                // The private row counter is set to 0 so drawing starts from the first report row.
                typeof(PrintPreviewForm).GetField("int_CurrentRow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm_Preview, 0);
                using (Graphics g = Graphics.FromImage(bmp_Page))
                {
                    g.Clear(Color.White);
                    // The arguments are the margin bounds and then the page bounds, here both the
                    // full bitmap.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 2000, 100), new Rectangle(0, 0, 2000, 100), null);
                    typeof(PrintPreviewForm).GetMethod("PrintReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm_Preview, new object[] { e });
                }
                frm_Preview.DialogResult = DialogResult.Cancel;
            });
            try
            {
                TestHelper.Find<Button>(frm_Report, "btn_Print").PerformClick();
                tmr.Stop();
                Assert.Equal("Redeemed Report", str_PrintType);

                DataGridView dg_Report = TestHelper.Find<DataGridView>(frm_Report, "dg_Report");
                int int_Left = 0;
                // The left edge of the RedeemedDate column is found by scaling each earlier column
                // from grid width to 2000 pixels; a 150-pixel column in a 1000-pixel grid adds
                // 300, with integer division truncating each step.
                foreach (DataGridViewColumn dgvc in dg_Report.Columns)
                {
                    if (dgvc.DataPropertyName == "RedeemedDate")
                        break;
                    int_Left += 2000 * dgvc.Width / dg_Report.Width;
                }
                int int_FirstInk = -1;
                // The scan starts 2 pixels past the column edge, covers at most 248 pixels and
                // only rows 16 to 25, where the test expects the first data row.
                for (int x = int_Left + 2; x < int_Left + 250 && int_FirstInk < 0; x++)
                {
                    for (int y = 16; y < 26; y++)
                    {
                        if (bmp_Page.GetPixel(x, y).GetBrightness() < 0.5f)
                        {
                            int_FirstInk = x - int_Left;
                            break;
                        }
                    }
                }
                // Ink within 10 pixels of the column edge means the date text starts at the left
                // of its column.
                Assert.InRange(int_FirstInk, 0, 10);
            }
            finally
            {
                frm_Report.Close();
                frm_Report.Dispose();
                bmp_Page.Dispose();
            }
        }

        [Fact]
        public void RunningAReportAgainGivesTheSameTotals()
        {
            AddData();
            // The Report object is driven directly, without the form; running it twice checks that
            // totals and items are not added up again on the second run.
            Report obj_Report = new Report();
            obj_Report.ReportType = "All Properties";
            obj_Report.CountyFilter = "All";
            obj_Report.GenerateReport();
            obj_Report.GenerateReport();
            Assert.Equal(4, obj_Report.ReportItems.Count);
            Assert.Equal(4500m, obj_Report.BoughtTotal);
            Assert.Equal(6300m, obj_Report.RedeemedTotal);
            Assert.Equal(1800m, obj_Report.NetProfitTotal);
        }

        // Any dark pixel in rows Top to Bottom - 1
        private static bool Ink(Bitmap bmp, int Top, int Bottom)
        {
            // Brightness below 0.5 counts as dark; the scan stops at the first such pixel.
            for (int y = Top; y < Bottom; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }

        [Fact]
        public void PrintedReportDrawsTotalsOnceInsideTheMargin()
        {
            AddData();
            ReportsForm frm_Report = OpenReport("All Properties");
            List<Bitmap> arr_Pages = new List<Bitmap>();
            // Room for the header and two rows: four rows take two pages, and the totals a third
            Timer tmr = TestHelper.OnModal<PrintPreviewForm>(delegate (PrintPreviewForm frm_Preview)
            {
                typeof(PrintPreviewForm).GetField("int_CurrentRow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm_Preview, 0);
                bool bln_More = true;
                // The five-page cap stops the loop if HasMorePages never turns false.
                while (bln_More && arr_Pages.Count < 5)
                {
                    Bitmap bmp_Page = new Bitmap(600, 80);
                    using (Graphics g = Graphics.FromImage(bmp_Page))
                    {
                        g.Clear(Color.White);
                        // Margin bounds are 42 pixels tall inside an 80-pixel page, so anything
                        // drawn from row 44 down lies outside the margin.
                        PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 600, 42), new Rectangle(0, 0, 600, 80), null);
                        typeof(PrintPreviewForm).GetMethod("PrintReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm_Preview, new object[] { e });
                        bln_More = e.HasMorePages;
                    }
                    arr_Pages.Add(bmp_Page);
                }
                frm_Preview.DialogResult = DialogResult.Cancel;
            });
            try
            {
                TestHelper.Find<Button>(frm_Report, "btn_Print").PerformClick();
                tmr.Stop();
                // Expected: two pages of rows with nothing below the margin, then a third page
                // with the totals in rows 16 to 26 and nothing from row 30 down.
                Assert.Equal(3, arr_Pages.Count);
                Assert.False(Ink(arr_Pages[0], 44, 80));
                Assert.False(Ink(arr_Pages[1], 44, 80));
                Assert.True(Ink(arr_Pages[2], 16, 27));
                Assert.False(Ink(arr_Pages[2], 30, 80));
            }
            finally
            {
                frm_Report.Close();
                frm_Report.Dispose();
                foreach (Bitmap bmp in arr_Pages)
                    bmp.Dispose();
            }
        }
    }
}
