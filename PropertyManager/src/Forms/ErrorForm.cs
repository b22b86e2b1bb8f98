/*
 * A fixed, read-only dialog whose public message, module and details boxes are filled by the
 * caller before it is shown; OK or Enter closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class ErrorForm : Form
    {
        public TextBox txt_Message;
        public TextBox txt_Module;
        public TextBox txt_Details;
        private Label lbl_Message;
        private Label lbl_Module;
        private Label lbl_Details;
        private Button btn_OK;

        public ErrorForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.txt_Message = new System.Windows.Forms.TextBox();
            this.lbl_Module = new System.Windows.Forms.Label();
            this.txt_Module = new System.Windows.Forms.TextBox();
            this.lbl_Details = new System.Windows.Forms.Label();
            this.txt_Details = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = true;
            this.lbl_Message.Location = new System.Drawing.Point(12, 15);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Text = "Message:";
            // 
            // txt_Message
            // 
            this.txt_Message.Location = new System.Drawing.Point(80, 12);
            this.txt_Message.Name = "txt_Message";
            this.txt_Message.ReadOnly = true;
            this.txt_Message.Size = new System.Drawing.Size(400, 20);
            this.txt_Message.TabIndex = 1;
            // 
            // lbl_Module
            // 
            this.lbl_Module.AutoSize = true;
            this.lbl_Module.Location = new System.Drawing.Point(12, 41);
            this.lbl_Module.Name = "lbl_Module";
            this.lbl_Module.Text = "Module:";
            // 
            // txt_Module
            // 
            this.txt_Module.Location = new System.Drawing.Point(80, 38);
            this.txt_Module.Name = "txt_Module";
            this.txt_Module.ReadOnly = true;
            this.txt_Module.Size = new System.Drawing.Size(400, 20);
            this.txt_Module.TabIndex = 2;
            // 
            // lbl_Details
            // 
            this.lbl_Details.AutoSize = true;
            this.lbl_Details.Location = new System.Drawing.Point(12, 67);
            this.lbl_Details.Name = "lbl_Details";
            this.lbl_Details.Text = "Details:";
            // 
            // txt_Details
            // 
            this.txt_Details.Location = new System.Drawing.Point(80, 64);
            this.txt_Details.Multiline = true;
            this.txt_Details.Name = "txt_Details";
            this.txt_Details.ReadOnly = true;
            this.txt_Details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Details.Size = new System.Drawing.Size(400, 160);
            this.txt_Details.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(405, 232);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // ErrorForm
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(492, 265);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.txt_Message);
            this.Controls.Add(this.lbl_Module);
            this.Controls.Add(this.txt_Module);
            this.Controls.Add(this.lbl_Details);
            this.Controls.Add(this.txt_Details);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorForm";
            this.Text = "An Error Occurred";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
