/*
 * Tests importing property rows from CSV and XLS files, both through ImportFileForm as a user
 * would and through ImportHelper directly. Test files are written into the fresh data folder with
 * a fixed header row. XLS files are built with NPOI's HSSF workbook, and each file gets a new GUID
 * name so files within one test never collide. Results are checked by reloading the saved property
 * list or by reading ImportHelper.PropertyData. The tests cover parsed fields, sale dates,
 * override prompts, the trial limit, cancelling and error reporting. Form members are reached by
 * name through TestHelper.Member, and dialogs raised during a load are answered by timers started
 * before the click.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Six column titles, and every data row below supplies six values in this order.
        /// </summary>
        private static readonly string[] arr_Header = { "Map Number", "Sales Date", "Owner Name", "Property Address", "Mailing Address 2", "Owner Death" };

        // A fresh data folder with the default field mapping, as MainForm loads it
        private static string NewImportFolder()
        {
            string str_Dir = TestHelper.NewDataFolder();
            LocalDataHelper.LoadMappedFields(Globals.GetMappedFieldFile(), false);
            // The loaders copy the file into local application data first
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            return str_Dir;
        }

        private static string WriteCsv(string Dir, params string[][] Rows)
        {
            // The "N" format gives 32 hex digits with no dashes, so each file gets its own name.
            string str_File = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".csv");
            // Cells are joined with bare commas and never quoted, so test values must not contain
            // commas.
            File.WriteAllLines(str_File, new[] { string.Join(",", arr_Header) }.Concat(Rows.Select(r => string.Join(",", r))).ToArray());
            return str_File;
        }

        private static string WriteXls(string Dir, params string[][] Rows)
        {
            return WriteXls(Dir, arr_Header, Rows);
        }

        // Empty cells are left out, as a spreadsheet program leaves them
        private static string WriteXls(string Dir, string[] Header, string[][] Rows)
        {
            string str_File = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook obj_Book = new HSSFWorkbook();
            ISheet obj_Sheet = obj_Book.CreateSheet("Sheet1");
            // The header becomes row 0, and the data rows follow from row 1.
            string[][] arr_Rows = new[] { Header }.Concat(Rows).ToArray();
            for (int i = 0; i < arr_Rows.Length; i++)
            {
                IRow obj_Row = obj_Sheet.CreateRow(i);
                // Column index j is kept even when a cell is skipped, so a blank leaves a gap
                // rather than shifting later cells left.
                for (int j = 0; j < arr_Rows[i].Length; j++)
                    if (arr_Rows[i][j] != "")
                        obj_Row.CreateCell(j).SetCellValue(arr_Rows[i][j]);
            }
            // The using block closes the stream after Write, so the loaders can open the finished
            // file.
            using (FileStream obj_Stream = File.Create(str_File))
                obj_Book.Write(obj_Stream);
            return str_File;
        }

        // Picks the file and county and loads it, as a user of Tools > Import would
        private static ImportFileForm LoadThroughForm(string FileName, string County)
        {
            ImportFileForm frm_Import = new ImportFileForm();
            frm_Import.Show();
            Application.DoEvents();
            TestHelper.Member<TextBox>(frm_Import, "txt_FileName").Text = FileName;
            // SelectedItem is set to the county name string, so the combo box must already list
            // that county.
            TestHelper.Member<ComboBox>(frm_Import, "ddl_County").SelectedItem = County;
            TestHelper.Member<Button>(frm_Import, "btn_Load").PerformClick();
            return frm_Import;
        }

        // ... and then imports
        private static void ImportThroughForm(string FileName, string County, DialogResult OverrideAnswer)
        {
            ImportFileForm frm_Import = LoadThroughForm(FileName, County);
            // The grid must show loaded rows before Import is pressed.
            Assert.True(TestHelper.Member<DataGridView>(frm_Import, "dg_Properties").Rows.Count > 0);

            // Answers the property override window that an already imported map number brings up,
            // and the answer decides whether the stored property is overwritten.
            Timer tmr = TestHelper.Answer<PropertyOverrideForm>(OverrideAnswer);
            TestHelper.Member<Button>(frm_Import, "btn_Import").PerformClick();
            tmr.Stop();
            frm_Import.Close();
            frm_Import.Dispose();
        }

        private static void AssertImportedAndSaved(string FileName)
        {
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // With two counties seeded, the rows must land in the county picked in the form, not
            // in the first one.
            TestHelper.AddCounty("Collier", new DateTime(2027, 5, 1));

            ImportThroughForm(FileName, "Collier", DialogResult.Cancel);

            LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
            Assert.Equal(2, Globals.obj_PropertyList.Properties.Count);
            Property obj_First = Globals.obj_PropertyList.Properties[0];
            Assert.Equal("10-01", obj_First.MapNumber);
            Assert.Equal("Collier", obj_First.CountyName);
            Assert.Equal("John Smith", obj_First.OwnerName);
            Assert.Equal("12 Oak St", obj_First.PhysicalAddressStreet1);
            // The file has no state column, so this value is filled in from outside the file.
            Assert.Equal("Florida", obj_First.PhysicalAddressState);
            // Properties[1] is the Lee row. Its 2027-06-01 date must also be added to Collier's
            // sales dates.
            Assert.Equal(new DateTime(2027, 6, 1), Globals.obj_PropertyList.Properties[1].SalesDate);
            Assert.Contains(DatabaseHelper.GetCountyByName("Collier").SalesDates, d => d.CurrentSalesDate == new DateTime(2027, 6, 1));
        }

        /// <summary>
        /// The two trailing empty strings leave Mailing Address 2 and Owner Death blank, and
        /// WriteXls writes no cells for them.
        /// </summary>
        private static readonly string[] arr_Smith = { "10-01", "2027-05-01", "John Smith", "12 Oak St", "", "" };
        private static readonly string[] arr_Lee = { "10-02", "2027-06-01", "Ann Lee", "3 Gulf Dr", "", "" };

        [Fact]
        public void CsvFileImportsIntoChosenCounty()
        {
            string str_Dir = NewImportFolder();
            AssertImportedAndSaved(WriteCsv(str_Dir, arr_Smith, arr_Lee));
        }

        [Fact]
        public void XlsFileImportsIntoChosenCounty()
        {
            string str_Dir = NewImportFolder();
            AssertImportedAndSaved(WriteXls(str_Dir, arr_Smith, arr_Lee));
        }

        [Fact]
        public void ReimportFollowsPropertyOverrideAnswer()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            ImportThroughForm(WriteCsv(str_Dir, arr_Smith), "Lee", DialogResult.Cancel);
            string str_Again = WriteCsv(str_Dir, new[] { "10-01", "2027-05-01", "Mary Jones", "", "", "" });

            // Cancel at the override window keeps the first owner.
            ImportThroughForm(str_Again, "Lee", DialogResult.Cancel);
            Assert.Single(Globals.obj_PropertyList.Properties);
            Assert.Equal("John Smith", Globals.obj_PropertyList.Properties[0].OwnerName);

            // Yes overwrites the owner, but the empty address in the second file does not blank
            // the stored street.
            ImportThroughForm(str_Again, "Lee", DialogResult.Yes);
            Assert.Single(Globals.obj_PropertyList.Properties);
            Assert.Equal("Mary Jones", Globals.obj_PropertyList.Properties[0].OwnerName);
            Assert.Equal("12 Oak St", Globals.obj_PropertyList.Properties[0].PhysicalAddressStreet1);
        }

        [Fact]
        public void BuyNowAtTrialLimitOpensOneRegistrationWindow()
        {
            string str_Dir = NewImportFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // Four properties already exist. The final assertion expects only one of the file's
            // two rows to be loaded before the limit stops the load.
            for (int i = 1; i <= 4; i++)
                TestHelper.AddProperty(obj_County, "12-3" + i);
            // The loader shows the purchase notice on its own thread: Buy Now is pressed there
            System.Threading.Timer tmr_BuyNow = new System.Threading.Timer(delegate
            {
                try
                {
                    // OpenForms is copied to an array because forms open and close on other
                    // threads meanwhile. An InvalidOperationException from that is ignored, and
                    // the next tick, 100 ms later, tries again.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                        if (frm is PurchaseNotificationForm && frm.Visible)
                            frm.BeginInvoke((MethodInvoker)delegate { frm.DialogResult = DialogResult.OK; });
                }
                catch (InvalidOperationException) { }
            }, null, 100, 100);
            ImportFileForm frm_Import = LoadThroughForm(WriteCsv(str_Dir, arr_Smith, arr_Lee), "Lee");
            // The timer is disposed once the load returns, so no more Buy Now presses happen.
            tmr_BuyNow.Dispose();
            // Twenty rounds of 20 ms sleeps with DoEvents, about 400 ms in all, give the
            // registration window time to open.
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Form[] arr_Registration = Application.OpenForms.Cast<Form>().Where(f => f is ProductRegistrationForm).ToArray();
            foreach (Form frm in arr_Registration)
                frm.Dispose();
            frm_Import.Dispose();
            // Exactly one registration window is expected, even though the timer may press OK more
            // than once.
            Assert.Single(arr_Registration);
            Assert.Single(TestHelper.Member<ImportHelper>(frm_Import, "obj_Importer").PropertyData);
        }

        // Loads the rows as the import form has ImportHelper do it
        private static void LoadBoth(string Dir, bool Overwrite, string[] Row, Action<Property> Check)
        {
            // The same row goes through a CSV file and an XLS file, so both readers must give the
            // same property.
            foreach (string str_File in new[] { WriteCsv(Dir, Row), WriteXls(Dir, Row) })
            {
                ImportHelper obj_Importer = new ImportHelper();
                obj_Importer.FileName = str_File;
                obj_Importer.County = "Lee";
                obj_Importer.SalesDate = new DateTime(2027, 5, 1);
                obj_Importer.OverwriteFields = Overwrite;
                obj_Importer.LoadData();
                Check(obj_Importer.PropertyData.Single());
            }
        }

        [Fact]
        public void OwnerAddressCityAndStateColumnIsRead()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // "Springfield IL 62704" in Mailing Address 2 must come out as city Springfield, state
            // IL and ZIP 62704.
            LoadBoth(str_Dir, false, new[] { "10-01", "2027-05-01", "John Smith", "", "Springfield IL 62704", "" }, obj_Property =>
            {
                Assert.Equal("Springfield", obj_Property.OwnerAddressCity);
                Assert.Equal("IL", obj_Property.OwnerAddressState);
                Assert.Equal("62704", obj_Property.OwnerAddressZip);
            });
        }

        [Fact]
        public void DeathColumnSetsOwnerDeath()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // OverwriteFields is true here, and the Owner Death text must be kept as written.
            LoadBoth(str_Dir, true, new[] { "10-01", "2027-05-01", "John Smith", "", "", "Deceased 2019" }, obj_Property =>
                Assert.Equal("Deceased 2019", obj_Property.OwnerDeath));
        }

        [Fact]
        public void LoadRefusesOtherFileTypes()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // The extension is .txt but the content is a valid header, so only the extension can
            // cause the refusal.
            string str_File = Path.Combine(str_Dir, "list.txt");
            File.WriteAllText(str_File, string.Join(",", arr_Header));
            ImportFileForm frm_Import = new ImportFileForm();
            frm_Import.Show();
            Application.DoEvents();
            TestHelper.Member<TextBox>(frm_Import, "txt_FileName").Text = str_File;
            // Answers the message the refusal brings up, so PerformClick can return.
            Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.OK);
            TestHelper.Member<Button>(frm_Import, "btn_Load").PerformClick();
            tmr.Stop();
            // A refused file leaves Import disabled and no progress window open.
            Assert.False(TestHelper.Member<Button>(frm_Import, "btn_Import").Enabled);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LoadDataProgressForm);
            frm_Import.Close();
            frm_Import.Dispose();
        }

        [Fact]
        public void XlsHeaderGapKeepsLaterColumnsInPlace()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            ImportHelper obj_Importer = new ImportHelper();
            // The blank third header cell is not written, so Owner Name sits in column 3 and must
            // be read from there.
            obj_Importer.FileName = WriteXls(str_Dir, new[] { "Map Number", "Sales Date", "", "Owner Name" },
                new[] { new[] { "10-01", "2027-05-01", "", "John Smith" } });
            obj_Importer.County = "Lee";
            obj_Importer.LoadData();
            Assert.Equal("John Smith", obj_Importer.PropertyData.Single().OwnerName);
        }

        [Fact]
        public void EmptySaleDateCellKeepsTheDefaultDate()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // The second cell is blank, so this row has no sale date of its own.
            string[] arr_NoDate = { "10-02", "", "Ann Lee", "", "", "" };
            foreach (string str_File in new[] { WriteCsv(str_Dir, arr_Smith, arr_NoDate), WriteXls(str_Dir, arr_Smith, arr_NoDate) })
            {
                ImportHelper obj_Importer = new ImportHelper();
                obj_Importer.FileName = str_File;
                obj_Importer.County = "Lee";
                // The dateless row must take the importer's SalesDate, 2027-07-01, as its date.
                obj_Importer.SalesDate = new DateTime(2027, 7, 1);
                // Any modal window during this load is answered, so LoadData can return.
                Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.OK);
                obj_Importer.LoadData();
                tmr.Stop();
                Assert.Equal(2, obj_Importer.PropertyData.Count);
                // Index 1 is arr_NoDate, while arr_Smith keeps its own date.
                Assert.Equal(new DateTime(2027, 7, 1), obj_Importer.PropertyData[1].SalesDate);
            }
        }

        [Fact]
        public void CancelStopsTheLoad()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // Rows without a map number are read and dropped, so the trial limit is never reached
            string str_File = WriteCsv(str_Dir, Enumerable.Repeat(new[] { "", "2027-05-01", "John Smith", "", "", "" }, 5000).ToArray());
            // Cancel is pressed on the progress window as soon as it shows.
            Timer tmr = TestHelper.OnModal<LoadDataProgressForm>(frm => TestHelper.Member<Button>(frm, "btn_Cancel").PerformClick());
            ImportFileForm frm_Import = LoadThroughForm(str_File, "Lee");
            tmr.Stop();
            ImportHelper obj_Importer = TestHelper.Member<ImportHelper>(frm_Import, "obj_Importer");
            frm_Import.Close();
            frm_Import.Dispose();
            // The upper bound proves the load stopped short of its end. If TotalProgress were 100,
            // CurrentProgress would have to be 98 or less.
            Assert.InRange(obj_Importer.CurrentProgress, 0, obj_Importer.TotalProgress - 2);
        }

        [Fact]
        public void PropertyThatFailsToImportIsReported()
        {
            string str_Dir = NewImportFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            ImportFileForm frm_Import = LoadThroughForm(WriteCsv(str_Dir, arr_Smith), "Lee");
            // The county is deleted in another window before Import is pressed
            Globals.obj_PropertyList.Counties.Clear();
            TestHelper.Member<Button>(frm_Import, "btn_Import").PerformClick();
            // The status text is read before Close, while the form still exists.
            string str_Status = TestHelper.Member<TextBox>(frm_Import, "txt_Status").Text;
            frm_Import.Close();
            frm_Import.Dispose();
            // The failure names the map number in the status box, and no property is added.
            Assert.Contains("Error importing property '10-01'", str_Status);
            Assert.Empty(Globals.obj_PropertyList.Properties);
        }
    }
}
