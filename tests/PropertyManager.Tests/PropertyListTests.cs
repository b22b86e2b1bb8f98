/*
 * Covers the property list features of MainForm and the forms it opens. These include county and
 * filter narrowing, setting interest on a row, the filter window hiding on close, the column
 * chooser, print preview paging, zoom and printing, CSV export, photo import, backup and restore,
 * and purging. Most tests start from AddThreeProperties and click menu items and buttons found by
 * name through TestHelper, with Timers handling the modal dialogs those clicks open. PrintPages
 * renders a preview's PrintDocument to page images, which are counted or measured with DrawnRows.
 * PrintButtonSendsTheListToThePrinter counts completed jobs that the CUPS lpstat command reports
 * for the PDF destination.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class PropertyListTests
    {
        // Lee: 12-34 (some interest, bought), 12-35 (struck, no interest); Polk: 77-01 (no interest)
        private static void AddThreeProperties()
        {
            TestHelper.NewDataFolder();
            County obj_Lee = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            County obj_Polk = TestHelper.AddCounty("Polk", new DateTime(2027, 6, 1));
            Property obj_Property = TestHelper.AddProperty(obj_Lee, "12-34");
            obj_Property.OwnerName = "Homer";
            // The description holds quotes and a comma, which the CSV export must quote and
            // escape.
            obj_Property.Description = "Lot \"A\", corner";
            obj_Property.Interested = "Yes, some interest";
            obj_Property.Bought = 1500m;
            obj_Property = TestHelper.AddProperty(obj_Lee, "12-35");
            obj_Property.Struck = "Yes";
            obj_Property.Interested = "No";
            obj_Property = TestHelper.AddProperty(obj_Polk, "77-01");
            obj_Property.Interested = "No";
        }

        /// <summary>
        /// Counts the rows now shown in the list grid, after the county choice and any filters.
        /// </summary>
        private static int GridRows(MainForm frm_Main)
        {
            return frm_Main.frm_List.obj_PropertyList.dg_PropertyList.Rows.Count;
        }

        /// <summary>
        /// Runs several DoEvents passes rather than one, so work queued while handling earlier
        /// messages is also done before the asserts.
        /// </summary>
        private static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        private static void SetChecked(CheckedListBox lst, string Item, bool Checked)
        {
            // IndexOf gives -1 for an item not in the list and SetItemChecked throws on that
            // index, so a misspelled column name fails the test at once.
            lst.SetItemChecked(lst.Items.IndexOf(Item), Checked);
        }

        /// <summary>
        /// Opens the preview as MainForm's File > Print entries do and renders its document
        /// from the first page, returning the page images.
        /// </summary>
        private static List<Image> PrintPages(MainForm frm_Main, string PrintType)
        {
            PrintPreviewForm frm_Preview = new PrintPreviewForm();
            frm_Preview.PrintType = PrintType;
            frm_Preview.dg_Properties = frm_Main.frm_List.obj_PropertyList.dg_PropertyList;
            frm_Preview.Show();
            Pump();
            // Refresh Preview resets the paging counters; the pages are then drawn here
            TestHelper.Find<ToolStrip>(frm_Preview, "toolStrip1").Items["toolStripButton1"].PerformClick();
            PrintDocument doc = TestHelper.Find<PrintPreviewControl>(frm_Preview, "printPreviewControl1").Document;
            // A PreviewPrintController keeps each printed page as an Image instead of sending it
            // to a printer, and GetPreviewPageInfo returns those pages after Print.
            PreviewPrintController ctl_Preview = new PreviewPrintController();
            doc.PrintController = ctl_Preview;
            doc.Print();
            frm_Preview.Close();
            frm_Preview.Dispose();
            List<Image> arr_Pages = new List<Image>();
            foreach (PreviewPageInfo obj_Page in ctl_Preview.GetPreviewPageInfo())
                arr_Pages.Add(obj_Page.Image);
            return arr_Pages;
        }

        // Rows of the printed list below its header: the table's left border runs down from the
        // top margin (100) in steps of one 14-unit row.
        private static int DrawnRows(Image img_Page)
        {
            // The page is copied into a Bitmap so its pixels can be read with GetPixel.
            Bitmap bmp = new Bitmap(img_Page);
            int int_Y = 100;
            // Walks down column x = 100 while pixels are dark (brightness below 0.5), and the
            // first light pixel ends the border. For example, a border from 100 to 156 gives (156
            // - 100) / 14 - 1 = 3 rows, with the 1 taken off for the header row.
            while (bmp.GetPixel(100, int_Y).GetBrightness() < 0.5f)
                int_Y++;
            return (int_Y - 100) / 14 - 1;
        }

        [Fact]
        public void CountyDropdownNarrowsTheListAndSetInterestChangesOnlyTheChosenRow()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                PropertyManager.UserControls.PropertyListControl ctl = frm_Main.frm_List.obj_PropertyList;
                // Choosing Lee leaves its two properties in the grid and hides Polk's one.
                TestHelper.Member<ToolStripComboBox>(ctl, "ddl_County").SelectedItem = "Lee";
                Pump();
                Assert.Equal(2, GridRows(frm_Main));

                ctl.dg_PropertyList.ClearSelection();
                // Only a cell of row 1 is selected, so the menu item must change only the property
                // bound to that row.
                ctl.dg_PropertyList.Rows[1].Cells[2].Selected = true;
                Property obj_Chosen = (Property)ctl.dg_PropertyList.Rows[1].DataBoundItem;
                TestHelper.Member<ToolStripMenuItem>(ctl, "yesVeryInterestedToolStripMenuItem").PerformClick();

                // Checks every property in every county, including Polk's hidden one: Interested
                // holds the new value exactly when the property is the chosen one.
                foreach (Property obj_Property in Globals.obj_PropertyList.Properties)
                    Assert.Equal(obj_Property == obj_Chosen, obj_Property.Interested == "Yes, very interested");
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void FiltersNarrowTheListAndClearingThemRestoresIt()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // Each change made below refilters the grid at once, with no separate apply step.
                frm_Main.ShowFilters(true);
                PropertyFilterForm frm_Filters = frm_Main.frm_Filters;
                Assert.Equal(3, GridRows(frm_Main));

                // "12-" matches 12-34 and 12-35, giving 2 rows. Any Interest keeps 12-34, since
                // 12-35 is "No", giving 1 row. Struck then also requires a struck property, which
                // 12-34 is not, giving 0 rows.
                frm_Filters.txt_MapNumber.Text = "12-";
                Assert.Equal(2, GridRows(frm_Main));
                frm_Filters.ddl_Interested.SelectedItem = "Any Interest";
                Assert.Equal(1, GridRows(frm_Main));
                frm_Filters.chk_Struck.Checked = true;
                Assert.Equal(0, GridRows(frm_Main));
                // While any filter is active the button text ends in " !!!", and it goes back to
                // plain once all filters are cleared.
                Assert.Equal("Property Filter !!!", frm_Main.btn_PropertyFilter.Text);

                frm_Filters.chk_Struck.Checked = false;
                // Index 0 is the entry that stops filtering by interest, as the full count of
                // three afterwards shows.
                frm_Filters.ddl_Interested.SelectedIndex = 0;
                frm_Filters.txt_MapNumber.Text = "";
                Assert.Equal(3, GridRows(frm_Main));
                Assert.Equal("Property Filter", frm_Main.btn_PropertyFilter.Text);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void FilterWindowXOnlyHidesItAndMainFormClosesIt()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            PropertyFilterForm frm_Filters;
            try
            {
                frm_Main.ShowFilters(true);
                frm_Filters = frm_Main.frm_Filters;
                frm_Filters.txt_OwnerName.Text = "Homer";

                // Closing with the X only hides the window and unchecks the toolbar button.
                // Reopening returns the same instance with the owner name still typed in.
                frm_Filters.Close();
                Pump();

                Assert.False(frm_Filters.IsDisposed);
                Assert.False(frm_Filters.Visible);
                Assert.False(frm_Main.btn_PropertyFilter.Checked);
                frm_Main.ShowFilters(true);
                Assert.Same(frm_Filters, frm_Main.frm_Filters);
                Assert.Equal("Homer", frm_Filters.txt_OwnerName.Text);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
            // Once MainForm has closed, the filter form has NowClosing set and is disposed.
            Assert.True(frm_Filters.NowClosing);
            Assert.True(frm_Filters.IsDisposed);
        }

        [Fact]
        public void ColumnChooserHidesAndShowsListColumns()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                DataGridView dg = frm_Main.frm_List.obj_PropertyList.dg_PropertyList;
                // ListType "List" makes the chooser edit the on-screen columns of the grid it was
                // given, so VisiblePrintColumns stays empty.
                ColumnChooserForm frm_Columns = new ColumnChooserForm(dg);
                frm_Columns.ListType = "List";
                frm_Columns.Show();
                Pump();
                CheckedListBox lst_Columns = TestHelper.Find<CheckedListBox>(frm_Columns, "lst_Columns");
                // Notes and columns without a header are not offered in the chooser.
                Assert.False(lst_Columns.Items.Contains("Notes"));
                Assert.False(lst_Columns.Items.Contains(""));
                SetChecked(lst_Columns, "Owner", false);
                SetChecked(lst_Columns, "Acres", true);
                // OK sets DialogResult, and RefreshGrid is called before column visibility is
                // checked.
                TestHelper.Find<Button>(frm_Columns, "btn_OK").PerformClick();
                Assert.Equal(DialogResult.OK, frm_Columns.DialogResult);
                frm_Main.frm_List.obj_PropertyList.RefreshGrid();

                Assert.False(dg.Columns["col_Owner"].Visible);
                Assert.True(dg.Columns["col_Acres"].Visible);
                Assert.True(dg.Columns["col_MapNumber"].Visible);
                Assert.Empty(Globals.obj_PropertyList.VisiblePrintColumns);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void ColumnChooserSetsThePrintedColumns()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                DataGridView dg = frm_Main.frm_List.obj_PropertyList.dg_PropertyList;
                PrintPreviewForm frm_Preview = new PrintPreviewForm();
                frm_Preview.PrintType = "List";
                frm_Preview.dg_Properties = dg;
                frm_Preview.Show();
                Pump();
                // The chooser opened from the preview toolbar is modal. This handler unticks Total
                // Value, ticks Owner and presses OK.
                Timer tmr = TestHelper.OnModal<ColumnChooserForm>(delegate (ColumnChooserForm frm)
                {
                    CheckedListBox lst_Columns = TestHelper.Find<CheckedListBox>(frm, "lst_Columns");
                    SetChecked(lst_Columns, "Total Value", false);
                    SetChecked(lst_Columns, "Owner", true);
                    TestHelper.Find<Button>(frm, "btn_OK").PerformClick();
                });
                // PerformClick returns only after the modal chooser has closed, so the Timer can
                // be stopped straight after.
                TestHelper.Find<ToolStrip>(frm_Preview, "toolStrip1").Items["btn_ChooseColumns"].PerformClick();
                tmr.Stop();
                Pump();

                // The printed columns, in order, become Map Number, Description and Owner, and the
                // grid shows that set while the preview is open. Closing the preview brings back
                // County, which the print set had hidden.
                Assert.Equal(new[] { "Map Number", "Description", "Owner" }, Globals.obj_PropertyList.VisiblePrintColumns);
                Assert.True(dg.Columns["col_Owner"].Visible);
                Assert.False(dg.Columns["col_TotalValue"].Visible);
                Assert.False(dg.Columns["col_County"].Visible);
                frm_Preview.Close();
                Assert.True(dg.Columns["col_County"].Visible);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        /// <summary>
        /// Opens File > Print > Current List (or the File > Print entry MenuItem names) as the menu
        /// does and runs Act on the preview; an exception thrown by a preview button is returned.
        /// </summary>
        private static Exception OnCurrentListPreview(MainForm frm_Main, Action<PrintPreviewForm, ToolStripItemCollection> Act, string MenuItem = "currentListToolStripMenuItem")
        {
            Exception obj_Thrown = null;
            Timer tmr_Preview = TestHelper.OnModal<PrintPreviewForm>(delegate (PrintPreviewForm frm)
            {
                // An exception from Act is caught and handed back so the caller can assert on it.
                // The preview is closed either way, so the menu click can return.
                try
                {
                    Act(frm, TestHelper.Find<ToolStrip>(frm, "toolStrip1").Items);
                }
                catch (Exception ex)
                {
                    obj_Thrown = ex;
                }
                frm.Close();
            });
            // The menu item is searched for by name through the menu's nested items.
            TestHelper.MenuItem(frm_Main.menuStrip1.Items, MenuItem).PerformClick();
            tmr_Preview.Stop();
            return obj_Thrown;
        }

        private static int CompletedPrintJobs()
        {
            // lpstat -W completed -o PDF prints one line per completed job on the PDF destination,
            // so the number of non-empty lines is the job count.
            System.Diagnostics.ProcessStartInfo obj_Start = new System.Diagnostics.ProcessStartInfo("lpstat", "-W completed -o PDF");
            obj_Start.UseShellExecute = false;
            obj_Start.RedirectStandardOutput = true;
            using (System.Diagnostics.Process obj_Lpstat = System.Diagnostics.Process.Start(obj_Start))
            {
                string str_Jobs = obj_Lpstat.StandardOutput.ReadToEnd();
                // The output is read to the end before WaitForExit, so a full output pipe cannot
                // stall lpstat.
                obj_Lpstat.WaitForExit();
                return str_Jobs.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        [Fact]
        public void PrintButtonSendsTheListToThePrinter()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            // The count taken before printing is the baseline, so earlier completed jobs are not
            // counted.
            int int_Jobs = CompletedPrintJobs();
            // Mono's print dialog: OK on the PDF printer it shows
            Timer tmr_Dialog = TestHelper.OnModal<Form>(delegate (Form frm)
            {
                // The preview is left to OnCurrentListPreview, and any other modal form is treated
                // as the print dialog whose OK button is pressed.
                if (frm is PrintPreviewForm) return;
                foreach (Control ctl in frm.Controls)
                    if (ctl is Button && ctl.Text == "OK")
                        ((Button)ctl).PerformClick();
            });
            try
            {
                Assert.Null(OnCurrentListPreview(frm_Main, (frm, arr_Items) => arr_Items["btn_Print"].PerformClick()));
                DateTime dt_Until = DateTime.Now.AddSeconds(30);
                // The job finishes after PerformClick returns, so the count is polled every 200 ms
                // for up to 30 seconds. The assert then requires exactly one new job.
                while (CompletedPrintJobs() == int_Jobs && DateTime.Now < dt_Until)
                    System.Threading.Thread.Sleep(200);
                Assert.Equal(int_Jobs + 1, CompletedPrintJobs());
            }
            finally
            {
                tmr_Dialog.Stop();
                // The Timer's Tag is read as the list of forms it dealt with, and each of them is
                // disposed.
                foreach (Form frm in (List<Form>)tmr_Dialog.Tag)
                    frm.Dispose();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void ZoomInEnlargesAndZoomOutShrinksThePreview()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            List<double> arr_Zooms = new List<double>();
            int int_NameWidth = 0;
            try
            {
                Exception obj_Thrown = OnCurrentListPreview(frm_Main, delegate (PrintPreviewForm frm, ToolStripItemCollection arr_Items)
                {
                    PrintPreviewControl ctl_Preview = TestHelper.Find<PrintPreviewControl>(frm, "printPreviewControl1");
                    int_NameWidth = ((ToolStripTextBox)arr_Items["txt_PrintoutName"]).TextBox.Width;
                    arr_Zooms.Add(ctl_Preview.Zoom);
                    // Two zoom-ins followed by two zoom-outs. arr_Zooms holds the starting zoom
                    // and each of the four results, so entries 1 and 2 must each grow and entries
                    // 3 and 4 must each shrink.
                    foreach (string str_Button in new[] { "btn_ZoomIn", "btn_ZoomIn", "btn_ZoomOut", "btn_ZoomOut" })
                    {
                        arr_Items[str_Button].PerformClick();
                        arr_Zooms.Add(ctl_Preview.Zoom);
                    }
                });
                Assert.Null(obj_Thrown);
                Assert.True(arr_Zooms[1] > arr_Zooms[0] && arr_Zooms[2] > arr_Zooms[1]);
                Assert.True(arr_Zooms[3] < arr_Zooms[2] && arr_Zooms[4] < arr_Zooms[3]);
                // Mono left the name box no wider than a pixel
                Assert.Equal(100, int_NameWidth);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void RefreshPreviewShowsTheFirstPageAgain()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            List<string> arr_Shown = new List<string>();
            try
            {
                // File > Print > All Details: one page a property
                Exception obj_Thrown = OnCurrentListPreview(frm_Main, delegate (PrintPreviewForm frm, ToolStripItemCollection arr_Items)
                {
                    PrintPreviewControl ctl_Preview = TestHelper.Find<PrintPreviewControl>(frm, "printPreviewControl1");
                    Pump();
                    // Presses Last, then Refresh Preview (toolStripButton1), then Next. Each entry
                    // pairs the control's 1-based StartPage with the page label text.
                    foreach (string str_Button in new[] { "btn_LastPage", "toolStripButton1", "btn_NextPage" })
                    {
                        arr_Items[str_Button].PerformClick();
                        Pump();
                        arr_Shown.Add((ctl_Preview.StartPage + 1) + " " + arr_Items["lbl_Page"].Text);
                    }
                }, "allToolStripMenuItem");
                Assert.Null(obj_Thrown);
                // Last shows page 3 of 3, Refresh goes back to page 1, and Next then shows page 2,
                // with the label matching the control each time.
                Assert.Equal(new[] { "3 3 of 3", "1 1 of 3", "2 2 of 3" }, arr_Shown);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void PrintCurrentListDrawsEveryRow()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                List<Image> arr_Pages = PrintPages(frm_Main, "List");
                // All three rows fit on a single page of the list.
                Assert.Single(arr_Pages);
                Assert.Equal(3, DrawnRows(arr_Pages[0]));
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void PrintHighlightedListDrawsOnlySelectedRows()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                DataGridView dg = frm_Main.frm_List.obj_PropertyList.dg_PropertyList;
                dg.ClearSelection();
                // Only cells in rows 0 and 2 are selected, so the highlighted list prints just
                // those two rows.
                dg[2, 0].Selected = true;
                dg[2, 2].Selected = true;
                List<Image> arr_Pages = PrintPages(frm_Main, "List of Highlighted");
                Assert.Single(arr_Pages);
                Assert.Equal(2, DrawnRows(arr_Pages[0]));
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void PrintDetailsGivesOnePagePerProperty()
        {
            AddThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // Details prints one page for each of the three properties.
                Assert.Equal(3, PrintPages(frm_Main, "Details").Count);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void PrintDetailsWithPhotosAddsAPageForEachPhoto()
        {
            AddThreeProperties();
            // Two blue 40 by 30 PNGs named 12-34-01 and 12-34-02 are photos of 12-34.
            for (int i = 1; i <= 2; i++)
            {
                Bitmap bmp = new Bitmap(40, 30);
                Graphics.FromImage(bmp).Clear(Color.Blue);
                bmp.Save(Path.Combine(Settings.Default.PhotoDirectory, "12-34-0" + i + ".png"), ImageFormat.Png);
            }
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                List<Image> arr_Pages = PrintPages(frm_Main, "Details with Photos");
                // Three detail pages plus one page per photo gives 3 + 2 = 5. Page index 1 is the
                // first photo page, straight after the details of 12-34.
                Assert.Equal(5, arr_Pages.Count);
                // The photo fills the page below the top margin
                Assert.Equal(Color.Blue.ToArgb(), new Bitmap(arr_Pages[1]).GetPixel(300, 300).ToArgb());
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void ExportDataWritesACsvOfAllProperties()
        {
            AddThreeProperties();
            string str_File = Path.Combine(Settings.Default.DatabaseDirectory, "export.csv");
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // The save dialog is given str_File as the export target.
                Timer tmr = TestHelper.AnswerFileDialog(str_File);
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "exportDataToolStripMenuItem").PerformClick();
                tmr.Stop();
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
            // The file holds the header plus one line per property, 4 in all, in list order.
            // Fields are quoted with inner quotes doubled, so Lot "A", corner is written as "Lot
            // ""A"", corner". Sequence is empty, and Bought 1500m is written as 1500.
            string[] arr_Lines = File.ReadAllLines(str_File);
            Assert.Equal(4, arr_Lines.Length);
            Assert.StartsWith("GUID,SalesDate,CountyName,Sequence,MapNumber,OwnerName,", arr_Lines[0]);
            Assert.StartsWith("\"" + Globals.obj_PropertyList.Properties[0].GUID + "\",", arr_Lines[1]);
            Assert.Contains(",\"Lee\",\"\",\"12-34\",\"Homer\",", arr_Lines[1]);
            Assert.Contains(",\"Lot \"\"A\"\", corner\",", arr_Lines[1]);
            Assert.Contains(",\"1500\",", arr_Lines[1]);
            Assert.Contains(",\"77-01\",", arr_Lines[3]);
        }

        [Fact]
        public void ImportPhotosCopiesPicturesThatThenBelongToTheirProperty()
        {
            AddThreeProperties();
            string str_Source = Path.Combine(Settings.Default.DatabaseDirectory, "camera");
            Directory.CreateDirectory(str_Source);
            // The .jpg is copied and the .txt is not. The copied 12-35-01.jpg then gives 12-35 a
            // photo, while 12-34 still has none.
            File.WriteAllText(Path.Combine(str_Source, "12-35-01.jpg"), "");
            File.WriteAllText(Path.Combine(str_Source, "12-35-02.txt"), "");
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // Mono's folder dialog is a form whose owner is the FolderBrowserDialog
                Timer tmr = TestHelper.OnModal<Form>(delegate (Form frm)
                {
                    ((FolderBrowserDialog)TestHelper.Member<object>(frm, "owner")).SelectedPath = str_Source;
                    // The handler sets the folder path on the dialog found through the form's
                    // owner field, then closes the form with OK.
                    frm.DialogResult = DialogResult.OK;
                });
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "importPhotosToolStripMenuItem").PerformClick();
                tmr.Stop();
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
            Assert.True(File.Exists(Path.Combine(Settings.Default.PhotoDirectory, "12-35-01.jpg")));
            Assert.False(File.Exists(Path.Combine(Settings.Default.PhotoDirectory, "12-35-02.txt")));
            Assert.True(DatabaseHelper.GetPropertyByMapNumber("12-35").HasPhoto);
            Assert.False(DatabaseHelper.GetPropertyByMapNumber("12-34").HasPhoto);
        }

        [Fact]
        public void BackupRestoreAndSaveBringBackTheData()
        {
            AddThreeProperties();
            string str_Backup = Path.Combine(Settings.Default.DatabaseDirectory, "projects.bak");
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                Timer tmr = TestHelper.AnswerFileDialog(str_Backup);
                // Backs up to projects.bak, then removes 12-34 in memory and saves, so both the
                // file and the grid drop to two properties.
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "backupProjectToolStripMenuItem").PerformClick();
                tmr.Stop();
                Assert.True(File.Exists(str_Backup));

                Globals.obj_PropertyList.Properties.RemoveAt(0);
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "saveProjectToolStripMenuItem").PerformClick();
                Assert.DoesNotContain("12-34", File.ReadAllText(Globals.GetPropertyListFile()));
                frm_Main.frm_List.obj_PropertyList.RefreshGrid();
                Assert.Equal(2, GridRows(frm_Main));

                tmr = TestHelper.AnswerFileDialog(str_Backup);
                // Restoring from the backup brings all three back in memory and in the grid. The
                // reload after MainForm closes shows that the file holds three again.
                TestHelper.MenuItem(frm_Main.menuStrip1.Items, "restoreProjectToolStripMenuItem").PerformClick();
                tmr.Stop();
                Assert.Equal(3, GridRows(frm_Main));
                Assert.Equal("12-34", Globals.obj_PropertyList.Properties[0].MapNumber);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
            LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
            Assert.Equal(3, Globals.obj_PropertyList.Properties.Count);
        }

        // Answers the purge form's "Are you sure" with Yes; leaves the ticked exclusions as set
        private static List<string> Purge(Action<PurgeDataForm> SetOptions)
        {
            PurgeDataForm frm_Purge = new PurgeDataForm();
            frm_Purge.Show();
            Pump();
            SetOptions(frm_Purge);
            Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.Yes);
            TestHelper.Find<Button>(frm_Purge, "btn_Purge").PerformClick();
            tmr.Stop();
            // A purge sets DialogResult.OK on the form. The map numbers that are left are returned
            // in list order.
            Assert.Equal(DialogResult.OK, frm_Purge.DialogResult);
            frm_Purge.Dispose();
            List<string> arr_Kept = new List<string>();
            foreach (Property obj_Property in Globals.obj_PropertyList.Properties)
                arr_Kept.Add(obj_Property.MapNumber);
            return arr_Kept;
        }

        [Fact]
        public void PurgeRemovesAllButTheExcludedCountiesAndBoughtProperties()
        {
            AddThreeProperties();
            // 12-36 is a fourth Lee property that is neither bought nor marked with interest.
            TestHelper.AddProperty(Globals.obj_PropertyList.Counties[0], "12-36");
            // With interest not kept and Polk excluded, 12-34 stays as the bought Lee property,
            // 77-01 stays because Polk is excluded, and 12-35 and 12-36 are removed.
            List<string> arr_Kept = Purge(delegate (PurgeDataForm frm)
            {
                TestHelper.Find<CheckBox>(frm, "chk_Interest").Checked = false;
                TestHelper.Find<CheckBox>(frm, "chk_County").Checked = true;
                SetChecked(TestHelper.Find<CheckedListBox>(frm, "lst_Counties"), "Polk", true);
            });
            Assert.Equal(new[] { "12-34", "77-01" }, arr_Kept);
        }

        [Fact]
        public void PurgeKeepsPropertiesWithAnyInterest()
        {
            AddThreeProperties();
            County obj_Lee = Globals.obj_PropertyList.Counties[0];
            // 12-36 is marked "yes" in lower case and 12-37 with another Yes value. With bought no
            // longer kept, both stay beside 12-34, while 12-35 and 77-01, marked "No", are
            // removed.
            TestHelper.AddProperty(obj_Lee, "12-36").Interested = "yes";
            TestHelper.AddProperty(obj_Lee, "12-37").Interested = "Yes, limited interest";
            List<string> arr_Kept = Purge(delegate (PurgeDataForm frm)
            {
                TestHelper.Find<CheckBox>(frm, "chk_Bought").Checked = false;
            });
            Assert.Equal(new[] { "12-34", "12-36", "12-37" }, arr_Kept);
        }
    }
}
