/*
 * Defines a borderless 300 by 300 form, hidden from the taskbar, with no behaviour of its own.
 */
using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PhotoPopupForm : Form
    {
        public PhotoPopupForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PhotoPopupForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PhotoPopupForm";
            this.ShowInTaskbar = false;
            this.Text = "PhotoPopupForm";
            this.ResumeLayout(false);
        }
    }
}
