/*
 * Lists counties in a read-only grid filled from DatabaseHelper.GetAllCounties() when the form
 * loads. Double-clicking a row opens CountyDetailsForm modally for that county's GUID, and Add New
 * opens it with an empty ID. Once that dialog closes, this grid and the main window's property
 * list are both reloaded. Closing this form tells the main form, through ToggleCountyList(false),
 * that the list is gone.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class CountyListForm : Form
    {
        /// <summary>
        /// Set while this form closes, so ToggleCountyList(false) does not close it a second time.
        /// </summary>
        public bool NowClosing = false;
        private DataGridView dg_Counties;
        private DataGridViewTextBoxColumn col_County;
        private DataGridViewTextBoxColumn col_SalesDate;
        private Button btn_AddNew;

        public CountyListForm()
        {
            InitializeComponent();
        }

        private void FillCounties()
        {
            try
            {
                // The grid does not generate its own columns, so the returned items must expose
                // CountyAndState and SalesDate for the two bound columns; SalesDate is shown in
                // short date format "d".
                dg_Counties.DataSource = DatabaseHelper.GetAllCounties();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        // Modal, so both lists are refreshed once the county form is closed.
        private void OpenCounty(string str_CountyID)
        {
            try
            {
                CountyDetailsForm frm_County = new CountyDetailsForm();
                frm_County.CountyID = str_CountyID;
                frm_County.StartPosition = FormStartPosition.CenterScreen;
                frm_County.ShowDialog();
                FillCounties();
                Globals.frm_Main.frm_List.obj_PropertyList.RefreshGrid();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void CountyListForm_Load(object sender, EventArgs e)
        {
            try
            {
                FillCounties();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void dg_Counties_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the column header row, which has no bound item, so
                // double-clicks on the header are ignored.
                if (e.RowIndex >= 0)
                {
                    // The cast expects every bound item to be an Objects.County.
                    OpenCounty(((Objects.County)dg_Counties.Rows[e.RowIndex].DataBoundItem).GUID);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_AddNew_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty ID is what the add path passes, as the wizard form also does.
                OpenCounty("");
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void CountyListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                NowClosing = true;
                Globals.frm_Main.ToggleCountyList(false);
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// With AllowUserToAddRows off there is no blank new-row placeholder, so any row that can
        /// be double-clicked has a bound County item.
        /// </summary>
        private void InitializeComponent()
        {
            this.dg_Counties = new System.Windows.Forms.DataGridView();
            this.col_County = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_AddNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Counties)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Counties
            // 
            this.dg_Counties.AllowUserToAddRows = false;
            this.dg_Counties.AllowUserToDeleteRows = false;
            this.dg_Counties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Counties.AutoGenerateColumns = false;
            this.dg_Counties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_County,
            this.col_SalesDate});
            this.dg_Counties.Location = new System.Drawing.Point(12, 12);
            this.dg_Counties.MultiSelect = false;
            this.dg_Counties.Name = "dg_Counties";
            this.dg_Counties.ReadOnly = true;
            this.dg_Counties.RowHeadersVisible = false;
            this.dg_Counties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Counties.Size = new System.Drawing.Size(320, 250);
            this.dg_Counties.TabIndex = 0;
            this.dg_Counties.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Counties_CellDoubleClick);
            // 
            // col_County
            // 
            this.col_County.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_County.DataPropertyName = "CountyAndState";
            this.col_County.HeaderText = "County";
            this.col_County.Name = "col_County";
            this.col_County.ReadOnly = true;
            // 
            // col_SalesDate
            // 
            this.col_SalesDate.DataPropertyName = "SalesDate";
            this.col_SalesDate.DefaultCellStyle.Format = "d";
            this.col_SalesDate.HeaderText = "Sales Date";
            this.col_SalesDate.Name = "col_SalesDate";
            this.col_SalesDate.ReadOnly = true;
            // 
            // btn_AddNew
            // 
            this.btn_AddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AddNew.Location = new System.Drawing.Point(12, 268);
            this.btn_AddNew.Name = "btn_AddNew";
            this.btn_AddNew.Size = new System.Drawing.Size(100, 23);
            this.btn_AddNew.TabIndex = 1;
            this.btn_AddNew.Text = "Add New";
            this.btn_AddNew.UseVisualStyleBackColor = true;
            this.btn_AddNew.Click += new System.EventHandler(this.btn_AddNew_Click);
            // 
            // CountyListForm
            // 
            this.ClientSize = new System.Drawing.Size(344, 303);
            this.Controls.Add(this.dg_Counties);
            this.Controls.Add(this.btn_AddNew);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CountyListForm";
            this.ShowInTaskbar = false;
            this.Text = "Counties";
            this.Load += new System.EventHandler(this.CountyListForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CountyListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Counties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
