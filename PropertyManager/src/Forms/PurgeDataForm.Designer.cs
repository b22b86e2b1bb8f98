namespace PropertyManager.Forms
{
    partial class PurgeDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurgeDataForm));
            this.chk_County = new System.Windows.Forms.CheckBox();
            this.btn_Purge = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lst_Counties = new System.Windows.Forms.CheckedListBox();
            this.chk_SalesDate = new System.Windows.Forms.CheckBox();
            this.chk_Interest = new System.Windows.Forms.CheckBox();
            this.chk_Bought = new System.Windows.Forms.CheckBox();
            this.dtp_SalesDate = new System.Windows.Forms.DateTimePicker();
            this.ddl_SalesDates = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chk_County
            // 
            this.chk_County.AutoSize = true;
            this.chk_County.Location = new System.Drawing.Point(30, 52);
            this.chk_County.Name = "chk_County";
            this.chk_County.Size = new System.Drawing.Size(111, 17);
            this.chk_County.TabIndex = 0;
            this.chk_County.Text = "Exclude Counties:";
            this.chk_County.UseVisualStyleBackColor = true;
            this.chk_County.CheckedChanged += new System.EventHandler(this.chk_County_CheckedChanged);
            // 
            // btn_Purge
            // 
            this.btn_Purge.Location = new System.Drawing.Point(15, 304);
            this.btn_Purge.Name = "btn_Purge";
            this.btn_Purge.Size = new System.Drawing.Size(204, 23);
            this.btn_Purge.TabIndex = 1;
            this.btn_Purge.Text = "Purge Data";
            this.btn_Purge.UseVisualStyleBackColor = true;
            this.btn_Purge.Click += new System.EventHandler(this.btn_Purge_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(225, 304);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Purge property data with the following exceptions:";
            // 
            // lst_Counties
            // 
            this.lst_Counties.CheckOnClick = true;
            this.lst_Counties.FormattingEnabled = true;
            this.lst_Counties.Location = new System.Drawing.Point(144, 52);
            this.lst_Counties.Name = "lst_Counties";
            this.lst_Counties.Size = new System.Drawing.Size(156, 109);
            this.lst_Counties.TabIndex = 4;
            // 
            // chk_SalesDate
            // 
            this.chk_SalesDate.AutoSize = true;
            this.chk_SalesDate.Location = new System.Drawing.Point(30, 176);
            this.chk_SalesDate.Name = "chk_SalesDate";
            this.chk_SalesDate.Size = new System.Drawing.Size(127, 17);
            this.chk_SalesDate.TabIndex = 5;
            this.chk_SalesDate.Text = "Exclude Sales Dates:";
            this.chk_SalesDate.UseVisualStyleBackColor = true;
            this.chk_SalesDate.CheckedChanged += new System.EventHandler(this.chk_SalesDate_CheckedChanged);
            // 
            // chk_Interest
            // 
            this.chk_Interest.AutoSize = true;
            this.chk_Interest.Checked = true;
            this.chk_Interest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Interest.Location = new System.Drawing.Point(30, 245);
            this.chk_Interest.Name = "chk_Interest";
            this.chk_Interest.Size = new System.Drawing.Size(174, 17);
            this.chk_Interest.TabIndex = 6;
            this.chk_Interest.Text = "Exclude Properties with Interest";
            this.chk_Interest.UseVisualStyleBackColor = true;
            // 
            // chk_Bought
            // 
            this.chk_Bought.AutoSize = true;
            this.chk_Bought.Checked = true;
            this.chk_Bought.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Bought.Location = new System.Drawing.Point(30, 268);
            this.chk_Bought.Name = "chk_Bought";
            this.chk_Bought.Size = new System.Drawing.Size(151, 17);
            this.chk_Bought.TabIndex = 7;
            this.chk_Bought.Text = "Exclude Bought Properties";
            this.chk_Bought.UseVisualStyleBackColor = true;
            // 
            // dtp_SalesDate
            // 
            this.dtp_SalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_SalesDate.Location = new System.Drawing.Point(178, 205);
            this.dtp_SalesDate.Name = "dtp_SalesDate";
            this.dtp_SalesDate.Size = new System.Drawing.Size(122, 20);
            this.dtp_SalesDate.TabIndex = 8;
            // 
            // ddl_SalesDates
            // 
            this.ddl_SalesDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_SalesDates.FormattingEnabled = true;
            this.ddl_SalesDates.Items.AddRange(new object[] {
            "Before",
            "On",
            "After"});
            this.ddl_SalesDates.Location = new System.Drawing.Point(78, 204);
            this.ddl_SalesDates.Name = "ddl_SalesDates";
            this.ddl_SalesDates.Size = new System.Drawing.Size(94, 21);
            this.ddl_SalesDates.TabIndex = 9;
            // 
            // PurgeDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 334);
            this.Controls.Add(this.ddl_SalesDates);
            this.Controls.Add(this.dtp_SalesDate);
            this.Controls.Add(this.chk_Bought);
            this.Controls.Add(this.chk_Interest);
            this.Controls.Add(this.chk_SalesDate);
            this.Controls.Add(this.lst_Counties);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Purge);
            this.Controls.Add(this.chk_County);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurgeDataForm";
            this.Text = "Purge Data";
            this.Load += new System.EventHandler(this.PurgeDataForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_County;
        private System.Windows.Forms.Button btn_Purge;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox lst_Counties;
        private System.Windows.Forms.CheckBox chk_SalesDate;
        private System.Windows.Forms.CheckBox chk_Interest;
        private System.Windows.Forms.CheckBox chk_Bought;
        private System.Windows.Forms.DateTimePicker dtp_SalesDate;
        private System.Windows.Forms.ComboBox ddl_SalesDates;
    }
}
