/*
 * Covers the property detail form and the property list grid as driven from MainForm. The tests
 * save a new property, refuse a blank map number, step to the next map with its photos and
 * documents, and jump by map index. They also check that one grid row stays selected, that photos
 * are deleted by exact map number, that the county dropdown refreshes, and that a duplicate
 * attachment is reported. Each test builds its data in a fresh folder with TestHelper, starts
 * MainForm and closes it in finally. The private members btn_ShowPropertyList_Click,
 * ChangeMapIndex and DeleteProperty are invoked by reflection with the arguments they take.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.UserControls;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class PropertyDetailTests
    {
        /// <summary>
        /// Adds three Lee properties whose map numbers and sequences are both "1", "2" and "3", so
        /// position n in the list is map number n. The county is returned so callers can add to it.
        /// </summary>
        static County ThreeProperties()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            foreach (string str_Map in new string[] { "1", "2", "3" })
                TestHelper.AddProperty(obj_County, str_Map).Sequence = str_Map;
            return obj_County;
        }

        [Fact]
        public void NewPropertyIsSavedThroughSaveProperty()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // An empty ID makes OpenProperty open a blank detail form for a new property, as
                // the checks on Properties[0] show.
                frm_Main.OpenProperty("");
                PropertyDetailForm frm = frm_Main.frm_PropertyDetails;
                frm.txt_MapNumber.Text = "12-34";
                // txt_Bought and ddl_RedeemedType are found by name as plain Controls, so only
                // their Text is set. SaveProperty must turn "1500" into the decimal 1500m.
                TestHelper.Find<Control>(frm, "txt_Bought").Text = "1500";
                TestHelper.Find<Control>(frm, "ddl_RedeemedType").Text = "Redeemed";

                // When the save succeeds, the property takes its county name and sales date from
                // the only county. The form's str_PropertyID becomes the property's GUID, the grid
                // shows one row, and the map number is found in the file.
                Assert.True(frm.SaveProperty());

                Property p = Globals.obj_PropertyList.Properties[0];
                Assert.Equal(p.GUID, frm.str_PropertyID);
                Assert.Equal("Lee", p.CountyName);
                Assert.Equal(new DateTime(2027, 5, 1), p.SalesDate);
                Assert.Equal(1500m, p.Bought);
                Assert.Equal("Redeemed", p.RedeemedType);
                // GetTotalRows returns the row count as a string.
                Assert.Equal("1", frm_Main.frm_List.obj_PropertyList.GetTotalRows());
                Assert.Contains("12-34", File.ReadAllText(Globals.GetPropertyListFile()));
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void BlankMapNumberIsRefused()
        {
            TestHelper.NewDataFolder();
            TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            MainForm frm_Main = TestHelper.StartMainForm();
            // The Timer gives No to any dialog raised while saving, so the refused save cannot
            // hang the test.
            Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.No);
            try
            {
                frm_Main.OpenProperty("");
                // A single space counts as blank: SaveProperty returns false and no property is
                // added.
                frm_Main.frm_PropertyDetails.txt_MapNumber.Text = " ";

                Assert.False(frm_Main.frm_PropertyDetails.SaveProperty());
                Assert.Empty(Globals.obj_PropertyList.Properties);
            }
            finally
            {
                TestHelper.Close(frm_Main);
                tmr.Stop();
            }
        }

        [Fact]
        public void NextMapShowsNextPropertyWithItsFilesThenListReturns()
        {
            ThreeProperties();
            Property obj_Second = Globals.obj_PropertyList.Properties[1];
            // A 4 by 3 bitmap named 2-1.jpg is a photo of map 2, and deed.txt inside the folder
            // named by the second property's GUID is that property's one document.
            new Bitmap(4, 3).Save(Path.Combine(Settings.Default.PhotoDirectory, "2-1.jpg"));
            Directory.CreateDirectory(Path.Combine(Settings.Default.DocumentDirectory, obj_Second.GUID));
            File.WriteAllText(Path.Combine(Settings.Default.DocumentDirectory, obj_Second.GUID, "deed.txt"), "deed");
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                // SelectFirstProperty returns the first row's ID, which opens map 1, so NextMap
                // must reach map 2 and load that property's files.
                frm_Main.OpenProperty(frm_Main.frm_List.obj_PropertyList.SelectFirstProperty());
                TestHelper.Member<ToolStripButton>(frm_Main, "btn_NextMap").PerformClick();

                PropertyDetailForm frm = frm_Main.frm_PropertyDetails;
                Assert.Equal("2", frm.obj_CurrentProperty.MapNumber);
                Assert.Equal("2", frm.txt_MapNumber.Text);
                Assert.Equal("2", frm_Main.txt_MapIndex.Text);
                // Mono left the box no wider than a pixel, so the index never showed
                Assert.Equal(65, frm_Main.txt_MapIndex.TextBox.Width);
                Assert.Equal(1, TestHelper.Find<Control>(frm, "pnl_Photos").Controls.Count);
                Assert.Equal(1, TestHelper.Find<ListView>(frm, "lst_Documents").Items.Count);

                // Invoked with a null sender and null args. Going back to the list must close the
                // detail form, leaving frm_PropertyDetails null, and disable the button that shows
                // the list.
                typeof(MainForm).GetMethod("btn_ShowPropertyList_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm_Main, new object[] { null, null });
                Assert.Null(frm_Main.frm_PropertyDetails);
                Assert.False(frm_Main.btn_ShowPropertyList.Enabled);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void MapIndexOpensPropertyAtThatIndex()
        {
            ThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                frm_Main.OpenProperty(frm_Main.frm_List.obj_PropertyList.SelectFirstProperty());
                // Typing 3 alone does nothing. ChangeMapIndex reads the box and opens the property
                // at that 1-based index, here map 3.
                frm_Main.txt_MapIndex.Text = "3";
                typeof(MainForm).GetMethod("ChangeMapIndex", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm_Main, null);

                Assert.Equal("3", frm_Main.frm_PropertyDetails.obj_CurrentProperty.MapNumber);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void RefreshGridAndMapIndexLeaveOneRowSelected()
        {
            ThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                PropertyListControl ctl = frm_Main.frm_List.obj_PropertyList;
                // SelectPropertyAtIndex counts from 1, so index 3 is row 2. After RefreshGrid
                // exactly one cell is selected, still on row 2. Moving to index 2 must clear that
                // selection and leave one cell on row 1.
                ctl.SelectPropertyAtIndex(3);
                ctl.RefreshGrid();
                Assert.Equal(1, ctl.dg_PropertyList.SelectedCells.Count);
                Assert.Equal(2, ctl.dg_PropertyList.SelectedCells[0].RowIndex);

                ctl.SelectPropertyAtIndex(2);
                Assert.Equal(1, ctl.dg_PropertyList.SelectedCells.Count);
                Assert.Equal(1, ctl.dg_PropertyList.SelectedCells[0].RowIndex);
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void DeletingPropertyKeepsPhotosOfLongerMapNumber()
        {
            TestHelper.NewDataFolder();
            County obj_County = TestHelper.AddCounty("Lee", new DateTime(2027, 5, 1));
            // Map 12-3 is a prefix of 12-34, so the photo names 12-3-1.jpg and 12-34-1.jpg both
            // start with 12-3. Deleting 12-3 must remove only its own photo.
            TestHelper.AddProperty(obj_County, "12-3").Sequence = "1";
            TestHelper.AddProperty(obj_County, "12-34").Sequence = "2";
            File.WriteAllText(Path.Combine(Settings.Default.PhotoDirectory, "12-3-1.jpg"), "");
            File.WriteAllText(Path.Combine(Settings.Default.PhotoDirectory, "12-34-1.jpg"), "");
            MainForm frm_Main = TestHelper.StartMainForm();
            // Yes is given to any dialog shown while the Timer runs, so the deletion goes ahead.
            Timer tmr = TestHelper.Answer(typeof(Form), DialogResult.Yes);
            try
            {
                PropertyListControl ctl = frm_Main.frm_List.obj_PropertyList;
                // Only row 0, the property with sequence 1 (12-3), is selected, so DeleteProperty
                // acts on that property alone.
                ctl.dg_PropertyList.ClearSelection();
                ctl.dg_PropertyList.Rows[0].Selected = true;
                typeof(PropertyListControl).GetMethod("DeleteProperty", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { false });

                Assert.Equal("12-34", Globals.obj_PropertyList.Properties[0].MapNumber);
                Assert.False(File.Exists(Path.Combine(Settings.Default.PhotoDirectory, "12-3-1.jpg")));
                Assert.True(File.Exists(Path.Combine(Settings.Default.PhotoDirectory, "12-34-1.jpg")));
            }
            finally
            {
                tmr.Stop();
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void NewCountyAppearsInDropdownAfterItsUse()
        {
            County obj_County = ThreeProperties();
            MainForm frm_Main = TestHelper.StartMainForm();
            try
            {
                PropertyListControl ctl = frm_Main.frm_List.obj_PropertyList;
                ToolStripComboBox ddl_County = TestHelper.Member<ToolStripComboBox>(ctl, "ddl_County");
                // Lee is chosen before Collier exists. RefreshGrid must still rebuild the
                // dropdown's items so that they include the new county.
                ddl_County.SelectedItem = "Lee";
                TestHelper.AddCounty("Collier", new DateTime(2027, 6, 1));
                ctl.RefreshGrid();

                Assert.Contains("Collier", ddl_County.Items.Cast<object>());
            }
            finally
            {
                TestHelper.Close(frm_Main);
            }
        }

        [Fact]
        public void AttachingAFileOfTheSameNameAgainIsReported()
        {
            ThreeProperties();
            // The file to attach is placed in the database folder, so each attach copies it from
            // outside the document folder.
            string str_File = Path.Combine(Settings.Default.DatabaseDirectory, "deed.txt");
            File.WriteAllText(str_File, "deed");
            MainForm frm_Main = TestHelper.StartMainForm();
            int int_Errors = 0;
            // Counts each ErrorForm shown and closes it with OK.
            Timer tmr_Error = TestHelper.OnModal<ErrorForm>(delegate (ErrorForm frm)
            {
                int_Errors++;
                frm.DialogResult = DialogResult.OK;
            });
            // Offers str_File to each file dialog while the Timer runs, so both clicks pick the
            // same file.
            Timer tmr = TestHelper.AnswerFileDialog(str_File);
            try
            {
                frm_Main.OpenProperty(frm_Main.frm_List.obj_PropertyList.SelectFirstProperty());
                PropertyDetailForm frm_Details = frm_Main.frm_PropertyDetails;
                Button btn_Add = TestHelper.Find<Button>(frm_Details, "btn_AddDocument");
                Control ctl_Page = btn_Add;
                // Walks up from the button to its TabPage and selects that tab.
                // Button.PerformClick does nothing when the button cannot be selected, which is
                // the case on a hidden tab.
                while (!(ctl_Page is TabPage))
                    ctl_Page = ctl_Page.Parent;
                ((TabControl)ctl_Page.Parent).SelectedTab = (TabPage)ctl_Page;
                Application.DoEvents();
                btn_Add.PerformClick();
                btn_Add.PerformClick();
                // The first click attaches deed.txt. The second finds that name already attached,
                // so exactly one error is shown and the list still holds one document.
                Assert.Equal(1, int_Errors);
                Assert.Equal(1, TestHelper.Find<ListView>(frm_Details, "lst_Documents").Items.Count);
            }
            finally
            {
                tmr.Stop();
                tmr_Error.Stop();
                TestHelper.Close(frm_Main);
            }
        }
    }
}
