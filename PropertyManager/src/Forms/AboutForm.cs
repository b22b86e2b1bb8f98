/*
 * Shows a fixed-size dialog with the product name and the running assembly's version. The OK
 * button closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class AboutForm : Form
    {
        private Label lbl_Name;
        private Label lbl_Version;
        private Button btn_OK;

        public AboutForm()
        {
            InitializeComponent();
            lbl_Version.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Name.Location = new System.Drawing.Point(12, 15);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Text = "Tax Lien Property Manager Pro";
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Location = new System.Drawing.Point(14, 45);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Text = "Version";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(237, 75);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(324, 110);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "About Tax Lien Property Manager Pro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
