/*
 * Collects a product key and checks it with the license checker. An accepted key is stored as
 * registered in the user settings, and the dialog closes with OK. A rejected key leaves the dialog
 * open with a warning. Cancel closes it without touching the settings.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class ActivateForm : Form
    {
        public TextBox txt_Key;
        public Button btn_OK;
        private Label lbl_Key;
        private Button btn_Cancel;

        public ActivateForm()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The key is trimmed and upper-cased before checking, so both the check and the
                // saved value use this normalized form rather than the raw text.
                string str_Key = txt_Key.Text.Trim().ToUpper();
                if (new PropertyManagerLicense.Key().CheckKey(str_Key))
                {
                    // The key and the flag are saved together. Without the Save call the changes
                    // would be lost when the application exits.
                    Properties.Settings.Default.ProductKey = str_Key;
                    Properties.Settings.Default.Registered = true;
                    Properties.Settings.Default.Save();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("The product key entered is not valid. Please check the key and try again.", "Invalid Product Key", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Key = new System.Windows.Forms.Label();
            this.txt_Key = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Key
            // 
            this.lbl_Key.AutoSize = true;
            this.lbl_Key.Location = new System.Drawing.Point(12, 15);
            this.lbl_Key.Name = "lbl_Key";
            this.lbl_Key.Text = "Product Key:";
            // 
            // txt_Key
            // 
            this.txt_Key.Location = new System.Drawing.Point(90, 12);
            this.txt_Key.Name = "txt_Key";
            this.txt_Key.Size = new System.Drawing.Size(250, 20);
            this.txt_Key.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(184, 45);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Activate";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(265, 45);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // ActivateForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(352, 80);
            this.Controls.Add(this.lbl_Key);
            this.Controls.Add(this.txt_Key);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateForm";
            this.Text = "Activate Tax Lien Property Manager Pro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
