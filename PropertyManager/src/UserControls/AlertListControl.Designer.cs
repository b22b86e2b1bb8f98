namespace PropertyManager.UserControls
{
    partial class AlertListControl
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
            System.Windows.Forms.DataGridViewCellStyle deadlineCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dg_Alerts = new System.Windows.Forms.DataGridView();
            this.col_County = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Deadline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DaysLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Remove = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Alerts)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Alerts
            // 
            this.dg_Alerts.AllowUserToAddRows = false;
            this.dg_Alerts.AllowUserToDeleteRows = false;
            this.dg_Alerts.AllowUserToResizeRows = false;
            this.dg_Alerts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_Alerts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Alerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_County,
            this.col_Description,
            this.col_Deadline,
            this.col_DaysLeft,
            this.col_Remove});
            this.dg_Alerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Alerts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_Alerts.Location = new System.Drawing.Point(7, 7);
            this.dg_Alerts.Name = "dg_Alerts";
            this.dg_Alerts.ReadOnly = true;
            this.dg_Alerts.RowHeadersVisible = false;
            this.dg_Alerts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Alerts.Size = new System.Drawing.Size(732, 581);
            this.dg_Alerts.TabIndex = 0;
            this.dg_Alerts.DoubleClick += new System.EventHandler(this.dg_Alerts_DoubleClick);
            this.dg_Alerts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Alerts_CellClick);
            this.dg_Alerts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Alerts_CellContentClick);
            // 
            // col_County
            // 
            this.col_County.DataPropertyName = "Title";
            this.col_County.HeaderText = "Title";
            this.col_County.Name = "col_County";
            // 
            // col_Description
            // 
            this.col_Description.DataPropertyName = "Description";
            this.col_Description.HeaderText = "Description";
            this.col_Description.Name = "col_Description";
            // 
            // col_Deadline
            // 
            this.col_Deadline.DataPropertyName = "Deadline";
            deadlineCellStyle.Format = "d";
            this.col_Deadline.DefaultCellStyle = deadlineCellStyle;
            this.col_Deadline.HeaderText = "Deadline";
            this.col_Deadline.Name = "col_Deadline";
            // 
            // col_DaysLeft
            // 
            this.col_DaysLeft.DataPropertyName = "DaysLeft";
            this.col_DaysLeft.HeaderText = "Days Left";
            this.col_DaysLeft.Name = "col_DaysLeft";
            // 
            // col_Remove
            // 
            this.col_Remove.HeaderText = "";
            this.col_Remove.Name = "col_Remove";
            this.col_Remove.Text = "Remove";
            this.col_Remove.UseColumnTextForButtonValue = true;
            // 
            // AlertListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dg_Alerts);
            this.Name = "AlertListControl";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Size = new System.Drawing.Size(746, 595);
            this.Load += new System.EventHandler(this.AlertListControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AlertListControl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Alerts)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dg_Alerts;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_County;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Deadline;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_DaysLeft;
        private System.Windows.Forms.DataGridViewButtonColumn col_Remove;
    }
}
