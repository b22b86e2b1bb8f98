/*
 * Welcome dialog that sends the user to CountyDetailsForm to create a first county. It closes with
 * OK only once Globals.obj_PropertyList holds a county, while Cancel or Esc close it with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class NewCountyWizardForm : Form
    {
        private Label lbl_Message;
        private Button btn_CreateCounty;
        private Button btn_Cancel;

        public NewCountyWizardForm()
        {
            InitializeComponent();
        }

        //Opens the county details form; the wizard is done once a county exists
        private void btn_CreateCounty_Click(object sender, EventArgs e)
        {
            try
            {
                CountyDetailsForm frm_County = new CountyDetailsForm();
                frm_County.CountyID = "";
                frm_County.StartPosition = FormStartPosition.CenterScreen;
                frm_County.ShowDialog();
                // If the details form closes with no county saved, the wizard stays open so the
                // user can try again or cancel.
                if (Globals.obj_PropertyList.Counties.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_CreateCounty = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(360, 60);
            this.lbl_Message.Text = "Welcome! Before you can add properties you need to create your first county, with its state and at least one sale date. Click \"Create County\" to begin.";
            // 
            // btn_CreateCounty
            // 
            this.btn_CreateCounty.Location = new System.Drawing.Point(186, 80);
            this.btn_CreateCounty.Name = "btn_CreateCounty";
            this.btn_CreateCounty.Size = new System.Drawing.Size(105, 23);
            this.btn_CreateCounty.TabIndex = 0;
            this.btn_CreateCounty.Text = "Create County";
            this.btn_CreateCounty.UseVisualStyleBackColor = true;
            this.btn_CreateCounty.Click += new System.EventHandler(this.btn_CreateCounty_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(297, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // NewCountyWizardForm
            // 
            this.AcceptButton = this.btn_CreateCounty;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 115);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_CreateCounty);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewCountyWizardForm";
            this.Text = "New County";
            this.ResumeLayout(false);
        }
    }
}
