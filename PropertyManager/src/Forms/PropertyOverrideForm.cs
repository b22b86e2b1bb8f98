/*
 * Modal prompt: Overwrite (or Enter) returns DialogResult.Yes and Skip (or Escape) returns Cancel.
 * lbl_Message and chk_DoForAll are public, so a caller can reach them.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PropertyOverrideForm : Form
    {
        public Label lbl_Message;
        public CheckBox chk_DoForAll;
        private Button btn_Yes;
        private Button btn_Cancel;

        public PropertyOverrideForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.chk_DoForAll = new System.Windows.Forms.CheckBox();
            this.btn_Yes = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(360, 45);
            this.lbl_Message.Text = "Property '<MAPNUMBER>' already exists for this county and sale date. Do you want to save the imported record over it?";
            // 
            // chk_DoForAll
            // 
            this.chk_DoForAll.AutoSize = true;
            this.chk_DoForAll.Location = new System.Drawing.Point(15, 62);
            this.chk_DoForAll.Name = "chk_DoForAll";
            this.chk_DoForAll.TabIndex = 2;
            this.chk_DoForAll.Text = "Do this for all remaining properties";
            this.chk_DoForAll.UseVisualStyleBackColor = true;
            // 
            // btn_Yes
            // 
            this.btn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btn_Yes.Location = new System.Drawing.Point(216, 90);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.Size = new System.Drawing.Size(75, 23);
            this.btn_Yes.TabIndex = 0;
            this.btn_Yes.Text = "Overwrite";
            this.btn_Yes.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(297, 90);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Skip";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // PropertyOverrideForm
            // 
            this.AcceptButton = this.btn_Yes;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 125);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.chk_DoForAll);
            this.Controls.Add(this.btn_Yes);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyOverrideForm";
            this.Text = "Property Already Exists";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
