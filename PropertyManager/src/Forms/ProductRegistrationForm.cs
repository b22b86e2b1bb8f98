/*
 * Shows a small registration dialog offering to open the purchase page in the default browser, to
 * enter a product key through a separate activation dialog, or to close. Only a successful
 * activation changes the main window's title and closes this dialog.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class ProductRegistrationForm : Form
    {
        private Label lbl_Message;
        private Button btn_Purchase;
        private Button btn_Activate;
        private Button btn_Close;

        public ProductRegistrationForm()
        {
            InitializeComponent();
        }

        private void btn_Purchase_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing a web address to Process.Start hands it to the shell, which opens it in
                // the default browser.
                System.Diagnostics.Process.Start("http://www.shop.example/propertymanager/purchase.html");
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Activate_Click(object sender, EventArgs e)
        {
            try
            {
                ActivateForm frm_Activate = new ActivateForm();
                frm_Activate.StartPosition = FormStartPosition.CenterScreen;
                // Any result other than OK, such as cancelling the activation dialog, leaves this
                // dialog open and the main window's title unchanged.
                if (frm_Activate.ShowDialog() == DialogResult.OK)
                {
                    Utilities.Globals.frm_Main.Text = "Tax Lien Property Manager Pro";
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_Purchase = new System.Windows.Forms.Button();
            this.btn_Activate = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(400, 50);
            this.lbl_Message.Text = "To buy the full version of Tax Lien Property Manager Pro, click \"Purchase Online\" to open the purchase page in your web browser. Once you have bought a product key, click \"Enter Product Key\" to activate the program.";
            // 
            // btn_Purchase
            // 
            this.btn_Purchase.Location = new System.Drawing.Point(12, 70);
            this.btn_Purchase.Name = "btn_Purchase";
            this.btn_Purchase.Size = new System.Drawing.Size(120, 23);
            this.btn_Purchase.TabIndex = 0;
            this.btn_Purchase.Text = "Purchase Online";
            this.btn_Purchase.UseVisualStyleBackColor = true;
            this.btn_Purchase.Click += new System.EventHandler(this.btn_Purchase_Click);
            // 
            // btn_Activate
            // 
            this.btn_Activate.Location = new System.Drawing.Point(138, 70);
            this.btn_Activate.Name = "btn_Activate";
            this.btn_Activate.Size = new System.Drawing.Size(120, 23);
            this.btn_Activate.TabIndex = 1;
            this.btn_Activate.Text = "Enter Product Key";
            this.btn_Activate.UseVisualStyleBackColor = true;
            this.btn_Activate.Click += new System.EventHandler(this.btn_Activate_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(337, 70);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // ProductRegistrationForm
            // 
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(424, 105);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_Purchase);
            this.Controls.Add(this.btn_Activate);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductRegistrationForm";
            this.Text = "Register Tax Lien Property Manager Pro";
            this.ResumeLayout(false);
        }
    }
}
