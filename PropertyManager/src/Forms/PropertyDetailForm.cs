/*
 * Edits a single property in a WinForms form. LoadPropertyForm either creates a blank Property or
 * reads one by GUID, fills the county and sale-date lists, and copies the property's values into
 * the controls, attached files and photo panel. The constructor wires edit events recursively to
 * raise a dirty flag, which bln_Loading holds off while the form fills itself. SaveProperty writes
 * the core fields through DatabaseHelper.UpsertProperty, re-reads the record to set the remaining
 * fields, writes the property list file and refreshes the main form's grid. Closing with unsaved
 * edits prompts to save, and a failed save keeps the form open.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public partial class PropertyDetailForm : Form
    {
        /// <summary>
        /// "" opens a new property; SaveProperty sets it to the saved property's GUID.
        /// </summary>
        public string str_PropertyID = "";
        /// <summary>
        /// Replaced on each load and after each save by the object read from DatabaseHelper; its
        /// GUID is the key passed to UpsertProperty.
        /// </summary>
        public Objects.Property obj_CurrentProperty;
        /// <summary>
        /// True while LoadPropertyForm assigns control values, so those programmatic changes are
        /// not counted as user edits.
        /// </summary>
        private bool bln_Loading = false;
        /// <summary>
        /// Set by any watched edit; FormClosing asks to save only when it is true; load, save and
        /// delete all clear it.
        /// </summary>
        private bool bln_Changed = false;

        public PropertyDetailForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the walk needs the designer-created
            // controls to exist.
            WatchChanges(this);
        }

        /// <summary>
        /// Recurses into every child whatever its type, so fields inside panels and group boxes are
        /// watched too; only checkboxes, date pickers, text boxes and combo boxes get a handler.
        /// </summary>
        private void WatchChanges(Control ctl_Parent)
        {
            foreach (Control ctl in ctl_Parent.Controls)
            {
                if (ctl is CheckBox)
                    ((CheckBox)ctl).CheckedChanged += new EventHandler(Field_Changed);
                else if (ctl is DateTimePicker)
                    ((DateTimePicker)ctl).ValueChanged += new EventHandler(Field_Changed);
                else if (ctl is TextBox || ctl is ComboBox)
                    ctl.TextChanged += new EventHandler(Field_Changed);
                WatchChanges(ctl);
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            try
            {
                // Edits made while the form is filling itself are ignored.
                if (!bln_Loading)
                    bln_Changed = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PropertyDetailForm_Load(object sender, EventArgs e)
        {
            try
            {
                LoadPropertyForm();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        public void LoadPropertyForm()
        {
            try
            {
                // Raised before any control is filled; it is lowered after the catch block, so a
                // load error handled by Globals.ThrowError does not leave later edits ignored.
                bln_Loading = true;
                // An empty ID means a new property, which starts from a fresh Property object
                // instead of a database read.
                if (str_PropertyID == "")
                    obj_CurrentProperty = new Property();
                else
                    obj_CurrentProperty = DatabaseHelper.GetPropertyByID(str_PropertyID);
                Property p = obj_CurrentProperty;

                ddl_County.Items.Clear();
                foreach (County obj_County in DatabaseHelper.GetAllCounties())
                    ddl_County.Items.Add(obj_County.CountyName);
                // A new property selects the first county, if there is one. An existing one
                // selects its county by name, and IndexOf gives -1 when that name is not in the
                // list, leaving nothing selected.
                ddl_County.SelectedIndex = (str_PropertyID == "" && ddl_County.Items.Count > 0) ? 0 : ddl_County.Items.IndexOf(p.CountyName);
                // Called directly because, after Items.Clear, setting SelectedIndex to the same
                // value (for example -1 to -1) raises no SelectedIndexChanged, so the sale dates
                // would not reload.
                FillSalesDates();
                // Shows the stored sale date; for a new property the first listed date then
                // replaces it.
                ddl_SalesDate.Text = p.SalesDate.ToShortDateString();
                if (str_PropertyID == "" && ddl_SalesDate.Items.Count > 0)
                    ddl_SalesDate.SelectedIndex = 0;

                txt_Sequence.Text = p.Sequence;
                txt_MapNumber.Text = p.MapNumber;
                txt_PropertyType.Text = p.PropertyType;
                txt_Priority.Text = p.Priority;
                ddl_Interested.Text = p.Interested;
                ddl_Struck.Text = p.Struck;
                txt_Holder.Text = p.Holder;
                txt_Description.Text = p.Description;
                txt_Legal.Text = p.Legal;
                txt_OwnerName.Text = p.OwnerName;
                txt_OwnerAddressStreet1.Text = p.OwnerAddressStreet1;
                txt_OwnerAddressStreet2.Text = p.OwnerAddressStreet2;
                txt_OwnerAddressCity.Text = p.OwnerAddressCity;
                txt_OwnerAddressState.Text = p.OwnerAddressState;
                txt_OwnerAddressZip.Text = p.OwnerAddressZip;
                txt_OwnerDeath.Text = p.OwnerDeath;
                chk_OwnerLivesAtPropertyOverride.Checked = p.OwnerLivesAtPropertyOverride;
                chk_OwnerLivesAtProperty.Checked = p.OwnerLivesAtProperty;
                txt_PhysicalAddressStreet1.Text = p.PhysicalAddressStreet1;
                txt_PhysicalAddressStreet2.Text = p.PhysicalAddressStreet2;
                txt_PhysicalAddressCity.Text = p.PhysicalAddressCity;
                txt_PhysicalAddressState.Text = p.PhysicalAddressState;
                txt_PhysicalAddressZip.Text = p.PhysicalAddressZip;
                txt_LandValue.Text = p.LandValue.ToString();
                txt_ImprovementValue.Text = p.ImprovementValue.ToString();
                txt_AccessoryValue.Text = p.AccessoryValue.ToString();
                txt_TotalValue.Text = p.TotalValue.ToString();
                txt_MarketValue.Text = p.MarketValue.ToString();
                txt_MinimumBid.Text = p.MinimumBid.ToString();
                txt_LastYearTaxesPaid.Text = p.LastYearTaxesPaid;
                txt_LandArea.Text = p.LandArea.ToString();
                txt_Acres.Text = p.Acres;
                txt_LandType.Text = p.LandType;
                txt_HomesteadExemption.Text = p.HomesteadExemption;
                txt_Budgeted.Text = p.Budgeted.ToString();
                txt_Bought.Text = p.Bought.ToString();
                txt_DeedNumber.Text = p.DeedNumber;
                // Year 1900 marks "no date" and shows an empty picker; SaveProperty writes 1 Jan
                // 1900 back for an empty picker, so the pair round-trips.
                dt_DeedDate.Value = (p.DeedDate.Year == 1900) ? null : (object)p.DeedDate;
                ddl_RedeemedType.Text = p.RedeemedType;
                dt_RedeemedDate.Value = (p.RedeemedDate.Year == 1900) ? null : (object)p.RedeemedDate;
                txt_RedeemedAmount.Text = p.RedeemedAmount.ToString();
                txt_Notes.Text = p.Notes;

                obj_Documents.FillAttachedFiles(obj_CurrentProperty);

                // Disposing a control removes it from pnl_Photos.Controls, so index 0 is taken
                // until the panel is empty, clearing photos from a previous load.
                while (pnl_Photos.Controls.Count > 0)
                    pnl_Photos.Controls[0].Dispose();
                foreach (Image img in p.GetAllImages())
                {
                    PictureBox pic_Photo = new PictureBox();
                    // Fixed 320x240 tiles; Zoom scales each image to fit while keeping its aspect
                    // ratio.
                    pic_Photo.Size = new Size(320, 240);
                    pic_Photo.SizeMode = PictureBoxSizeMode.Zoom;
                    pic_Photo.Image = img;
                    pnl_Photos.Controls.Add(pic_Photo);
                }
                // Clears any flag left from before the reload, so the freshly shown values count
                // as unchanged.
                bln_Changed = false;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
            bln_Loading = false;
        }

        /// <summary>
        /// The current text is saved before the list is cleared and restored afterwards, so a date
        /// already chosen survives a county switch even when the new county does not list it; an
        /// unknown county leaves the list empty.
        /// </summary>
        private void FillSalesDates()
        {
            string str_Date = ddl_SalesDate.Text;
            ddl_SalesDate.Items.Clear();
            County obj_County = DatabaseHelper.GetCountyByName(ddl_County.Text);
            if (obj_County != null)
            {
                foreach (SalesDate obj_Date in obj_County.SalesDates)
                    ddl_SalesDate.Items.Add(obj_Date.CurrentSalesDate.ToShortDateString());
            }
            ddl_SalesDate.Text = str_Date;
        }

        private void ddl_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillSalesDates();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Parses currency style in the current culture and returns 0 when parsing fails. For
        /// example, "$1,250.50" under en-US gives 1250.50, while "" or "abc" gives 0.
        /// </summary>
        private decimal ToDecimal(string str_Value)
        {
            decimal dbl_Value;
            decimal.TryParse(str_Value, NumberStyles.Currency, CultureInfo.CurrentCulture, out dbl_Value);
            return dbl_Value;
        }

        /// <summary>
        /// Returns false, saving nothing, when the map number is blank or no county is chosen.
        /// </summary>
        public bool SaveProperty()
        {
            try
            {
                // The county is resolved from the combo's text, so typed text that matches no
                // county stops the save.
                County obj_County = DatabaseHelper.GetCountyByName(ddl_County.Text);
                if (txt_MapNumber.Text.Trim() == "" || obj_County == null)
                    return false;

                // Only these core fields go through the upsert; the other fields are set on the
                // re-read object below.
                DatabaseHelper.UpsertProperty(obj_CurrentProperty.GUID, obj_County.GUID, txt_MapNumber.Text, txt_OwnerName.Text,
                    txt_OwnerAddressStreet1.Text, txt_OwnerAddressStreet2.Text, txt_OwnerAddressCity.Text, txt_OwnerAddressState.Text, txt_OwnerAddressZip.Text,
                    txt_PhysicalAddressStreet1.Text, txt_PhysicalAddressStreet2.Text, txt_PhysicalAddressCity.Text, txt_PhysicalAddressState.Text, txt_PhysicalAddressZip.Text,
                    txt_PropertyType.Text, ToDecimal(txt_LandArea.Text), ddl_Interested.Text, ToDecimal(txt_LandValue.Text), ToDecimal(txt_ImprovementValue.Text),
                    ToDecimal(txt_AccessoryValue.Text), ToDecimal(txt_TotalValue.Text), ToDecimal(txt_MarketValue.Text), txt_HomesteadExemption.Text,
                    ddl_Struck.Text, txt_Notes.Text);

                // Re-reading by the same GUID returns the record as just stored, and the remaining
                // form values are then set on that object before the property list file is
                // written.
                Property p = DatabaseHelper.GetPropertyByID(obj_CurrentProperty.GUID);
                DateTime dt_Sale;
                // A sale date that does not parse leaves the stored SalesDate unchanged.
                if (DateTime.TryParse(ddl_SalesDate.Text, out dt_Sale))
                    p.SalesDate = dt_Sale;
                p.Sequence = txt_Sequence.Text;
                p.Priority = txt_Priority.Text;
                p.Holder = txt_Holder.Text;
                p.Description = txt_Description.Text;
                p.Legal = txt_Legal.Text;
                p.OwnerDeath = txt_OwnerDeath.Text;
                p.OwnerLivesAtPropertyOverride = chk_OwnerLivesAtPropertyOverride.Checked;
                p.OwnerLivesAtProperty = chk_OwnerLivesAtProperty.Checked;
                p.MinimumBid = ToDecimal(txt_MinimumBid.Text);
                p.LastYearTaxesPaid = txt_LastYearTaxesPaid.Text;
                p.Acres = txt_Acres.Text;
                p.LandType = txt_LandType.Text;
                p.Budgeted = ToDecimal(txt_Budgeted.Text);
                p.Bought = ToDecimal(txt_Bought.Text);
                p.DeedNumber = txt_DeedNumber.Text;
                // An empty picker is stored as 1 Jan 1900, the sentinel that LoadPropertyForm
                // checks by year.
                p.DeedDate = (dt_DeedDate.Value == null) ? new DateTime(1900, 1, 1) : (DateTime)dt_DeedDate.Value;
                p.RedeemedType = ddl_RedeemedType.Text;
                p.RedeemedDate = (dt_RedeemedDate.Value == null) ? new DateTime(1900, 1, 1) : (DateTime)dt_RedeemedDate.Value;
                p.RedeemedAmount = ToDecimal(txt_RedeemedAmount.Text);

                obj_CurrentProperty = p;
                // From now on the form refers to the saved GUID, so a reload reads from the
                // database and Delete targets this record.
                str_PropertyID = p.GUID;
                bln_Changed = false;
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                // RefreshGrid rewrites the map index box, which ChangeMapIndex reads after saving.
                string str_MapIndex = Globals.frm_Main.txt_MapIndex.Text;
                Globals.frm_Main.frm_List.obj_PropertyList.RefreshGrid();
                Globals.frm_Main.txt_MapIndex.Text = str_MapIndex;
                return true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
                // A failed save reports false, and SaveOrWarn then shows its warning as well.
                return false;
            }
        }

        /// <summary>
        /// Shared by the Save button and the close prompt: it warns when SaveProperty returns false
        /// and passes that result on.
        /// </summary>
        private bool SaveOrWarn()
        {
            if (SaveProperty())
                return true;
            MessageBox.Show("Please enter a map number and choose a county.", "Property Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOrWarn();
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
                if (MessageBox.Show("Are you sure you wish to delete this property?", "Delete Property?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // bln_Changed is cleared before Close so that FormClosing does not offer to
                    // save the deleted property; the grid is refreshed after the form closes.
                    DatabaseHelper.DeletePropertyByID(str_PropertyID);
                    bln_Changed = false;
                    Close();
                    Globals.frm_Main.frm_List.obj_PropertyList.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PropertyDetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (bln_Changed)
                {
                    DialogResult dr = MessageBox.Show("Would you like to save the changes to this property?", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Cancel keeps the form open, and so does Yes when the save fails; No closes
                    // it and discards the edits.
                    if (dr == DialogResult.Cancel || (dr == DialogResult.Yes && !SaveOrWarn()))
                        e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PropertyDetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Drops the main form's reference to this form and resets the main form's list
                // button and menu check.
                Globals.frm_Main.frm_PropertyDetails = null;
                Globals.frm_Main.btn_ShowPropertyList.Enabled = false;
                Globals.frm_Main.propertyListToolStripMenuItem.Checked = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
