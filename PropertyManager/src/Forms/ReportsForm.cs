/*
 * Shows a report for one ReportType. Load fills the county list from Globals.obj_PropertyList and
 * runs the report once. Each Run builds a new Report from the county and optional date filters,
 * binds its ReportItems to the grid and shows three totals. Print passes the last Report and the
 * grid to a print preview dialog. ReportType must be set before the form loads, since the title
 * and every Report read it.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class ReportsForm : Form
    {
        /// <summary>
        /// Empty by default, which gives the title " Report".
        /// </summary>
        public string ReportType = "";
        /// <summary>
        /// Replaced on each Run and null until the first one; Load triggers a run.
        /// </summary>
        private Report obj_Report;
        private Label lbl_County;
        private ComboBox ddl_County;
        private Label lbl_StartDate;
        private DateTimePicker dtp_StartDate;
        private Label lbl_EndDate;
        private DateTimePicker dtp_EndDate;
        private Button btn_Run;
        private Button btn_Print;
        private DataGridView dg_Report;
        private DataGridViewTextBoxColumn col_County;
        private DataGridViewTextBoxColumn col_ParcelNumber;
        private DataGridViewTextBoxColumn col_SalesDate;
        private DataGridViewTextBoxColumn col_Bought;
        private DataGridViewTextBoxColumn col_RedeemedDate;
        private DataGridViewTextBoxColumn col_Redeemed;
        private DataGridViewTextBoxColumn col_NetProfit;
        private Label lbl_BoughtTotal;
        private Label lbl_RedeemedTotal;
        private Label lbl_NetProfitTotal;

        public ReportsForm()
        {
            InitializeComponent();
        }

        private void ReportsForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = ReportType + " Report";
                // "All" is index 0 and gets selected, so the first run gets CountyFilter "All".
                ddl_County.Items.Add("All");
                foreach (County obj_County in Globals.obj_PropertyList.Counties)
                    ddl_County.Items.Add(obj_County.CountyName);
                ddl_County.SelectedIndex = 0;
                // Runs once with the default filters so the grid is filled when the form opens.
                btn_Run_Click(btn_Run, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Run_Click(object sender, EventArgs e)
        {
            try
            {
                obj_Report = new Report();
                obj_Report.ReportType = ReportType;
                obj_Report.CountyFilter = ddl_County.Text;
                // An unchecked picker sends an empty string. Both pickers start unchecked, so the
                // first run has no date limits. A checked picker sends its date as a short date
                // string in the current culture.
                obj_Report.DateStartFilter = dtp_StartDate.Checked ? dtp_StartDate.Value.ToShortDateString() : "";
                obj_Report.DateEndFilter = dtp_EndDate.Checked ? dtp_EndDate.Value.ToShortDateString() : "";
                obj_Report.GenerateReport();
                // AutoGenerateColumns is false, so only the seven predefined columns show, each
                // bound by DataPropertyName.
                dg_Report.DataSource = obj_Report.ReportItems;
                // The custom format "$#,##0.00" turns 1234.5 into "$1,234.50".
                lbl_BoughtTotal.Text = "Bought: " + obj_Report.BoughtTotal.ToString("$#,##0.00");
                lbl_RedeemedTotal.Text = "Redeemed: " + obj_Report.RedeemedTotal.ToString("$#,##0.00");
                lbl_NetProfitTotal.Text = "Net Profit: " + obj_Report.NetProfitTotal.ToString("$#,##0.00");
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                PrintPreviewForm frm_Preview = new PrintPreviewForm();
                frm_Preview.PrintType = ReportType + " Report";
                // This is the report from the last Run; filter edits made since then are not
                // included until Run is clicked again.
                frm_Preview.obj_Report = obj_Report;
                frm_Preview.dg_Properties = dg_Report;
                frm_Preview.ShowDialog();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_County = new System.Windows.Forms.Label();
            this.ddl_County = new System.Windows.Forms.ComboBox();
            this.lbl_StartDate = new System.Windows.Forms.Label();
            this.dtp_StartDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_EndDate = new System.Windows.Forms.Label();
            this.dtp_EndDate = new System.Windows.Forms.DateTimePicker();
            this.btn_Run = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.dg_Report = new System.Windows.Forms.DataGridView();
            this.col_County = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ParcelNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Bought = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RedeemedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Redeemed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_NetProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_BoughtTotal = new System.Windows.Forms.Label();
            this.lbl_RedeemedTotal = new System.Windows.Forms.Label();
            this.lbl_NetProfitTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_County
            // 
            this.lbl_County.AutoSize = true;
            this.lbl_County.Location = new System.Drawing.Point(12, 15);
            this.lbl_County.Name = "lbl_County";
            this.lbl_County.Text = "County:";
            // 
            // ddl_County
            // 
            this.ddl_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_County.Location = new System.Drawing.Point(60, 12);
            this.ddl_County.Name = "ddl_County";
            this.ddl_County.Size = new System.Drawing.Size(150, 21);
            this.ddl_County.TabIndex = 0;
            // 
            // lbl_StartDate
            // 
            this.lbl_StartDate.AutoSize = true;
            this.lbl_StartDate.Location = new System.Drawing.Point(225, 15);
            this.lbl_StartDate.Name = "lbl_StartDate";
            this.lbl_StartDate.Text = "From:";
            // 
            // dtp_StartDate
            // 
            this.dtp_StartDate.Checked = false;
            this.dtp_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_StartDate.Location = new System.Drawing.Point(265, 12);
            this.dtp_StartDate.Name = "dtp_StartDate";
            this.dtp_StartDate.ShowCheckBox = true;
            this.dtp_StartDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_StartDate.TabIndex = 1;
            // 
            // lbl_EndDate
            // 
            this.lbl_EndDate.AutoSize = true;
            this.lbl_EndDate.Location = new System.Drawing.Point(400, 15);
            this.lbl_EndDate.Name = "lbl_EndDate";
            this.lbl_EndDate.Text = "To:";
            // 
            // dtp_EndDate
            // 
            this.dtp_EndDate.Checked = false;
            this.dtp_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_EndDate.Location = new System.Drawing.Point(430, 12);
            this.dtp_EndDate.Name = "dtp_EndDate";
            this.dtp_EndDate.ShowCheckBox = true;
            this.dtp_EndDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_EndDate.TabIndex = 2;
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(565, 10);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(75, 23);
            this.btn_Run.TabIndex = 3;
            this.btn_Run.Text = "Run";
            this.btn_Run.UseVisualStyleBackColor = true;
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(646, 10);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(75, 23);
            this.btn_Print.TabIndex = 4;
            this.btn_Print.Text = "Print";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // dg_Report
            // 
            this.dg_Report.AllowUserToAddRows = false;
            this.dg_Report.AllowUserToDeleteRows = false;
            this.dg_Report.AutoGenerateColumns = false;
            this.dg_Report.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_County,
            this.col_ParcelNumber,
            this.col_SalesDate,
            this.col_Bought,
            this.col_RedeemedDate,
            this.col_Redeemed,
            this.col_NetProfit});
            this.dg_Report.Location = new System.Drawing.Point(12, 42);
            this.dg_Report.Name = "dg_Report";
            this.dg_Report.ReadOnly = true;
            this.dg_Report.RowHeadersVisible = false;
            this.dg_Report.Size = new System.Drawing.Size(710, 330);
            this.dg_Report.TabIndex = 5;
            // 
            // col_County
            // 
            this.col_County.DataPropertyName = "County";
            this.col_County.HeaderText = "County";
            this.col_County.Name = "col_County";
            // 
            // col_ParcelNumber
            // 
            this.col_ParcelNumber.DataPropertyName = "ParcelNumber";
            this.col_ParcelNumber.HeaderText = "Parcel Number";
            this.col_ParcelNumber.Name = "col_ParcelNumber";
            // 
            // col_SalesDate
            // 
            this.col_SalesDate.DataPropertyName = "SalesDate";
            this.col_SalesDate.DefaultCellStyle.Format = "d";
            this.col_SalesDate.HeaderText = "Sale Date";
            this.col_SalesDate.Name = "col_SalesDate";
            // 
            // col_Bought
            // 
            this.col_Bought.DataPropertyName = "Bought";
            this.col_Bought.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_Bought.DefaultCellStyle.Format = "$#,##0.00";
            this.col_Bought.HeaderText = "Bought";
            this.col_Bought.Name = "col_Bought";
            // 
            // col_RedeemedDate
            // 
            this.col_RedeemedDate.DataPropertyName = "RedeemedDate";
            this.col_RedeemedDate.DefaultCellStyle.Format = "d";
            this.col_RedeemedDate.HeaderText = "Redeemed Date";
            this.col_RedeemedDate.Name = "col_RedeemedDate";
            // 
            // col_Redeemed
            // 
            this.col_Redeemed.DataPropertyName = "Redeemed";
            this.col_Redeemed.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_Redeemed.DefaultCellStyle.Format = "$#,##0.00";
            this.col_Redeemed.HeaderText = "Redeemed";
            this.col_Redeemed.Name = "col_Redeemed";
            // 
            // col_NetProfit
            // 
            this.col_NetProfit.DataPropertyName = "NetProfit";
            this.col_NetProfit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_NetProfit.DefaultCellStyle.Format = "$#,##0.00";
            this.col_NetProfit.HeaderText = "Net Profit";
            this.col_NetProfit.Name = "col_NetProfit";
            // 
            // lbl_BoughtTotal
            // 
            this.lbl_BoughtTotal.AutoSize = true;
            this.lbl_BoughtTotal.Location = new System.Drawing.Point(12, 382);
            this.lbl_BoughtTotal.Name = "lbl_BoughtTotal";
            // 
            // lbl_RedeemedTotal
            // 
            this.lbl_RedeemedTotal.AutoSize = true;
            this.lbl_RedeemedTotal.Location = new System.Drawing.Point(200, 382);
            this.lbl_RedeemedTotal.Name = "lbl_RedeemedTotal";
            // 
            // lbl_NetProfitTotal
            // 
            this.lbl_NetProfitTotal.AutoSize = true;
            this.lbl_NetProfitTotal.Location = new System.Drawing.Point(400, 382);
            this.lbl_NetProfitTotal.Name = "lbl_NetProfitTotal";
            // 
            // ReportsForm
            // 
            this.ClientSize = new System.Drawing.Size(734, 407);
            this.Controls.Add(this.lbl_County);
            this.Controls.Add(this.ddl_County);
            this.Controls.Add(this.lbl_StartDate);
            this.Controls.Add(this.dtp_StartDate);
            this.Controls.Add(this.lbl_EndDate);
            this.Controls.Add(this.dtp_EndDate);
            this.Controls.Add(this.btn_Run);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.dg_Report);
            this.Controls.Add(this.lbl_BoughtTotal);
            this.Controls.Add(this.lbl_RedeemedTotal);
            this.Controls.Add(this.lbl_NetProfitTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReportsForm";
            this.Load += new System.EventHandler(this.ReportsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Report)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
