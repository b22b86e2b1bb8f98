/*
 * Tests that start the main window on fresh, per-test data and check the first-run wizard, the
 * trial title, the error window and saving and loading. Each test calls NewDataFolder first. That
 * points the settings at a new temporary folder and swaps in an empty global property list.
 * StartMainForm saves that list, then shows the main window while a timer answers the trial
 * notice. Timers from Answer and OnModal poll every 50 ms for modal windows and keep running until
 * the test stops them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class StartupTests
    {
        [Fact]
        public void MainFormStartsAsTrialOnSavedData()
        {
            TestHelper.NewDataFolder();
            // The county gets one sale date. AddProperty copies the county name and that first
            // sale date onto the property.
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            TestHelper.AddProperty(obj_County, "12-34");

            // StartMainForm saves the global list before showing the window, so the main form
            // loads the county and property just added.
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                Assert.Same(frm_Main, Globals.frm_Main);
                Assert.False(Settings.Default.Registered);
                Assert.StartsWith("Tax Lien Property Manager Pro (Trial Version)", frm_Main.Text);
                Assert.Equal("12-34", Globals.obj_PropertyList.Properties[0].MapNumber);
                // GetTotalRows returns text here, so the single property shows as "1".
                Assert.Equal("1", frm_Main.frm_List.obj_PropertyList.GetTotalRows());
                Assert.Equal(51, Globals.obj_ZipcodeList.States.Count);
                Assert.True(Globals.obj_FieldMapping.MappedFields.Count > 0);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
            // This runs after the finally block, so the mapped field file is checked once the
            // window is closed and disposed.
            Assert.True(File.Exists(Globals.GetMappedFieldFile()));
        }

        [Fact]
        public void FirstRunWizardMakesTheCountyThenOpensANewProperty()
        {
            TestHelper.NewDataFolder();
            // Timers must start before StartMainForm, because the wizard and later dialogs open
            // modally inside Show, and the timers tick inside their message loops.
            Timer tmr_Wizard = TestHelper.OnModal<NewCountyWizardForm>(delegate (NewCountyWizardForm frm)
            {
                TestHelper.Find<Button>(frm, "btn_CreateCounty").PerformClick();
            });
            Timer[] arr_County = CountyTests.FillNewCounty("Lee", new DateTime(2027, 5, 1));
            // MessageBox's own window type is internal, so it is fetched by name from the Windows
            // Forms assembly. Answering Yes should leave a new, unsaved property open, with an
            // empty property ID.
            Timer tmr_Message = TestHelper.Answer(typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm"), DialogResult.Yes);
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                Assert.Equal("Lee", Globals.obj_PropertyList.Counties[0].CountyName);
                Assert.NotNull(frm_Main.frm_PropertyDetails);
                Assert.Equal("", frm_Main.frm_PropertyDetails.str_PropertyID);
            }
            finally
            {
                // Every timer is stopped, so none goes on answering windows opened by later tests.
                tmr_Wizard.Stop();
                arr_County[0].Stop();
                arr_County[1].Stop();
                TestHelper.Close(frm_Main);
                tmr_Message.Stop();
            }
        }

        [Fact]
        public void CancellingTheFirstRunWizardClosesTheProgram()
        {
            TestHelper.NewDataFolder();
            // Cancelling the wizard should close or hide the main window without adding any
            // county.
            Timer tmr_Wizard = TestHelper.Answer<NewCountyWizardForm>(DialogResult.Cancel);
            MainForm frm_Main = TestHelper.StartMainForm();
            tmr_Wizard.Stop();
            Assert.True(frm_Main.IsDisposed || !frm_Main.Visible);
            Assert.Empty(Globals.obj_PropertyList.Counties);
        }

        [Fact]
        public void CaughtErrorIsShownInTheErrorWindow()
        {
            string str_Shown = "";
            // The error window's three boxes are read while it is open, joined with "|", then
            // closed with OK.
            Timer tmr = TestHelper.OnModal<ErrorForm>(delegate (ErrorForm frm)
            {
                str_Shown = frm.txt_Message.Text + "|" + frm.txt_Module.Text + "|" + frm.txt_Details.Text;
                frm.DialogResult = DialogResult.OK;
            });
            try
            {
                throw new InvalidOperationException("Disk full");
            }
            catch (Exception ex)
            {
                // ThrowError opens the error window modally, and the timer acts on it there. The
                // details must hold this test's method name, as the later check shows.
                Globals.ThrowError(ex, "SaveData");
            }
            tmr.Stop();
            Assert.StartsWith("Disk full|SaveData|", str_Shown);
            Assert.Contains("CaughtErrorIsShownInTheErrorWindow", str_Shown);
        }

        [Fact]
        public void PropertyListSurvivesSaveAndLoad()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            Property obj_Property = TestHelper.AddProperty(obj_County, "12-34");
            obj_Property.Bought = 1500m;
            Alert obj_Alert = new Alert();
            obj_Alert.Title = "Call the clerk";
            obj_Alert.Deadline = new DateTime(2027, 4, 2);
            Globals.obj_PropertyList.Alerts.Add(obj_Alert);
            PhoneEntry obj_Contact = new PhoneEntry();
            obj_Contact.LastName = "Smith";
            Globals.obj_PropertyList.PhoneList.Add(obj_Contact);
            Globals.obj_PropertyList.VisibleListColumns.Add("Owner Name");
            Globals.obj_PropertyList.TotalBudgeted = 25000m;

            // Saving and then loading the same file replaces Globals.obj_PropertyList, so the next
            // line reads the loaded copy and not the list built above.
            LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
            LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());

            PropertyList obj_Loaded = Globals.obj_PropertyList;
            Assert.Equal("12-34", obj_Loaded.Properties[0].MapNumber);
            Assert.Equal(1500m, obj_Loaded.Properties[0].Bought);
            Assert.Equal(obj_County.GUID, obj_Loaded.Counties[0].GUID);
            Assert.Equal(new DateTime(2027, 5, 1), obj_Loaded.Counties[0].SalesDates[0].CurrentSalesDate);
            Assert.Equal("Call the clerk", obj_Loaded.Alerts[0].Title);
            Assert.Equal("", obj_Loaded.Alerts[0].CountyID);
            Assert.Equal(new DateTime(2027, 4, 2), obj_Loaded.Alerts[0].Deadline);
            Assert.Equal("Smith", obj_Loaded.PhoneList[0].LastName);
            Assert.Equal("Owner Name", obj_Loaded.VisibleListColumns[0]);
            Assert.Equal(25000m, obj_Loaded.TotalBudgeted);
        }
    }
}
