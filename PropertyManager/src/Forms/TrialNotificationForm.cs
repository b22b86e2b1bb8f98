/*
 * A fixed dialog that tells the user about the trial limits; pressing Enter or the OK button
 * closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class TrialNotificationForm : Form
    {
        private Label lbl_Message;
        private Button btn_OK;

        public TrialNotificationForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(360, 70);
            this.lbl_Message.Text = "This is the trial version of Tax Lien Property Manager Pro. The trial is limited to five properties and does not include reports. Use Help > Register Product to buy the full version.";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(297, 90);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // TrialNotificationForm
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(384, 125);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialNotificationForm";
            this.Text = "Trial Version";
            this.ResumeLayout(false);
        }
    }
}
