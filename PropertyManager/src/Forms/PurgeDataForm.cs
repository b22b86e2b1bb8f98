/*
 * Lets the user delete stored properties in bulk while sparing those that match chosen exceptions.
 * On load it lists the counties from Globals.obj_PropertyList and disables the county and
 * sales-date inputs until their checkboxes are ticked. Clicking Purge asks for confirmation.
 * PurgeData then checks every property against the enabled exceptions and deletes the unspared
 * ones through DatabaseHelper by GUID. Errors from loading and purging go to Globals.ThrowError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public partial class PurgeDataForm : Form
    {
        public PurgeDataForm()
        {
            InitializeComponent();  
        }

        private void FillCounties()
        {
            try
            {
                // County names are added unchecked; the list is sorted afterwards by setting
                // Sorted.
                foreach (PropertyManager.Objects.County county in Globals.obj_PropertyList.Counties)
                {
                    lst_Counties.Items.Add(county.CountyName, false);
                }

                lst_Counties.Sorted = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PurgeDataForm_Load(object sender, EventArgs e)
        {
            try
            {
                FillCounties();
                // Index 0 is "Before", so a selection always exists when PurgeData reads
                // SelectedItem.
                ddl_SalesDates.SelectedIndex = 0;

                // Both exclusion checkboxes start unchecked, so their inputs start disabled to
                // match the CheckedChanged handlers.
                lst_Counties.Enabled = false;
                ddl_SalesDates.Enabled = false;
                dtp_SalesDate.Enabled = false;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PurgeData()
        {
            try
            {
                List<string> properties_to_delete = new List<string>();
                List<string> counties = new List<string>();

                // Ticked counties count only while "Exclude Counties" is checked; otherwise the
                // list stays empty and no property matches it.
                if (chk_County.Checked)
                {
                    foreach (int index in lst_Counties.CheckedIndices)
                    {
                        counties.Add(lst_Counties.Items[index].ToString());
                    }
                }

                bool delete_Property;
                DateTime sales_Date;

                foreach (PropertyManager.Objects.Property property in Globals.obj_PropertyList.Properties)
                {
                    // A property is deleted by default, and any single matching exception clears
                    // the flag.
                    delete_Property = true;

                    if (counties.Contains(property.CountyName)) delete_Property = false;

                    if (chk_SalesDate.Checked)
                    {
                        // Formatting as a short date and parsing it back drops the time of day.
                        // For example, a sale at 3/5 14:00 against a picker at 3/5 09:00 compares
                        // as equal dates.
                        sales_Date = Convert.ToDateTime(dtp_SalesDate.Value.ToShortDateString());

                        if (ddl_SalesDates.SelectedItem.ToString() == "Before")
                        {
                            if (Convert.ToDateTime(property.SalesDate.ToShortDateString()) < sales_Date) delete_Property = false;
                        }
                        else if (ddl_SalesDates.SelectedItem.ToString() == "After")
                        {
                            if (Convert.ToDateTime(property.SalesDate.ToShortDateString()) > sales_Date) delete_Property = false;
                        }
                        else
                        {
                            if (property.SalesDate.ToShortDateString() == sales_Date.ToShortDateString()) delete_Property = false;
                        }
                    }

                    if (chk_Bought.Checked && property.Bought > 0) delete_Property = false;
                    // Any "Yes, ..." interest value spares the property.
                    if (chk_Interest.Checked && property.Interested.ToLower().StartsWith("yes")) delete_Property = false;

                    // Only GUIDs are gathered during the scan, so every decision is made before
                    // the first delete call.
                    if (delete_Property) properties_to_delete.Add(property.GUID);
                }

                foreach (string item in properties_to_delete)
                {
                    DatabaseHelper.DeletePropertyByID(item);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Purge_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to delete propreties with the selected settings?", "Purge Data?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                PurgeData();
                // The caller gets OK whenever the user confirmed, because PurgeData handles its
                // own exceptions.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void chk_County_CheckedChanged(object sender, EventArgs e)
        {
            lst_Counties.Enabled = chk_County.Checked;
        }

        private void chk_SalesDate_CheckedChanged(object sender, EventArgs e)
        {
            ddl_SalesDates.Enabled = chk_SalesDate.Checked;
            dtp_SalesDate.Enabled = chk_SalesDate.Checked;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller sees Cancel.
            Close();
        }
    }
}
