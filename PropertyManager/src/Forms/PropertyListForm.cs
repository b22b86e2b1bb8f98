/*
 * Shows a single property list control that fills the client area inside a five-pixel steel blue
 * border. Load removes the title bar buttons and maximizes the window, and Paint invalidates the
 * hosted control's tool strip so it repaints along with the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class PropertyListForm : Form
    {
        public PropertyManager.UserControls.PropertyListControl obj_PropertyList;
        private System.ComponentModel.IContainer components = null;

        public PropertyListForm()
        {
            InitializeComponent();
        }

        private void PropertyListForm_Load(object sender, EventArgs e)
        {
            try
            {
                //UPDATE CONTROL PROPERTIES
                this.ControlBox = false;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                // With the control box hidden, the maximized window has no title bar button to
                // restore, minimize or close it.
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                // Any exception from these settings goes to Globals.ThrowError with this handler's
                // name.
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void PropertyListForm_Paint(object sender, PaintEventArgs e)
        {
            // Invalidate only marks the tool strip for repainting; it redraws on a later paint
            // pass.
            obj_PropertyList.toolStrip1.Invalidate();
        }

        #region "INITIALIZATION"
        // Override dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyListForm));
            this.obj_PropertyList = new PropertyManager.UserControls.PropertyListControl();
            this.SuspendLayout();
            // 
            // obj_PropertyList
            // 
            this.obj_PropertyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obj_PropertyList.Location = new System.Drawing.Point(5, 5);
            this.obj_PropertyList.Name = "obj_PropertyList";
            this.obj_PropertyList.Padding = new System.Windows.Forms.Padding(10);
            this.obj_PropertyList.Size = new System.Drawing.Size(917, 509);
            this.obj_PropertyList.TabIndex = 0;
            // 
            // PropertyListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(927, 519);
            this.Controls.Add(this.obj_PropertyList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PropertyListForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Property List";
            this.Load += new System.EventHandler(this.PropertyListForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PropertyListForm_Paint);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
