/*
 * Shows a tool window of property filters and refreshes the main property list grid whenever any
 * filter changes. Each text box, the dropdown and every checkbox calls Filter_Changed. The
 * controls are public fields, so code outside the form can reach them. A user close is cancelled
 * and handed to the main form's ShowFilters(false), until ForceClose sets NowClosing.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class PropertyFilterForm : Form
    {
        private Label lbl_County;
        private Label lbl_MapNumber;
        private Label lbl_OwnerName;
        private Label lbl_Description;
        private Label lbl_Interested;
        public TextBox txt_County;
        public TextBox txt_MapNumber;
        public TextBox txt_OwnerName;
        public TextBox txt_Description;
        public ComboBox ddl_Interested;
        public CheckBox chk_Struck;
        public CheckBox chk_NotStruck;
        public CheckBox chk_OwnerAtProperty;
        public CheckBox chk_HasImprovementValue;
        public CheckBox chk_BoughtFor;

        /// <summary>
        /// Stays false until ForceClose runs; while false, the FormClosing handler cancels user
        /// closes.
        /// </summary>
        public bool NowClosing = false;

        public PropertyFilterForm()
        {
            InitializeComponent();
        }

        //Really closes the window, when the main form closes
        public void ForceClose()
        {
            // Must be set before Close so the FormClosing handler lets this close through.
            NowClosing = true;
            Close();
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            try
            {
                Globals.frm_Main.frm_List.obj_PropertyList.RefreshGrid();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //The window's X only hides the filters, so they stay set
        private void PropertyFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only user closes are intercepted; closes for any other CloseReason go ahead.
                if (!NowClosing && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Globals.frm_Main.ShowFilters(false);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ddl_Interested gets SelectedIndex 0 ("All") before its handler is attached, so building
        /// the form does not call RefreshGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_County = new System.Windows.Forms.Label();
            this.lbl_MapNumber = new System.Windows.Forms.Label();
            this.lbl_OwnerName = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_Interested = new System.Windows.Forms.Label();
            this.txt_County = new System.Windows.Forms.TextBox();
            this.txt_MapNumber = new System.Windows.Forms.TextBox();
            this.txt_OwnerName = new System.Windows.Forms.TextBox();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.ddl_Interested = new System.Windows.Forms.ComboBox();
            this.chk_Struck = new System.Windows.Forms.CheckBox();
            this.chk_NotStruck = new System.Windows.Forms.CheckBox();
            this.chk_OwnerAtProperty = new System.Windows.Forms.CheckBox();
            this.chk_HasImprovementValue = new System.Windows.Forms.CheckBox();
            this.chk_BoughtFor = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbl_County
            // 
            this.lbl_County.AutoSize = true;
            this.lbl_County.Location = new System.Drawing.Point(12, 15);
            this.lbl_County.Name = "lbl_County";
            this.lbl_County.Size = new System.Drawing.Size(80, 13);
            this.lbl_County.Text = "County:";
            // 
            // txt_County
            // 
            this.txt_County.Location = new System.Drawing.Point(95, 12);
            this.txt_County.Name = "txt_County";
            this.txt_County.Size = new System.Drawing.Size(150, 20);
            this.txt_County.TabIndex = 0;
            this.txt_County.TextChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lbl_MapNumber
            // 
            this.lbl_MapNumber.AutoSize = true;
            this.lbl_MapNumber.Location = new System.Drawing.Point(12, 41);
            this.lbl_MapNumber.Name = "lbl_MapNumber";
            this.lbl_MapNumber.Size = new System.Drawing.Size(80, 13);
            this.lbl_MapNumber.Text = "Map Number:";
            // 
            // txt_MapNumber
            // 
            this.txt_MapNumber.Location = new System.Drawing.Point(95, 38);
            this.txt_MapNumber.Name = "txt_MapNumber";
            this.txt_MapNumber.Size = new System.Drawing.Size(150, 20);
            this.txt_MapNumber.TabIndex = 1;
            this.txt_MapNumber.TextChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lbl_OwnerName
            // 
            this.lbl_OwnerName.AutoSize = true;
            this.lbl_OwnerName.Location = new System.Drawing.Point(12, 67);
            this.lbl_OwnerName.Name = "lbl_OwnerName";
            this.lbl_OwnerName.Size = new System.Drawing.Size(80, 13);
            this.lbl_OwnerName.Text = "Owner Name:";
            // 
            // txt_OwnerName
            // 
            this.txt_OwnerName.Location = new System.Drawing.Point(95, 64);
            this.txt_OwnerName.Name = "txt_OwnerName";
            this.txt_OwnerName.Size = new System.Drawing.Size(150, 20);
            this.txt_OwnerName.TabIndex = 2;
            this.txt_OwnerName.TextChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(12, 93);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(80, 13);
            this.lbl_Description.Text = "Description:";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(95, 90);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(150, 20);
            this.txt_Description.TabIndex = 3;
            this.txt_Description.TextChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // lbl_Interested
            // 
            this.lbl_Interested.AutoSize = true;
            this.lbl_Interested.Location = new System.Drawing.Point(12, 119);
            this.lbl_Interested.Name = "lbl_Interested";
            this.lbl_Interested.Size = new System.Drawing.Size(80, 13);
            this.lbl_Interested.Text = "Interested:";
            // 
            // ddl_Interested
            // 
            this.ddl_Interested.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_Interested.Items.AddRange(new object[] {
            "All",
            "No",
            "Yes, limited interest",
            "Yes, some interest",
            "Yes, very interested",
            "Any Interest"});
            this.ddl_Interested.Location = new System.Drawing.Point(95, 116);
            this.ddl_Interested.Name = "ddl_Interested";
            this.ddl_Interested.Size = new System.Drawing.Size(150, 21);
            this.ddl_Interested.TabIndex = 4;
            this.ddl_Interested.SelectedIndex = 0;
            this.ddl_Interested.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // chk_Struck
            // 
            this.chk_Struck.Location = new System.Drawing.Point(15, 145);
            this.chk_Struck.Name = "chk_Struck";
            this.chk_Struck.Size = new System.Drawing.Size(110, 17);
            this.chk_Struck.TabIndex = 5;
            this.chk_Struck.Text = "Struck";
            this.chk_Struck.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // chk_NotStruck
            // 
            this.chk_NotStruck.Location = new System.Drawing.Point(135, 145);
            this.chk_NotStruck.Name = "chk_NotStruck";
            this.chk_NotStruck.Size = new System.Drawing.Size(110, 17);
            this.chk_NotStruck.TabIndex = 6;
            this.chk_NotStruck.Text = "Not Struck";
            this.chk_NotStruck.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // chk_OwnerAtProperty
            // 
            this.chk_OwnerAtProperty.Location = new System.Drawing.Point(15, 168);
            this.chk_OwnerAtProperty.Name = "chk_OwnerAtProperty";
            this.chk_OwnerAtProperty.Size = new System.Drawing.Size(230, 17);
            this.chk_OwnerAtProperty.TabIndex = 7;
            this.chk_OwnerAtProperty.Text = "Owner at Property";
            this.chk_OwnerAtProperty.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // chk_HasImprovementValue
            // 
            this.chk_HasImprovementValue.Location = new System.Drawing.Point(15, 191);
            this.chk_HasImprovementValue.Name = "chk_HasImprovementValue";
            this.chk_HasImprovementValue.Size = new System.Drawing.Size(230, 17);
            this.chk_HasImprovementValue.TabIndex = 8;
            this.chk_HasImprovementValue.Text = "Has Improvement Value";
            this.chk_HasImprovementValue.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // chk_BoughtFor
            // 
            this.chk_BoughtFor.Location = new System.Drawing.Point(15, 214);
            this.chk_BoughtFor.Name = "chk_BoughtFor";
            this.chk_BoughtFor.Size = new System.Drawing.Size(230, 17);
            this.chk_BoughtFor.TabIndex = 9;
            this.chk_BoughtFor.Text = "Bought";
            this.chk_BoughtFor.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // PropertyFilterForm
            // 
            this.ClientSize = new System.Drawing.Size(257, 243);
            this.Controls.Add(this.lbl_County);
            this.Controls.Add(this.txt_County);
            this.Controls.Add(this.lbl_MapNumber);
            this.Controls.Add(this.txt_MapNumber);
            this.Controls.Add(this.lbl_OwnerName);
            this.Controls.Add(this.txt_OwnerName);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.lbl_Interested);
            this.Controls.Add(this.ddl_Interested);
            this.Controls.Add(this.chk_Struck);
            this.Controls.Add(this.chk_NotStruck);
            this.Controls.Add(this.chk_OwnerAtProperty);
            this.Controls.Add(this.chk_HasImprovementValue);
            this.Controls.Add(this.chk_BoughtFor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PropertyFilterForm";
            this.ShowInTaskbar = false;
            this.Text = "Property Filter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyFilterForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
