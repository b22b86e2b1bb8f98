/*
 * Fixed dialog with set text: Buy Now (or Enter) returns DialogResult.OK and Not Now (or Escape)
 * returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PurchaseNotificationForm : Form
    {
        private Label lbl_Message;
        private Button btn_OK;
        private Button btn_Cancel;

        public PurchaseNotificationForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(360, 70);
            this.lbl_Message.Text = "The trial version of Tax Lien Property Manager Pro is limited to five properties and does not include reports. Would you like to purchase the full version now?";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(216, 90);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "Buy Now";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(297, 90);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Not Now";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // PurchaseNotificationForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 125);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchaseNotificationForm";
            this.Text = "Trial Version Limit";
            this.ResumeLayout(false);
        }
    }
}
