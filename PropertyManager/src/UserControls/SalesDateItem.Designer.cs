namespace PropertyManager.UserControls
{
    partial class SalesDateItem
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.lbl_SalesDate = new System.Windows.Forms.Label();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lbl_SalesDate
            // 
            this.lbl_SalesDate.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SalesDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SalesDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SalesDate.Location = new System.Drawing.Point(2, 2);
            this.lbl_SalesDate.Name = "lbl_SalesDate";
            this.lbl_SalesDate.Size = new System.Drawing.Size(114, 23);
            this.lbl_SalesDate.TabIndex = 1;
            this.lbl_SalesDate.Text = "(No Date)";
            this.lbl_SalesDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Edit
            // 
            this.btn_Edit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Edit.Image = global::PropertyManager.Properties.Resources.edit;
            this.btn_Edit.Location = new System.Drawing.Point(116, 2);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(29, 23);
            this.btn_Edit.TabIndex = 2;
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Delete.Image = global::PropertyManager.Properties.Resources.delete22;
            this.btn_Delete.Location = new System.Drawing.Point(145, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(29, 23);
            this.btn_Delete.TabIndex = 0;
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // SalesDateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_SalesDate);
            this.Controls.Add(this.btn_Edit);
            this.Controls.Add(this.btn_Delete);
            this.Name = "SalesDateItem";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(176, 27);
            this.Load += new System.EventHandler(this.SalesDateItem_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Label lbl_SalesDate;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
