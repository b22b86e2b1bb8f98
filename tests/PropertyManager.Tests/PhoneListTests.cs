/*
 * Covers the phone list window, which works on the shared Globals.obj_PropertyList.PhoneList.
 * Searching narrows the bound DataGridView without regard to letter case. Adding, editing and
 * deleting through the form's buttons update the grid and are written to the property list file.
 * AddContact puts contacts straight into the list before the form is created, so the form finds
 * them when it loads. The final reload through LocalDataHelper.LoadPropertyList checks what
 * reached the file, not what is in memory.
 */
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;
using Xunit;

namespace PropertyManager.Tests
{
    public class PhoneListTests
    {
        /// <summary>
        /// Adds a contact directly to the in-memory list without saving it, and returns it. Only
        /// LastName and Company are set; every other field keeps PhoneEntry's default.
        /// </summary>
        private static PhoneEntry AddContact(string LastName, string Company)
        {
            PhoneEntry obj_Contact = new PhoneEntry();
            obj_Contact.LastName = LastName;
            obj_Contact.Company = Company;
            Globals.obj_PropertyList.PhoneList.Add(obj_Contact);
            return obj_Contact;
        }

        [Fact]
        public void SearchInUpperCaseFindsContact()
        {
            TestHelper.NewDataFolder();
            AddContact("Smith", "Lee County Tax Office");
            AddContact("Jones", "Collier Title");

            PhoneListForm frm_PhoneList = new PhoneListForm();
            frm_PhoneList.Show();
            // DoEvents lets the shown form finish loading and binding its grid before its controls
            // are read.
            Application.DoEvents();
            try
            {
                // COLLIER is upper case while the company is "Collier Title", so exactly one row
                // proves the search ignores case. Smith's "Lee County Tax Office" must not match.
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Search").Text = "COLLIER";
                DataGridView dg_PhoneList = TestHelper.Find<DataGridView>(frm_PhoneList, "dg_PhoneList");
                Assert.Equal(1, dg_PhoneList.Rows.Count);
                // DataBoundItem is the PhoneEntry behind the row, so the check is made against the
                // contact itself and not against cell text.
                Assert.Equal("Jones", ((PhoneEntry)dg_PhoneList.Rows[0].DataBoundItem).LastName);
            }
            finally
            {
                frm_PhoneList.Close();
                frm_PhoneList.Dispose();
            }
        }

        [Fact]
        public void AddEditDeleteThroughFormAreSaved()
        {
            TestHelper.NewDataFolder();
            AddContact("Jones", "Collier Title");

            PhoneListForm frm_PhoneList = new PhoneListForm();
            frm_PhoneList.Show();
            Application.DoEvents();
            try
            {
                DataGridView dg_PhoneList = TestHelper.Find<DataGridView>(frm_PhoneList, "dg_PhoneList");
                // btn_New starts an unsaved contact, and the grid still shows only Jones until
                // Save is pressed.
                TestHelper.Find<Button>(frm_PhoneList, "btn_New").PerformClick();
                // Delete on the new, unsaved contact deletes nothing
                TestHelper.Find<Button>(frm_PhoneList, "btn_Delete").PerformClick();
                Assert.Equal(1, dg_PhoneList.Rows.Count);
                // Saving the new contact adds Smith as a second row.
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_LastName").Text = "Smith";
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Phone").Text = "555 000 1111";
                TestHelper.Find<Button>(frm_PhoneList, "btn_Save").PerformClick();
                Assert.Equal(2, dg_PhoneList.Rows.Count);

                // Searching the lower-case "smith" brings up Smith, and the next Save must edit
                // his phone number. The final checks fail if it adds another contact instead.
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Search").Text = "smith";
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Phone").Text = "(555) 123-4567";
                TestHelper.Find<Button>(frm_PhoneList, "btn_Save").PerformClick();

                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Search").Text = "jones";
                // Searching "jones" brings up Jones and Delete removes him. Clearing the search
                // shows the whole list again, which must now hold only Smith.
                TestHelper.Find<Button>(frm_PhoneList, "btn_Delete").PerformClick();
                TestHelper.Find<TextBox>(frm_PhoneList, "txt_Search").Text = "";
                Assert.Equal(1, dg_PhoneList.Rows.Count);
                // The formatted cell shows the phone number as it was typed, with brackets and a
                // dash.
                Assert.Equal("(555) 123-4567", dg_PhoneList.Rows[0].Cells["col_Phone"].FormattedValue);
            }
            finally
            {
                frm_PhoneList.Close();
                frm_PhoneList.Dispose();
            }

            // Reloads the list from the file, which replaces the in-memory list, so the asserts
            // see only what the form saved.
            LocalDataHelper.LoadPropertyList(Globals.GetPropertyListFile());
            PhoneEntry obj_Saved = Assert.Single(Globals.obj_PropertyList.PhoneList);
            Assert.Equal("Smith", obj_Saved.LastName);
            Assert.Equal("(555) 123-4567", obj_Saved.Phone);
        }
    }
}
