/*
 * Edits one county record in a dialog. On load it fills the state list, then either loads the
 * county named by CountyID or, when CountyID is empty, writes a placeholder record and loads that;
 * it then shows the county's sales dates. Edits in most text fields set bln_Dirty and add an
 * asterisk to the title. Saving writes every field through DatabaseHelper.UpsertCounty and then
 * writes the property list file. Closing with unsaved edits prompts to save, and closing a
 * placeholder that was never saved deletes it again; bln_New, bln_Dirty and obj_County are shared
 * by all the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public partial class CountyDetailsForm : Form
    {
        /// <summary>
        /// Empty means a new county. FillData replaces it with the ID returned by the placeholder
        /// upsert, and SaveData sets it to obj_County.GUID.
        /// </summary>
        public string CountyID = "";
        /// <summary>
        /// Set by edits in the fields wired to ddl_OfficeState_TextChanged and cleared by
        /// DataChanged(false). FormClosing prompts to save only while it is true.
        /// </summary>
        private bool bln_Dirty = false;
        /// <summary>
        /// True from the placeholder insert in FillData until SaveData runs. While it is true, a
        /// close that goes ahead deletes the county record.
        /// </summary>
        private bool bln_New = false;
        /// <summary>
        /// FillData replaces this with the record read from the store, and it can be null after
        /// that read, which Load checks.
        /// </summary>
        public Objects.County obj_County = new Objects.County();

        public CountyDetailsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the state list from Globals.obj_ZipcodeList.States. Clearing it first keeps a
        /// repeated call from adding the entries twice.
        /// </summary>
        private void FillStateDropdown()
        {
            try
            {
                ddl_OfficeState.Items.Clear();
                foreach (Objects.Zipcode obj_Zip in Globals.obj_ZipcodeList.States)
                {
                    ddl_OfficeState.Items.Add(obj_Zip.State);
                }

                // Setting Sorted after the items are added sorts the existing list alphabetically.
                ddl_OfficeState.Sorted = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void SaveData()
        {
            try
            {
                // Joins the checked payment types with no separator, so CC and Draft give
                // "CCDraft". FillData later recovers each box with a case-insensitive substring
                // test.
                string type = "";
                if (chk_CreditCard.Checked) type += "CC";
                if (chk_Cash.Checked) type += "Cash";
                if (chk_Draft.Checked) type += "Draft";

                // Upserts under the GUID of the loaded record, so a placeholder created in
                // FillData is updated in place rather than inserted again.
                DatabaseHelper.UpsertCounty(obj_County.GUID,
                    txt_CountyName.Text,
                    txt_OfficeAddress1.Text,
                    txt_OfficeAddress2.Text,
                    txt_OfficeCity.Text,
                    ddl_OfficeState.Text,
                    txt_OfficeZip.Text,
                    txt_ContactName.Text,
                    txt_ContactPhone.Text,
                    txt_ContactEmail.Text,
                    txt_SaleLocation.Text,
                    txt_NewspaperAd.Text,
                    txt_Website.Text,
                    chk_RegistrationRequired.Checked,
                    chk_OTCSales.Checked,
                    txt_BidMethod.Text,
                    txt_MakeCheckTo.Text,
                    txt_OTCContact.Text,
                    txt_Notes.Text,
                    type);

                CountyID = obj_County.GUID;
                // Clearing bln_New here keeps FormClosing from deleting a county that has now been
                // saved.
                bln_New = false;

                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                // Resets the title and the dirty flag, so the close that follows a save does not
                // prompt again.
                DataChanged(false);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void FillData()
        {
            try
            {
                bln_New = false;

                // An empty CountyID means a new county. A placeholder record is written to the
                // store at once so that sales dates have a county to attach to. Closing it without
                // a save deletes it again while bln_New is set.
                if (CountyID == "")
                {
                    bln_New = true;

                    // The placeholder is written with the still-empty form fields and an empty
                    // payment type. The ID it returns is what the following read looks up.
                    CountyID = DatabaseHelper.UpsertCounty(obj_County.GUID,
                            txt_CountyName.Text,
                            txt_OfficeAddress1.Text,
                            txt_OfficeAddress2.Text,
                            txt_OfficeCity.Text,
                            ddl_OfficeState.Text,
                            txt_OfficeZip.Text,
                            txt_ContactName.Text,
                            txt_ContactPhone.Text,
                            txt_ContactEmail.Text,
                            txt_SaleLocation.Text,
                            txt_NewspaperAd.Text,
                            txt_Website.Text,
                            chk_RegistrationRequired.Checked,
                            chk_OTCSales.Checked,
                            txt_BidMethod.Text,
                            txt_MakeCheckTo.Text,
                            txt_OTCContact.Text,
                            txt_Notes.Text,
                            "");
                }
                obj_County = DatabaseHelper.GetCountyByID(CountyID);

                if (obj_County != null)
                {
                    // Assigning these text boxes fires ddl_OfficeState_TextChanged and marks the
                    // form dirty. Load clears that with DataChanged(false) once filling is done.
                    txt_CountyName.Text = obj_County.CountyName;
                    txt_OfficeAddress1.Text = obj_County.OfficeAddress1;
                    txt_OfficeAddress2.Text = obj_County.OfficeAddress2;
                    txt_OfficeCity.Text = obj_County.OfficeCity;
                    ddl_OfficeState.Text = obj_County.OfficeState;
                    txt_OfficeZip.Text = obj_County.OfficeZip;
                    txt_ContactName.Text = obj_County.ContactName;
                    txt_ContactPhone.Text = obj_County.ContactPhone;
                    txt_ContactEmail.Text = obj_County.ContactEmail;
                    txt_SaleLocation.Text = obj_County.SaleLocation;
                    txt_NewspaperAd.Text = obj_County.NewspaperAd;
                    txt_Website.Text = obj_County.WebSite;
                    chk_RegistrationRequired.Checked = obj_County.RegistrationRequired;
                    chk_OTCSales.Checked = obj_County.OTCSales;
                    txt_BidMethod.Text = obj_County.BidMethod;
                    txt_MakeCheckTo.Text = obj_County.MakeCheckTo;
                    txt_OTCContact.Text = obj_County.OTCContact;
                    txt_Notes.Text = obj_County.Notes;

                    // Boxes are only set here, never cleared. A stored "CashDraft" checks Cash and
                    // Draft and leaves CC unchecked, since "cash" does not contain "cc".
                    if (obj_County.PaymentType.ToLower().Contains("cc")) chk_CreditCard.Checked = true;
                    if (obj_County.PaymentType.ToLower().Contains("cash")) chk_Cash.Checked = true;
                    if (obj_County.PaymentType.ToLower().Contains("draft")) chk_Draft.Checked = true;
                }
                else
                {
                    MessageBox.Show("Error initializing new county record.");
                    // Closing from inside Load ends the form. Load sees the null obj_County and
                    // skips the remaining steps.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Sets the dirty flag and rebuilds the title from it. A new county shows "County Details
        /// (New County)"; an existing county named Orange with unsaved edits shows "County Details
        /// [Orange]*".
        /// </summary>
        public void DataChanged(bool Dirty)
        {
            try
            {
                bln_Dirty = Dirty;
                string title = "County Details";
                if (bln_New) title += " (New County)";
                else title += " [" + txt_CountyName.Text + "]";
                if (Dirty)
                {
                    title += "*";
                }
                this.Text = title;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Removes the entry from the in-memory SalesDates list only; the panel is not rebuilt
        /// here.
        /// </summary>
        public void RemoveSalesDate(Objects.SalesDate obj_SalesDate)
        {
            try
            {
                obj_County.SalesDates.Remove(obj_SalesDate);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Rebuilds the panel with one SalesDateItem per entry in obj_County.SalesDates, discarding
        /// the items shown before.
        /// </summary>
        public void FillSalesDates()
        {
            try
            {
                pnl_SalesDates.Controls.Clear();

                foreach (Objects.SalesDate obj_SalesDate in obj_County.SalesDates)
                {
                    UserControls.SalesDateItem uc_SalesDate = new UserControls.SalesDateItem();
                    uc_SalesDate.obj_SalesDate = obj_SalesDate;
                    uc_SalesDate.Dock = DockStyle.Top;
                    pnl_SalesDates.Controls.Add(uc_SalesDate);
                    // Top-docked controls stack by z-order. Bringing each new item to the front
                    // lays the items out top to bottom in list order instead of reversed.
                    uc_SalesDate.BringToFront();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void CountyDetailsForm_Load(object sender, EventArgs e)
        {
            try
            {
                FillStateDropdown();
                // FillData sets the fields, which marks the form dirty, so the DataChanged(false)
                // at the end must come after it and after FillSalesDates.
                FillData();
                // FillData has closed the form when the county was not found.
                if (obj_County == null)
                    return;
                FillSalesDates();
                DataChanged(false);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void txt_OfficeZip_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared handler for the county name, office address, city, zip, state, contact name,
        /// phone, email, sale location, newspaper ad and web site fields. OTC contact, bid method,
        /// make-check-to, notes and the check boxes are not wired to it, so editing only those does
        /// not mark the form dirty.
        /// </summary>
        private void ddl_OfficeState_TextChanged(object sender, EventArgs e)
        {
            DataChanged(true);
        }

        /// <summary>
        /// Requires a county name, a state and at least one sales date. Only then does it save, set
        /// DialogResult.OK and close. SaveData has cleared both flags by then, so FormClosing
        /// neither prompts nor deletes.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                if (txt_CountyName.Text != "" && ddl_OfficeState.Text != "")
                {
                    if (obj_County.SalesDates.Count > 0)
                    {
                        SaveData();
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("New county requires at least one sales date to be added before saving.",
                            "Required Fields Missing",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("New county requires a county name and a state.",
                        "Required Fields Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, which prompts when there are unsaved edits and
            // deletes an unsaved placeholder.
            this.Close();
        }

        /// <summary>
        /// Answering No closes without saving. Cancel, or Yes with a missing name or state, keeps
        /// the form open by setting e.Cancel.
        /// </summary>
        private void CountyDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (bln_Dirty)
                {
                    DialogResult dr = MessageBox.Show("County data has changed. Would you like to save before closing?",
                        "Save Changes?",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        if (txt_CountyName.Text != "" && ddl_OfficeState.Text != "")
                        {
                            SaveData();
                        }
                        else
                        {
                            e.Cancel = true;
                            MessageBox.Show("County requires a county name and a state.",
                                "Required Fields Missing",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                // Runs after the prompt, so a placeholder is removed only when the close actually
                // goes ahead and SaveData has not cleared bln_New.
                if (bln_New && !e.Cancel)
                    DatabaseHelper.DeleteCountyByID(obj_County.GUID);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_AddNewSalesDate_Click(object sender, EventArgs e)
        {
            try
            {
                // SalesDateForm receives this same obj_County instance, and only a result of Yes,
                // not OK, counts as accepted.
                SalesDateForm frm = new SalesDateForm();
                frm.obj_County = this.obj_County;
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    //Add the new record to the database
                    if (bln_New)
                    {
                        // For a placeholder, the county row is first updated with the current
                        // field values and an empty payment type. The date is then added to the
                        // in-memory list.
                        DatabaseHelper.UpsertCounty(obj_County.GUID,
                            txt_CountyName.Text,
                            txt_OfficeAddress1.Text,
                            txt_OfficeAddress2.Text,
                            txt_OfficeCity.Text,
                            ddl_OfficeState.Text,
                            txt_OfficeZip.Text,
                            txt_ContactName.Text,
                            txt_ContactPhone.Text,
                            txt_ContactEmail.Text,
                            txt_SaleLocation.Text,
                            txt_NewspaperAd.Text,
                            txt_Website.Text,
                            chk_RegistrationRequired.Checked,
                            chk_OTCSales.Checked,
                            txt_BidMethod.Text,
                            txt_MakeCheckTo.Text,
                            txt_OTCContact.Text, 
                            txt_Notes.Text, 
                            "");
                    }

                    //Save the sales date to the county
                    obj_County.SalesDates.Add(frm.obj_SalesDate);

                    //Refill the sales date list
                    FillSalesDates();
                }
                // ShowDialog does not dispose the form, so it is disposed here after its
                // obj_SalesDate has been read.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                //Check to make sure not referenced by a property
                bool bln_CanDelete = true;
                // The reference check compares CountyName strings exactly, not GUIDs. Any property
                // whose county name equals this county's name blocks the delete.
                foreach (Objects.Property obj_Property in Globals.obj_PropertyList.Properties)
                {
                    if (obj_Property.CountyName == obj_County.CountyName)
                    {
                        bln_CanDelete = false;
                        break;
                    }
                }

                if (bln_CanDelete)
                {
                    if (MessageBox.Show("Are you sure you wish to delete this county?", "Delete County?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DatabaseHelper.DeleteCountyByID(obj_County.GUID);
                        // A deleted county is not offered for saving while the form closes.
                        bln_Dirty = false;
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Cannot delete the county - it is currently referenced by a property listing. Please delete the property listing or change the county reference before deleting.",
                        "County in Use",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
