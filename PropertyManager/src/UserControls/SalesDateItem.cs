/*
 * Displays one sales date as a row with a label, an edit button and a delete button inside the
 * county details form. The label and tooltip come from the shared SalesDate object. Edit opens a
 * SalesDateForm on that same object, and delete removes the date through the parent form, first
 * deleting any properties tied to it. Handler errors go to Globals.ThrowError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PropertyManager.UserControls
{
    public partial class SalesDateItem : UserControl
    {
        public Objects.SalesDate obj_SalesDate = new Objects.SalesDate();

        public SalesDateItem()
        {
            InitializeComponent();
            // These styles turn on double-buffered user painting that redraws on resize and allows
            // a transparent background.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Builds a multi-line tooltip that always starts with the sales date and adds a line for
        /// each milestone whose year is not 1900. For example, with only a tax due date set, the
        /// tooltip has two lines: the sales date and the tax due date.
        /// </summary>
        private void SetTooltip()
        {
            try
            {
                string strTip = "Sales Date: " + obj_SalesDate.CurrentSalesDate.ToShortDateString();
                if (obj_SalesDate.RedemptionDate.Year != 1900)
                    strTip = strTip + "\r\nRedemption Date: " + obj_SalesDate.RedemptionDate.ToShortDateString();
                if (obj_SalesDate.TaxDueDate.Year != 1900)
                    strTip = strTip + "\r\nTax Due Date: " + obj_SalesDate.TaxDueDate.ToShortDateString();
                if (obj_SalesDate.DeedApplication.Year != 1900)
                    strTip = strTip + "\r\nApply for Deed: " + obj_SalesDate.DeedApplication.ToShortDateString();
                if (obj_SalesDate.ForeclosureDate.Year != 1900)
                    strTip = strTip + "\r\nForeclosure Date: " + obj_SalesDate.ForeclosureDate.ToShortDateString();
                if (obj_SalesDate.FileDeed.Year != 1900)
                    strTip = strTip + "\r\nFile Deed: " + obj_SalesDate.FileDeed.ToShortDateString();
                if (obj_SalesDate.NextSalesDate.Year != 1900)
                    strTip = strTip + "\r\nNext Sales Date: " + obj_SalesDate.NextSalesDate.ToShortDateString();
                if (obj_SalesDate.RegistrationDate.Year != 1900)
                    strTip = strTip + "\r\nRegistration Date: " + obj_SalesDate.RegistrationDate.ToShortDateString();

                toolTip1.SetToolTip(lbl_SalesDate, strTip);

            }
            catch (Exception ex)
            {
                // Any failure is handed to Globals.ThrowError with this method's name instead of
                // propagating out of the handler.
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The label and tooltip are filled on Load, so obj_SalesDate must be assigned before the
        /// control is shown.
        /// </summary>
        private void SalesDateItem_Load(object sender, EventArgs e)
        {
            SetTooltip();
            lbl_SalesDate.Text = obj_SalesDate.CurrentSalesDate.ToShortDateString();
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.SalesDateForm frmSalesDate = new PropertyManager.Forms.SalesDateForm();
                // The cast requires the control to sit on a CountyDetailsForm; on any other parent
                // it throws and is caught below.
                Forms.CountyDetailsForm frmCountyDetails = (Forms.CountyDetailsForm)ParentForm;
                frmSalesDate.obj_County = frmCountyDetails.obj_County;
                // The dialog receives this same object rather than a copy, so changes it makes
                // apply to this item's data directly.
                frmSalesDate.obj_SalesDate = this.obj_SalesDate;
                frmSalesDate.StartPosition = FormStartPosition.CenterScreen;
                // The label updates only on OK, but the tooltip is rebuilt afterwards in every
                // case, since the dialog may have changed the shared object either way.
                DialogResult dr = frmSalesDate.ShowDialog();
                if ( dr == DialogResult.OK )
                {
                    SetTooltip();
                    lbl_SalesDate.Text = obj_SalesDate.CurrentSalesDate.ToShortDateString();
                }
                SetTooltip();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.CountyDetailsForm frmCountyDetails = (Forms.CountyDetailsForm)ParentForm;


		        // The properties linked to this date are looked up first so the confirmation can
		        // state how many would be removed.
		        List<Objects.Property> arrProperties = Utilities.DatabaseHelper.GetPropertiesBySalesDate( frmCountyDetails.obj_County, obj_SalesDate );
		        if ( arrProperties.Count > 0 )
		        {
			        if ( MessageBox.Show("This sales date is associated with " + arrProperties.Count.ToString() + " properties. Deleting this sales date will also delete these properties. Are you sure you wish to delete this sales date?", "Delete Sales Date?",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			        {
				        foreach ( Objects.Property objProperty in arrProperties )
				        {
					        // Each linked property is deleted one by one by its GUID before the
					        // date itself is removed from the county.
					        Utilities.DatabaseHelper.DeletePropertyByID( objProperty.GUID );
				        }
				        frmCountyDetails.RemoveSalesDate( obj_SalesDate );
                        frmCountyDetails.FillSalesDates();
                        // The main property list grid is refreshed only in this branch, because
                        // properties were deleted.
                        Utilities.Globals.frm_Main.frm_List.obj_PropertyList.RefreshGrid();
			        }
                }
                else
                {
                    // With no linked properties, only the date is removed and the list of sales
                    // dates is refilled.
                    if (MessageBox.Show("Are you sure you wish to delete this sales date?", "Delete Sales Date?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        frmCountyDetails.RemoveSalesDate(obj_SalesDate);
                        frmCountyDetails.FillSalesDates();
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

    }
}
