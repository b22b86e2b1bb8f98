/*
 * Shows the filtered property list in a data grid, keeps a totals strip under it lined up with the
 * visible currency columns, and lets the user open, delete, flag and step through properties.
 * RefreshGrid is the hub: it reads the county and sales-date drop-downs and the main form's filter
 * form, binds the result of DatabaseHelper.GetFilteredPropertyList, restores sort, selection and
 * saved widths, then recomputes totals through UpdateTotals. Column layout (visible headers,
 * widths, display order) lives on Globals.obj_PropertyList and is read and written by column
 * position. The flags bln_Loading, bln_Loaded and bln_DateFilter stop events raised during a
 * refresh from starting another refresh or overwriting saved state.
 */
namespace PropertyManager.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using PropertyManager.Forms;
    using PropertyManager.Objects;
    using PropertyManager.Properties;
    using PropertyManager.Utilities;
    using PropertyManagerLicense;

    public class PropertyListControl : UserControl
    {
        public ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Public so other forms can reach the grid directly; every row is bound to a Property
        /// object, and the handlers below cast DataBoundItem to Property without checking.
        /// </summary>
        public DataGridView dg_PropertyList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel3;
        private CustomPanel customPanel1;
        private ToolStripComboBox ddl_SalesDates;
        private ToolStripComboBox ddl_County;
        private ContextMenuStrip mnu_PropertyList;
        private ToolStripMenuItem addPropertyToolStripMenuItem;
        private ToolStripMenuItem openPropertyToolStripMenuItem;
        private ToolStripMenuItem deletePropretyToolStripMenuItem;
        private ToolStripMenuItem setInterestToolStripMenuItem;
        private ToolStripMenuItem noToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem yesSomeInterestToolStripMenuItem;
        private ToolStripMenuItem yesVeryInterestedToolStripMenuItem;
        private ToolStripMenuItem struckToolStripMenuItem;
        private ToolStripMenuItem setAsStruckToolStripMenuItem;
        private ToolStripMenuItem setAsUnstruckToolStripMenuItem;
        private ContextMenuStrip mnu_PropertyListHeader;
        private ToolStripMenuItem propertyListColumnsToolStripMenuItem;
        private CustomPanel pnl_Totals;
        private CustomPanel customPanel3;
        /// <summary>
        /// Ticks every second once created (enabled in InitializeComponent) and only repaints the
        /// totals strip; it does not recompute the sums.
        /// </summary>
        private System.Windows.Forms.Timer tmr_UpdateTotals;
        private ToolStripMenuItem yesLimitedInterestToolStripMenuItem;
        /// <summary>
        /// Sequence column; RefreshGrid sorts by it first so a fresh list has a fixed base order
        /// before any user sort is put back.
        /// </summary>
        private DataGridViewTextBoxColumn col_Seq;
        /// <summary>
        /// Photo indicator column; RefreshGrid keeps it visible whatever the saved column choice,
        /// and the mouse-move handler uses its Index to decide when to show the photo popup.
        /// </summary>
        private DataGridViewImageColumn col_Photo;
        private DataGridViewTextBoxColumn col_MapNumber;
        private DataGridViewTextBoxColumn col_County;
        private DataGridViewTextBoxColumn col_Owner;
        private DataGridViewTextBoxColumn col_Notes;
        /// <summary>
        /// Notes indicator column; hovering its cells sets the cell tooltip to the property's Notes
        /// text.
        /// </summary>
        private DataGridViewImageColumn col_Notes2;
        private DataGridViewTextBoxColumn col_MinBid;
        private DataGridViewTextBoxColumn col_SoldFor;
        private DataGridViewTextBoxColumn col_Interested;
        private DataGridViewTextBoxColumn col_LandValue;
        private DataGridViewTextBoxColumn col_ImprovementValue;
        private DataGridViewTextBoxColumn col_AccessoryValue;
        private DataGridViewTextBoxColumn col_TotalValue;
        private DataGridViewTextBoxColumn col_LastYearTaxesPaid;
        private DataGridViewCheckBoxColumn col_OwnerLives;
        private DataGridViewTextBoxColumn col_PropertyType;
        private DataGridViewTextBoxColumn col_Acres;
        private DataGridViewTextBoxColumn col_Legal;
        private DataGridViewTextBoxColumn col_Homestead;
        private DataGridViewTextBoxColumn col_Holder;
        private DataGridViewTextBoxColumn col_SalesDate;
        private DataGridViewTextBoxColumn col_RedemptionDate;
        private DataGridViewTextBoxColumn col_RedemptionType;
        private DataGridViewTextBoxColumn col_RedemptionAmount;
        private DataGridViewTextBoxColumn col_MarketValue;
        private DataGridViewTextBoxColumn col_Budgeted;
        private DataGridViewTextBoxColumn col_OwnerDeath;
        private ToolStripMenuItem deleteNonHighlightedPropertiesToolStripMenuItem;

        /// <summary>
        /// Disposes the designer container, which owns the two context menus and the totals timer
        /// because they were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, grid columns, context menus, timer and panels. Each column's
        /// DataPropertyName must match a Property member, because AutoGenerateColumns is turned off
        /// and binding goes only through these columns. A Format of "C2" or "C0" is what
        /// UpdateTotals and pnl_Totals_Paint use to decide that a column gets a total. All four
        /// interest items share noToolStripMenuItem_Click and both struck items share
        /// setAsUnstruckToolStripMenuItem_Click; those handlers branch on the clicked item's Text.
        /// Docking is laid out in reverse order of the Controls collection, so the toolbar, the top
        /// spacer and the two bottom panels are placed first and the grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ddl_County = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ddl_SalesDates = new System.Windows.Forms.ToolStripComboBox();
            this.dg_PropertyList = new System.Windows.Forms.DataGridView();
            this.col_Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Photo = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_MapNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_County = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Owner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Notes2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_MinBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SoldFor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Interested = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LandValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ImprovementValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_AccessoryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TotalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LastYearTaxesPaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_OwnerLives = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_PropertyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Acres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Legal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Homestead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Holder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RedemptionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RedemptionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_RedemptionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_MarketValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Budgeted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_OwnerDeath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnu_PropertyList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePropretyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteNonHighlightedPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setInterestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yesSomeInterestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yesLimitedInterestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yesVeryInterestedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.struckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsStruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsUnstruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PropertyListHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertyListColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_UpdateTotals = new System.Windows.Forms.Timer(this.components);
            this.customPanel3 = new global::PropertyManager.UserControls.CustomPanel();
            this.pnl_Totals = new global::PropertyManager.UserControls.CustomPanel();
            this.customPanel1 = new global::PropertyManager.UserControls.CustomPanel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_PropertyList)).BeginInit();
            this.mnu_PropertyList.SuspendLayout();
            this.mnu_PropertyListHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.ddl_County,
            this.toolStripLabel3,
            this.ddl_SalesDates});
            this.toolStrip1.Location = new System.Drawing.Point(13, 12);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1651, 28);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(128, 25);
            this.toolStripLabel1.Text = "Property List Filter";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(78, 25);
            this.toolStripLabel2.Text = "By County:";
            // 
            // ddl_County
            // 
            this.ddl_County.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ddl_County.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ddl_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_County.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ddl_County.Name = "ddl_County";
            this.ddl_County.Size = new System.Drawing.Size(160, 28);
            this.ddl_County.SelectedIndexChanged += new System.EventHandler(this.ddl_County_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(102, 25);
            this.toolStripLabel3.Text = "By Sales Date:";
            // 
            // ddl_SalesDates
            // 
            this.ddl_SalesDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_SalesDates.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ddl_SalesDates.Name = "ddl_SalesDates";
            this.ddl_SalesDates.Size = new System.Drawing.Size(160, 28);
            this.ddl_SalesDates.SelectedIndexChanged += new System.EventHandler(this.ddl_SalesDates_SelectedIndexChanged);
            this.ddl_SalesDates.Click += new System.EventHandler(this.ddl_SalesDates_Click);
            // 
            // dg_PropertyList
            // 
            this.dg_PropertyList.AllowUserToAddRows = false;
            this.dg_PropertyList.AllowUserToOrderColumns = true;
            this.dg_PropertyList.AllowUserToResizeRows = false;
            this.dg_PropertyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_PropertyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Seq,
            this.col_Photo,
            this.col_MapNumber,
            this.col_County,
            this.col_Owner,
            this.col_Notes,
            this.col_Notes2,
            this.col_MinBid,
            this.col_SoldFor,
            this.col_Interested,
            this.col_LandValue,
            this.col_ImprovementValue,
            this.col_AccessoryValue,
            this.col_TotalValue,
            this.col_LastYearTaxesPaid,
            this.col_OwnerLives,
            this.col_PropertyType,
            this.col_Acres,
            this.col_Legal,
            this.col_Homestead,
            this.col_Holder,
            this.col_SalesDate,
            this.col_RedemptionDate,
            this.col_RedemptionType,
            this.col_RedemptionAmount,
            this.col_MarketValue,
            this.col_Budgeted,
            this.col_OwnerDeath});
            this.dg_PropertyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_PropertyList.Location = new System.Drawing.Point(13, 46);
            this.dg_PropertyList.Margin = new System.Windows.Forms.Padding(4);
            this.dg_PropertyList.Name = "dg_PropertyList";
            this.dg_PropertyList.RowHeadersVisible = false;
            this.dg_PropertyList.RowTemplate.Height = 24;
            this.dg_PropertyList.Size = new System.Drawing.Size(1651, 488);
            this.dg_PropertyList.TabIndex = 1;
            this.dg_PropertyList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dg_PropertyList_CellBeginEdit);
            this.dg_PropertyList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_PropertyList_CellClick);
            this.dg_PropertyList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_PropertyList_CellEndEdit);
            this.dg_PropertyList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_PropertyList_CellMouseClick);
            this.dg_PropertyList.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_PropertyList_CellMouseMove);
            this.dg_PropertyList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dg_PropertyList_CellPainting);
            this.dg_PropertyList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_PropertyList_CellValueChanged);
            this.dg_PropertyList.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dg_PropertyList_ColumnDisplayIndexChanged);
            this.dg_PropertyList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dg_PropertyList_ColumnWidthChanged);
            this.dg_PropertyList.SelectionChanged += new System.EventHandler(this.dg_PropertyList_SelectionChanged);
            this.dg_PropertyList.ClientSizeChanged += new System.EventHandler(this.dg_PropertyList_ClientSizeChanged);
            this.dg_PropertyList.Click += new System.EventHandler(this.dg_PropertyList_Click);
            this.dg_PropertyList.DoubleClick += new System.EventHandler(this.dg_PropertyList_DoubleClick);
            this.dg_PropertyList.MouseLeave += new System.EventHandler(this.dg_PropertyList_MouseLeave);
            this.dg_PropertyList.MouseHover += new System.EventHandler(this.dg_PropertyList_MouseHover);
            this.dg_PropertyList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dg_PropertyList_MouseMove);
            // 
            // col_Seq
            // 
            this.col_Seq.DataPropertyName = "Sequence";
            this.col_Seq.Frozen = true;
            this.col_Seq.HeaderText = "Seq";
            this.col_Seq.Name = "col_Seq";
            this.col_Seq.Width = 51;
            // 
            // col_Photo
            // 
            this.col_Photo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_Photo.DataPropertyName = "HasPhotoImage";
            this.col_Photo.Frozen = true;
            this.col_Photo.HeaderText = "";
            this.col_Photo.MinimumWidth = 18;
            this.col_Photo.Name = "col_Photo";
            this.col_Photo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_Photo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Photo.Width = 18;
            // 
            // col_MapNumber
            // 
            this.col_MapNumber.DataPropertyName = "MapNumber";
            this.col_MapNumber.HeaderText = "Map Number";
            this.col_MapNumber.MinimumWidth = 120;
            this.col_MapNumber.Name = "col_MapNumber";
            this.col_MapNumber.Width = 120;
            // 
            // col_County
            // 
            this.col_County.DataPropertyName = "CountyName";
            this.col_County.HeaderText = "County";
            this.col_County.Name = "col_County";
            this.col_County.ReadOnly = true;
            this.col_County.Width = 65;
            // 
            // col_Owner
            // 
            this.col_Owner.DataPropertyName = "OwnerName";
            this.col_Owner.HeaderText = "Owner";
            this.col_Owner.Name = "col_Owner";
            this.col_Owner.Width = 63;
            // 
            // col_Notes
            // 
            this.col_Notes.DataPropertyName = "Description";
            this.col_Notes.HeaderText = "Description";
            this.col_Notes.Name = "col_Notes";
            this.col_Notes.Width = 85;
            // 
            // col_Notes2
            // 
            this.col_Notes2.DataPropertyName = "HasNotesImage";
            this.col_Notes2.HeaderText = "Notes";
            this.col_Notes2.Name = "col_Notes2";
            this.col_Notes2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_Notes2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Notes2.Visible = false;
            this.col_Notes2.Width = 60;
            // 
            // col_MinBid
            // 
            this.col_MinBid.DataPropertyName = "MinimumBid";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.col_MinBid.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_MinBid.HeaderText = "Minimum Bid";
            this.col_MinBid.Name = "col_MinBid";
            this.col_MinBid.Width = 91;
            // 
            // col_SoldFor
            // 
            this.col_SoldFor.DataPropertyName = "Bought";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.col_SoldFor.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_SoldFor.HeaderText = "Bought For";
            this.col_SoldFor.Name = "col_SoldFor";
            this.col_SoldFor.Width = 84;
            // 
            // col_Interested
            // 
            this.col_Interested.DataPropertyName = "Interested";
            this.col_Interested.HeaderText = "Interested";
            this.col_Interested.Name = "col_Interested";
            this.col_Interested.Width = 79;
            // 
            // col_LandValue
            // 
            this.col_LandValue.DataPropertyName = "LandValue";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C0";
            dataGridViewCellStyle3.NullValue = null;
            this.col_LandValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_LandValue.HeaderText = "Land Value";
            this.col_LandValue.Name = "col_LandValue";
            this.col_LandValue.Width = 86;
            // 
            // col_ImprovementValue
            // 
            this.col_ImprovementValue.DataPropertyName = "ImprovementValue";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C0";
            dataGridViewCellStyle4.NullValue = null;
            this.col_ImprovementValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_ImprovementValue.HeaderText = "Improvement Value";
            this.col_ImprovementValue.Name = "col_ImprovementValue";
            this.col_ImprovementValue.Width = 113;
            // 
            // col_AccessoryValue
            // 
            this.col_AccessoryValue.DataPropertyName = "AccessoryValue";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C0";
            dataGridViewCellStyle5.NullValue = null;
            this.col_AccessoryValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.col_AccessoryValue.HeaderText = "Accessory Value";
            this.col_AccessoryValue.Name = "col_AccessoryValue";
            this.col_AccessoryValue.Width = 102;
            // 
            // col_TotalValue
            // 
            this.col_TotalValue.DataPropertyName = "TotalValue";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C0";
            dataGridViewCellStyle6.NullValue = null;
            this.col_TotalValue.DefaultCellStyle = dataGridViewCellStyle6;
            this.col_TotalValue.HeaderText = "Total Value";
            this.col_TotalValue.Name = "col_TotalValue";
            this.col_TotalValue.Width = 79;
            // 
            // col_LastYearTaxesPaid
            // 
            this.col_LastYearTaxesPaid.DataPropertyName = "LastYearTaxesPaid";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.NullValue = null;
            this.col_LastYearTaxesPaid.DefaultCellStyle = dataGridViewCellStyle7;
            this.col_LastYearTaxesPaid.HeaderText = "Last Year Taxes Paid";
            this.col_LastYearTaxesPaid.Name = "col_LastYearTaxesPaid";
            this.col_LastYearTaxesPaid.Width = 103;
            // 
            // col_OwnerLives
            // 
            this.col_OwnerLives.DataPropertyName = "OwnerLivesAtProperty";
            this.col_OwnerLives.FalseValue = "False";
            this.col_OwnerLives.HeaderText = "Owner Resident";
            this.col_OwnerLives.Name = "col_OwnerLives";
            this.col_OwnerLives.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_OwnerLives.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_OwnerLives.TrueValue = "True";
            this.col_OwnerLives.Width = 99;
            // 
            // col_PropertyType
            // 
            this.col_PropertyType.DataPropertyName = "PropertyType";
            this.col_PropertyType.HeaderText = "Property Type";
            this.col_PropertyType.Name = "col_PropertyType";
            this.col_PropertyType.Visible = false;
            this.col_PropertyType.Width = 90;
            // 
            // col_Acres
            // 
            this.col_Acres.DataPropertyName = "Acres";
            this.col_Acres.HeaderText = "Acres";
            this.col_Acres.Name = "col_Acres";
            this.col_Acres.Visible = false;
            this.col_Acres.Width = 59;
            // 
            // col_Legal
            // 
            this.col_Legal.DataPropertyName = "Legal";
            this.col_Legal.HeaderText = "Legal Description";
            this.col_Legal.Name = "col_Legal";
            this.col_Legal.Visible = false;
            this.col_Legal.Width = 105;
            // 
            // col_Homestead
            // 
            this.col_Homestead.DataPropertyName = "HomesteadExemption";
            dataGridViewCellStyle8.NullValue = "No";
            this.col_Homestead.DefaultCellStyle = dataGridViewCellStyle8;
            this.col_Homestead.HeaderText = "Homestead";
            this.col_Homestead.Name = "col_Homestead";
            this.col_Homestead.Visible = false;
            this.col_Homestead.Width = 86;
            // 
            // col_Holder
            // 
            this.col_Holder.DataPropertyName = "Holder";
            this.col_Holder.HeaderText = "Mortgage Holder";
            this.col_Holder.Name = "col_Holder";
            this.col_Holder.Visible = false;
            this.col_Holder.Width = 102;
            // 
            // col_SalesDate
            // 
            this.col_SalesDate.DataPropertyName = "SalesDate";
            this.col_SalesDate.HeaderText = "Sales Date";
            this.col_SalesDate.Name = "col_SalesDate";
            this.col_SalesDate.Visible = false;
            this.col_SalesDate.Width = 78;
            // 
            // col_RedemptionDate
            // 
            this.col_RedemptionDate.DataPropertyName = "RedeemedDateString";
            this.col_RedemptionDate.HeaderText = "Redemption Date";
            this.col_RedemptionDate.Name = "col_RedemptionDate";
            this.col_RedemptionDate.Visible = false;
            this.col_RedemptionDate.Width = 106;
            // 
            // col_RedemptionType
            // 
            this.col_RedemptionType.DataPropertyName = "RedeemedType";
            this.col_RedemptionType.HeaderText = "Redemption Type";
            this.col_RedemptionType.Name = "col_RedemptionType";
            this.col_RedemptionType.Visible = false;
            this.col_RedemptionType.Width = 106;
            // 
            // col_RedemptionAmount
            // 
            this.col_RedemptionAmount.DataPropertyName = "RedeemedAmount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = "0";
            this.col_RedemptionAmount.DefaultCellStyle = dataGridViewCellStyle9;
            this.col_RedemptionAmount.HeaderText = "Redemption Amount";
            this.col_RedemptionAmount.Name = "col_RedemptionAmount";
            this.col_RedemptionAmount.Visible = false;
            this.col_RedemptionAmount.Width = 117;
            // 
            // col_MarketValue
            // 
            this.col_MarketValue.DataPropertyName = "MarketValue";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "C0";
            dataGridViewCellStyle10.NullValue = null;
            this.col_MarketValue.DefaultCellStyle = dataGridViewCellStyle10;
            this.col_MarketValue.HeaderText = "Market Value";
            this.col_MarketValue.Name = "col_MarketValue";
            this.col_MarketValue.Visible = false;
            this.col_MarketValue.Width = 88;
            // 
            // col_Budgeted
            // 
            this.col_Budgeted.DataPropertyName = "Budgeted";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "C2";
            this.col_Budgeted.DefaultCellStyle = dataGridViewCellStyle11;
            this.col_Budgeted.HeaderText = "Budgeted";
            this.col_Budgeted.Name = "col_Budgeted";
            this.col_Budgeted.Visible = false;
            // 
            // col_OwnerDeath
            // 
            this.col_OwnerDeath.DataPropertyName = "OwnerDeath";
            this.col_OwnerDeath.HeaderText = "Owner Deceased";
            this.col_OwnerDeath.Name = "col_OwnerDeath";
            this.col_OwnerDeath.Visible = false;
            this.col_OwnerDeath.Width = 106;
            // 
            // mnu_PropertyList
            // 
            this.mnu_PropertyList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPropertyToolStripMenuItem,
            this.openPropertyToolStripMenuItem,
            this.deletePropretyToolStripMenuItem,
            this.deleteNonHighlightedPropertiesToolStripMenuItem,
            this.toolStripSeparator2,
            this.setInterestToolStripMenuItem,
            this.struckToolStripMenuItem});
            this.mnu_PropertyList.Name = "mnu_PropertyList";
            this.mnu_PropertyList.Size = new System.Drawing.Size(311, 176);
            // 
            // addPropertyToolStripMenuItem
            // 
            this.addPropertyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.add2;
            this.addPropertyToolStripMenuItem.Name = "addPropertyToolStripMenuItem";
            this.addPropertyToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.addPropertyToolStripMenuItem.Text = "Add Property";
            this.addPropertyToolStripMenuItem.Click += new System.EventHandler(this.addPropertyToolStripMenuItem_Click);
            // 
            // openPropertyToolStripMenuItem
            // 
            this.openPropertyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.folder_out;
            this.openPropertyToolStripMenuItem.Name = "openPropertyToolStripMenuItem";
            this.openPropertyToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.openPropertyToolStripMenuItem.Text = "Open Property";
            this.openPropertyToolStripMenuItem.Click += new System.EventHandler(this.openPropertyToolStripMenuItem_Click);
            // 
            // deletePropretyToolStripMenuItem
            // 
            this.deletePropretyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.delete2;
            this.deletePropretyToolStripMenuItem.Name = "deletePropretyToolStripMenuItem";
            this.deletePropretyToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.deletePropretyToolStripMenuItem.Text = "Delete Highlighted Properties";
            this.deletePropretyToolStripMenuItem.Click += new System.EventHandler(this.deletePropretyToolStripMenuItem_Click);
            // 
            // deleteNonHighlightedPropertiesToolStripMenuItem
            // 
            this.deleteNonHighlightedPropertiesToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.delete3;
            this.deleteNonHighlightedPropertiesToolStripMenuItem.Name = "deleteNonHighlightedPropertiesToolStripMenuItem";
            this.deleteNonHighlightedPropertiesToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.deleteNonHighlightedPropertiesToolStripMenuItem.Text = "Delete NOT Highlighted Properties";
            this.deleteNonHighlightedPropertiesToolStripMenuItem.Click += new System.EventHandler(this.deleteNonHighlightedPropertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(307, 6);
            // 
            // setInterestToolStripMenuItem
            // 
            this.setInterestToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noToolStripMenuItem,
            this.yesSomeInterestToolStripMenuItem,
            this.yesLimitedInterestToolStripMenuItem,
            this.yesVeryInterestedToolStripMenuItem});
            this.setInterestToolStripMenuItem.Name = "setInterestToolStripMenuItem";
            this.setInterestToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.setInterestToolStripMenuItem.Text = "Set Interest";
            // 
            // noToolStripMenuItem
            // 
            this.noToolStripMenuItem.Name = "noToolStripMenuItem";
            this.noToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.noToolStripMenuItem.Text = "No";
            this.noToolStripMenuItem.Click += new System.EventHandler(this.noToolStripMenuItem_Click);
            // 
            // yesSomeInterestToolStripMenuItem
            // 
            this.yesSomeInterestToolStripMenuItem.Name = "yesSomeInterestToolStripMenuItem";
            this.yesSomeInterestToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.yesSomeInterestToolStripMenuItem.Text = "Yes, some interest";
            this.yesSomeInterestToolStripMenuItem.Click += new System.EventHandler(this.noToolStripMenuItem_Click);
            // 
            // yesLimitedInterestToolStripMenuItem
            // 
            this.yesLimitedInterestToolStripMenuItem.Name = "yesLimitedInterestToolStripMenuItem";
            this.yesLimitedInterestToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.yesLimitedInterestToolStripMenuItem.Text = "Yes, limited interest";
            this.yesLimitedInterestToolStripMenuItem.Click += new System.EventHandler(this.noToolStripMenuItem_Click);
            // 
            // yesVeryInterestedToolStripMenuItem
            // 
            this.yesVeryInterestedToolStripMenuItem.Name = "yesVeryInterestedToolStripMenuItem";
            this.yesVeryInterestedToolStripMenuItem.Size = new System.Drawing.Size(207, 24);
            this.yesVeryInterestedToolStripMenuItem.Text = "Yes, very interested";
            this.yesVeryInterestedToolStripMenuItem.Click += new System.EventHandler(this.noToolStripMenuItem_Click);
            // 
            // struckToolStripMenuItem
            // 
            this.struckToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAsStruckToolStripMenuItem,
            this.setAsUnstruckToolStripMenuItem});
            this.struckToolStripMenuItem.Name = "struckToolStripMenuItem";
            this.struckToolStripMenuItem.Size = new System.Drawing.Size(310, 24);
            this.struckToolStripMenuItem.Text = "Struck";
            // 
            // setAsStruckToolStripMenuItem
            // 
            this.setAsStruckToolStripMenuItem.Name = "setAsStruckToolStripMenuItem";
            this.setAsStruckToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.setAsStruckToolStripMenuItem.Text = "Set as struck";
            this.setAsStruckToolStripMenuItem.Click += new System.EventHandler(this.setAsUnstruckToolStripMenuItem_Click);
            // 
            // setAsUnstruckToolStripMenuItem
            // 
            this.setAsUnstruckToolStripMenuItem.Name = "setAsUnstruckToolStripMenuItem";
            this.setAsUnstruckToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.setAsUnstruckToolStripMenuItem.Text = "Set as unstruck";
            this.setAsUnstruckToolStripMenuItem.Click += new System.EventHandler(this.setAsUnstruckToolStripMenuItem_Click);
            // 
            // mnu_PropertyListHeader
            // 
            this.mnu_PropertyListHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertyListColumnsToolStripMenuItem});
            this.mnu_PropertyListHeader.Name = "mnu_PropertyListHeader";
            this.mnu_PropertyListHeader.Size = new System.Drawing.Size(231, 28);
            // 
            // propertyListColumnsToolStripMenuItem
            // 
            this.propertyListColumnsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.table_selection_column;
            this.propertyListColumnsToolStripMenuItem.Name = "propertyListColumnsToolStripMenuItem";
            this.propertyListColumnsToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
            this.propertyListColumnsToolStripMenuItem.Text = "Property List Columns...";
            this.propertyListColumnsToolStripMenuItem.Click += new System.EventHandler(this.propertyListColumnsToolStripMenuItem_Click);
            // 
            // tmr_UpdateTotals
            // 
            this.tmr_UpdateTotals.Enabled = true;
            this.tmr_UpdateTotals.Interval = 1000;
            this.tmr_UpdateTotals.Tick += new System.EventHandler(this.tmr_UpdateTotals_Tick);
            // 
            // customPanel3
            // 
            this.customPanel3.BackColor = System.Drawing.Color.Transparent;
            this.customPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customPanel3.Location = new System.Drawing.Point(13, 534);
            this.customPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.customPanel3.Name = "customPanel3";
            this.customPanel3.Size = new System.Drawing.Size(1651, 6);
            this.customPanel3.TabIndex = 4;
            // 
            // pnl_Totals
            // 
            this.pnl_Totals.BackColor = System.Drawing.Color.White;
            this.pnl_Totals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Totals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Totals.Location = new System.Drawing.Point(13, 540);
            this.pnl_Totals.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Totals.Name = "pnl_Totals";
            this.pnl_Totals.Size = new System.Drawing.Size(1651, 30);
            this.pnl_Totals.TabIndex = 3;
            this.pnl_Totals.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Totals_Paint);
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.Transparent;
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel1.Location = new System.Drawing.Point(13, 40);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(1651, 6);
            this.customPanel1.TabIndex = 2;
            // 
            // PropertyListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dg_PropertyList);
            this.Controls.Add(this.customPanel3);
            this.Controls.Add(this.pnl_Totals);
            this.Controls.Add(this.customPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PropertyListControl";
            this.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.Size = new System.Drawing.Size(1677, 582);
            this.Load += new System.EventHandler(this.PropertyListControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PropertyListControl_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_PropertyList)).EndInit();
            this.mnu_PropertyList.ResumeLayout(false);
            this.mnu_PropertyListHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components = null;
        /// <summary>
        /// Set by the drop-down handlers just before RefreshGrid so that the refresh leaves both
        /// filter drop-downs as they are; RefreshGrid clears it again at the end of each run.
        /// </summary>
        private bool bln_DateFilter = false;
        /// <summary>
        /// Row index of the last navigated or clicked row, zero-based; it can be -1 after
        /// SelectPropertyAtIndex(0) or after a header click.
        /// </summary>
        public int SelectedIndex = 0;
        /// <summary>
        /// Row count after the last RefreshGrid, shown formatted by GetTotalRows.
        /// </summary>
        public int TotalRows = 0;
        /// <summary>
        /// True while FillSalesDateFilter rebuilds the sales-date items, so the
        /// SelectedIndexChanged that rebuild raises does not trigger a refresh.
        /// </summary>
        private bool bln_Loading = false;
        /// <summary>
        /// False for the whole of RefreshGrid; it keeps the county handler from re-entering while
        /// the county list is cleared and refilled, and keeps SaveColumnWidths from saving widths
        /// while saved widths are being restored.
        /// </summary>
        private bool bln_Loaded = false;
        /// <summary>
        /// Cell value captured in CellBeginEdit for the Bought and Budgeted columns, so CellEndEdit
        /// can add only the difference to the global running totals.
        /// </summary>
        private decimal dbl_StartValue = 0;
        /// <summary>
        /// Photo popup; the mouse-move handler replaces it with a new instance each time it must be
        /// shown again.
        /// </summary>
        private PhotoPopupForm frm_Photo = new PhotoPopupForm();
        /// <summary>
        /// Row whose photo the popup last showed; moving to another photo row hides the popup so a
        /// new one is built for that row.
        /// </summary>
        private int int_PropertyMouseOver = -1;
        /// <summary>
        /// One running total per grid column, indexed by column Index rather than display position.
        /// Being static, it is shared by every instance of this control.
        /// </summary>
        private static List<decimal> arr_ListTotals = new List<decimal>();

        public PropertyListControl()
        {
            // The designer fields must exist before the styles and header alignments below touch
            // them.
            this.InitializeComponent();

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Without this, binding a SortableBindingList would append a column for every public
            // Property member next to the designer columns.
            dg_PropertyList.AutoGenerateColumns = false;

            // Header text is right-aligned for the currency columns so it sits over the
            // right-aligned values and over the totals drawn with far alignment.
            col_MinBid.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_SoldFor.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_LandValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_ImprovementValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_AccessoryValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_TotalValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_RedemptionAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_Budgeted.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            
        }

        /// <summary>
        /// Rebuilds the sales-date drop-down as "All" followed by the short date strings of each
        /// county's sales dates. Only the selected county's dates are listed when one is found,
        /// otherwise all counties' dates in county order, so a date shared by two counties appears
        /// once per county.
        /// </summary>
        private void FillSalesDateFilter()
        {
            // Item changes below raise SelectedIndexChanged; this flag makes that handler ignore
            // them.
            bln_Loading = true;

            // The current choice is kept as text so it can be re-selected after the items are
            // rebuilt.
            string strSelSales = "";

            if (ddl_SalesDates.SelectedItem != null)
                strSelSales = ddl_SalesDates.SelectedItem.ToString();

            // Fill county sales year filter
            ddl_SalesDates.Items.Clear();

            Globals.arr_CurrentSalesDates.Sort();
            ddl_SalesDates.Items.Add("All");
            County curCounty = null;

            if (ddl_County.SelectedItem != null)
                curCounty = DatabaseHelper.GetCountyByName(ddl_County.SelectedItem.ToString());

            foreach (County cc in Globals.obj_PropertyList.Counties)
            {
                // Counties are matched by GUID rather than by name.
                if (curCounty == null || (curCounty.GUID == cc.GUID))
                {
                    foreach (SalesDate sd in cc.SalesDates)
                    {
                        ddl_SalesDates.Items.Add(sd.CurrentSalesDate.ToShortDateString());
                    }
                }
            }


            // Set to current if applicable
            if (ddl_SalesDates.Items.Contains(strSelSales))
                ddl_SalesDates.SelectedItem = strSelSales;
            else
                ddl_SalesDates.SelectedIndex = 0;

            // Reset only after the final selection is set, so the re-selection itself does not
            // trigger a refresh either.
            bln_Loading = false;
        }

        /// <summary>
        /// Rebinds the grid from the current filters and restores what the user had before the
        /// rebind. Steps: sync column visibility with the saved header list, remember the selected
        /// property and sort, bind the filtered list, sort, total, re-sort, re-select, rebuild the
        /// drop-downs unless a drop-down started the refresh, update the main form's counters, then
        /// restore saved widths. Any exception goes to Globals.ThrowError, and bln_Loaded then
        /// stays false.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                bln_Loaded = false;

                // Totals are cleared up front so the strip cannot show sums from the previous
                // binding if the refresh stops early.
                arr_ListTotals = new List<decimal>();

                // Captured before rebinding, because setting a new DataSource drops the grid's
                // sort.
                DataGridViewColumn curSort = this.dg_PropertyList.SortedColumn;
                SortOrder curSortOrder = this.dg_PropertyList.SortOrder;

                // Make sure all columns are visible or hidden depending on user preference

                // First, if VisibleListColumns is empty - assign it so we don't lose any default columns when
                //      the user closes the program
                if (Globals.obj_PropertyList.VisibleListColumns.Count == 0)
                {
                    // Add our defaults
                    foreach (DataGridViewColumn col in this.dg_PropertyList.Columns)
                    {
                        // Only runs when nothing has been saved yet, so the designer's default
                        // visible columns become the saved choice instead of an empty list hiding
                        // everything.
                        if (col.Visible)
                            Globals.obj_PropertyList.VisibleListColumns.Add(col.HeaderText);
                    }
                }

                // Now make all the columns visible
                foreach (DataGridViewColumn col in this.dg_PropertyList.Columns)
                {
                    // Make sure the photo column is always shown
                    if (Globals.obj_PropertyList.VisibleListColumns.Contains(col.HeaderText) || col.Name=="col_Photo")
                    {
                        // Visibility is matched by HeaderText, so renaming a header breaks the
                        // match with saved preferences.
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }

                }

                // Now we can go about doing things!
                if (Globals.frm_Main != null)
                {
                    string str_OldPropID = "";
                    int int_ColIndex = 0;
                    // The selection is remembered by property GUID plus column index, because row
                    // indexes change with the new binding and sort.
                    if (this.dg_PropertyList.SelectedCells.Count > 0)
                    {
                        int_ColIndex = this.dg_PropertyList.SelectedCells[0].ColumnIndex;
                        Property OldProp = (Property)this.dg_PropertyList.Rows[this.dg_PropertyList.SelectedCells[0].RowIndex].DataBoundItem;
                        str_OldPropID = OldProp.GUID;
                    }

                    string str_SalesDate = "";
                    // "All" and no selection both become an empty string, which is passed to
                    // GetFilteredPropertyList for that filter.
                    if (ddl_SalesDates.SelectedItem != null && ddl_SalesDates.SelectedItem.ToString() != "All")
                        str_SalesDate = ddl_SalesDates.SelectedItem.ToString();
                    
                    string strCounty = "";
                    // The county drop-down is read through Text, so an empty Text also gives an
                    // empty county filter.
                    if (ddl_County.Text != "All")
                        strCounty = ddl_County.Text;

                    

                    if (Globals.frm_Main.frm_Filters != null)
                    {
                        PropertyFilterForm pfFilters = Globals.frm_Main.frm_Filters;

                        string strInterested = "";
                        // Index 0 of the interest list counts as no interest filter.
                        if (pfFilters.ddl_Interested.SelectedIndex > 0)
                            strInterested = pfFilters.ddl_Interested.SelectedItem.ToString();

                        // The main form's filter button turns green with "!!!" whenever any filter
                        // is set, including the sales-date drop-down here, though the county
                        // drop-down is not part of this test.
                        if ((pfFilters.txt_County.Text != "") || (str_SalesDate != "") || (pfFilters.txt_MapNumber.Text != "") || (pfFilters.txt_OwnerName.Text != "") ||
                            (pfFilters.txt_Description.Text != "") || (strInterested != "") || pfFilters.chk_Struck.Checked || pfFilters.chk_NotStruck.Checked ||
                            (pfFilters.chk_OwnerAtProperty.Checked) || (pfFilters.chk_HasImprovementValue.Checked) || (pfFilters.chk_BoughtFor.Checked))
                        {
                            Globals.frm_Main.btn_PropertyFilter.Text = "Property Filter !!!";
                            Globals.frm_Main.btn_PropertyFilter.BackColor = Color.Green;
                        }
                        else
                        {
                            Globals.frm_Main.btn_PropertyFilter.Text = "Property Filter";
                            Globals.frm_Main.btn_PropertyFilter.BackColor = Color.Transparent;
                        }

                        SortableBindingList<Property> PropView = DatabaseHelper.GetFilteredPropertyList(str_SalesDate, strCounty, pfFilters.txt_County.Text, pfFilters.txt_MapNumber.Text, pfFilters.txt_OwnerName.Text, pfFilters.txt_Description.Text, strInterested, pfFilters.chk_Struck.Checked, pfFilters.chk_NotStruck.Checked, pfFilters.chk_OwnerAtProperty.Checked, pfFilters.chk_HasImprovementValue.Checked, pfFilters.chk_BoughtFor.Checked);
                        dg_PropertyList.DataSource = PropView;
                    }
                    else
                    {
                        // With no filter form open, only the two drop-down filters apply and every
                        // other criterion is empty or false.
                        SortableBindingList<Property> PropView = DatabaseHelper.GetFilteredPropertyList(str_SalesDate, strCounty, "", "", "", "", "", false, false, false,false,false);
                        dg_PropertyList.DataSource = PropView;
                    }

                    // Sort by number if nothing else selected
                    this.dg_PropertyList.Sort(col_Seq, ListSortDirection.Ascending);
                    // Totals are computed between the two sorts; they are sums, so row order does
                    // not change them.
                    UpdateTotals();

                    // The user's previous sort column and direction are applied on top of the
                    // Sequence sort.
                    if (curSort != null)
                    {
                        if (curSortOrder == SortOrder.Ascending)
                            this.dg_PropertyList.Sort(curSort, ListSortDirection.Ascending);
                        else
                            this.dg_PropertyList.Sort(curSort, ListSortDirection.Descending);
                    }

                    // Only the first row with the remembered GUID is selected, in the column that
                    // was selected before; if the property is filtered out, nothing is selected.
                    if (str_OldPropID != "")
                    {
                        foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                        {
                            Property obj_Property = (Property)dgRow.DataBoundItem;
                            if (obj_Property.GUID == str_OldPropID)
                            {
                                dg_PropertyList.ClearSelection();
                                this.dg_PropertyList[int_ColIndex, dgRow.Index].Selected = true;
                                break;
                            }
                        }
                    }

                    // Skipped when a drop-down started the refresh, since rebuilding here would
                    // clear the user's choice and set the county back to "All".
                    if (bln_DateFilter == false)
                    {
                        // Runs with the county drop-down still holding its old selection, so the
                        // date list follows that county before the county list is rebuilt.
                        FillSalesDateFilter();
                        // Fill county filter
                        ddl_County.Items.Clear();
                        ddl_County.Items.Add("All");

                        List<string> arr_Counties = new List<string>();
                        foreach (County cc in Globals.obj_PropertyList.Counties)
                        {
                            arr_Counties.Add(cc.CountyName);
                        }

                        arr_Counties.Sort();

                        foreach (string str_County in arr_Counties)
                        {
                            ddl_County.Items.Add(str_County);
                        }

                        // Raises SelectedIndexChanged, which the county handler ignores because
                        // bln_Loaded is still false.
                        ddl_County.Text = "All";
                    }
                    bln_DateFilter = false;

                    // The main form shows a 1-based position, so row 0 shows as "1", and "0" means
                    // nothing is selected.
                    if (dg_PropertyList.SelectedCells.Count > 0)
                        Globals.frm_Main.txt_MapIndex.Text = (dg_PropertyList.SelectedCells[0].RowIndex + 1).ToString();
                    else
                        Globals.frm_Main.txt_MapIndex.Text = "0";
                    Globals.frm_Main.lbl_TotalMaps.Text = "of " + dg_PropertyList.Rows.Count.ToString();
                    Globals.frm_Main.RefreshStatus();
                    this.TotalRows = dg_PropertyList.Rows.Count;
                    toolStrip1.Invalidate();

                    // Check to see if the current property is part of the filtered list - if not - tell the user
                    if (Globals.frm_Main.frm_PropertyDetails != null)
                    {
                        // Only checked when the details form is open and the list has rows.
                        if (Globals.frm_Main.frm_PropertyDetails.Visible && dg_PropertyList.Rows.Count > 0)
                        {
                            // First see if the Map Number of the current property is checked - if not we don't know where we
                            //      are in the process of loading, or something else, so don't bother the user
                            bool bln_found = false;
                            foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                            {
                                Property obj_Property = (Property)dgRow.DataBoundItem;
                                // Map numbers are compared after trimming the list side only; an
                                // empty property ID on the details form counts as found, so a
                                // property being added never triggers the message.
                                if (obj_Property.MapNumber.Trim() == Globals.frm_Main.frm_PropertyDetails.txt_MapNumber.Text || Globals.frm_Main.frm_PropertyDetails.str_PropertyID == "")
                                {
                                    bln_found = true;
                                    break;
                                }
                            }

                            // Globals.bln_PropertyNotFoundShown limits the message to once until
                            // other code clears that flag.
                            if (!bln_found && !Globals.bln_PropertyNotFoundShown)
                            {
                                Globals.bln_PropertyNotFoundShown = true;

                                Globals.frm_Main.txt_MapIndex.Text = "0";

                                MessageBox.Show("Current property not part of the filtered list");
                            }
                        }
                    }
                }

                // Set basic column widths first in case something goes wrong
                if (Globals.obj_PropertyList.ColumnWidths.Count > 0)
                {
                    // Saved widths are applied by column position; extra saved entries beyond the
                    // column count are skipped.
                    for (int i = 0; i < Globals.obj_PropertyList.ColumnWidths.Count; i++)
                    {
                        if (dg_PropertyList.Columns.Count >= i + 1)
                            dg_PropertyList.Columns[i].Width = Globals.obj_PropertyList.ColumnWidths[i];
                    }
                }

                // These two repaints run even when the main form is not set yet; only the block
                // above checks it.
                Globals.frm_Main.menuStrip1.Invalidate();
                pnl_Totals.Invalidate();
                // From here on, width changes and county changes are treated as user actions
                // again.
                bln_Loaded = true;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }

        }


        /// <summary>
        /// Takes a 1-based position as shown on the main form, for example 3 selects row index 2.
        /// Out-of-range input selects nothing and returns an empty string.
        /// </summary>
        public string SelectPropertyAtIndex(int int_Index)
        {
            // Select property by index and return it's GUID
            string str_PropID = "";
            int_Index--;
            // For input 0 the index becomes -1, which fails this test but is still stored in
            // SelectedIndex below.
            if (int_Index >= 0 && int_Index < this.dg_PropertyList.Rows.Count)
            {
                dg_PropertyList.ClearSelection();
                // Selects the cell in column 0 of the row, which is enough for the other methods
                // that read SelectedCells[0].
                this.dg_PropertyList[0, int_Index].Selected = true;
                str_PropID = ((Property)this.dg_PropertyList.Rows[int_Index].DataBoundItem).GUID;
            }
            SelectedIndex = int_Index;
            return str_PropID;
        }

        /// <summary>
        /// Moves one row up from the first selected cell and wraps from the top to the last row;
        /// with 5 rows and row 0 selected it selects row 4. With one row or none, nothing changes
        /// and an empty string is returned.
        /// </summary>
        public string SelectPreviousProperty()
        {
            // Select property by index and return it's GUID
            int int_Index = 0;
            string str_PropID = "";

            if (this.dg_PropertyList.Rows.Count > 1)
            {
                if (dg_PropertyList.SelectedCells.Count > 0)
                {
                    int_Index = dg_PropertyList.SelectedCells[0].RowIndex;
                }

                // With no selection int_Index stays 0, so the wrap makes the last row the one
                // selected.
                if (int_Index == 0)
                    int_Index = this.dg_PropertyList.Rows.Count - 1;
                else
                    int_Index--;
                
                // Handle property not selected
                dg_PropertyList.ClearSelection();

                this.dg_PropertyList[0, int_Index].Selected = true;
                str_PropID = ((Property)this.dg_PropertyList.Rows[int_Index].DataBoundItem).GUID;
            }
            

            SelectedIndex = int_Index;
            return str_PropID;
        }

        /// <summary>
        /// Moves one row down and wraps from the last row to row 0; with 5 rows and row 4 selected
        /// it selects row 0. Like SelectPreviousProperty it needs at least two rows to do anything.
        /// </summary>
        public string SelectNextProperty()
        {
            // Select property by index and return it's GUID
            int int_Index = 0;
            string str_PropID = "";

            if (this.dg_PropertyList.Rows.Count > 1)
            {
                if (dg_PropertyList.SelectedCells.Count > 0)
                {
                    int_Index = dg_PropertyList.SelectedCells[0].RowIndex;
                }

                // With no selection the start index is 0, so row 1 is selected rather than row 0.
                int_Index++;
                if (int_Index >= this.dg_PropertyList.Rows.Count)
                    int_Index = 0;

                // Handle property not selected
                dg_PropertyList.ClearSelection();

                this.dg_PropertyList[0, int_Index].Selected = true;
                str_PropID = ((Property)this.dg_PropertyList.Rows[int_Index].DataBoundItem).GUID;
            }

            SelectedIndex = int_Index;
            return str_PropID;
        }

        /// <summary>
        /// Needs only one row; on an empty grid it returns an empty string and sets SelectedIndex
        /// to 0.
        /// </summary>
        public string SelectFirstProperty()
        {
            // Select property by index and return it's GUID
            int int_Index = 0;
            string str_PropID = "";

            if (this.dg_PropertyList.Rows.Count >= 1)
            {
                int_Index = 0;

                // Handle property not selected
                dg_PropertyList.ClearSelection();

                this.dg_PropertyList[0, int_Index].Selected = true;
                str_PropID = ((Property)this.dg_PropertyList.Rows[int_Index].DataBoundItem).GUID;
            }

            SelectedIndex = int_Index;
            return str_PropID;

        }

        /// <summary>
        /// Selects the last row in the current sort order, or returns an empty string on an empty
        /// grid.
        /// </summary>
        public string SelectLastProperty()
        {
            // Select property by index and return its GUID
            int int_Index = 0;
            string str_PropID = "";

            if (this.dg_PropertyList.Rows.Count >= 1)
            {
                int_Index = this.dg_PropertyList.Rows.Count - 1;

                // Handle property not selected
                dg_PropertyList.ClearSelection();

                this.dg_PropertyList[0, int_Index].Selected = true;
                str_PropID = ((Property)this.dg_PropertyList.Rows[int_Index].DataBoundItem).GUID;
            }

            SelectedIndex = int_Index;
            return str_PropID;
        }

        /// <summary>
        /// Exact, case-sensitive match on MapNumber with no trimming; the first matching row wins.
        /// Returns an empty string and leaves the selection alone when nothing matches.
        /// </summary>
        public string SelectPropertyByMapNumber(string str_MapNumber)
        {
            // Select property by Map Number and retun it's GUID
            for (int i = 0; i < dg_PropertyList.Rows.Count; i++)
            {
                Property obj_Property = (Property)this.dg_PropertyList.Rows[i].DataBoundItem;
                if (obj_Property.MapNumber == str_MapNumber)
                {
                    dg_PropertyList.ClearSelection();
                    this.dg_PropertyList[0, i].Selected = true;
                    SelectedIndex = i;
                    return obj_Property.GUID;
                }
            }
            return "";
        }

        /// <summary>
        /// Restores the saved column order in display-index order, so each assignment leaves the
        /// positions already set in place.
        /// </summary>
        private void PropertyListControl_Load(object sender, EventArgs e)
        {
            for (int d = 0; d < Globals.obj_PropertyList.ColumnDisplayIndecies.Count; d++)
            {
                // The saved list is aligned with column Index and holds each column's display
                // position, the format GetDisplayInecies produces; for saved [2,0,1], d=0 finds
                // column 1, d=1 column 2, d=2 column 0.
                int x = Globals.obj_PropertyList.ColumnDisplayIndecies.IndexOf(d);
                // IndexOf returns -1 for a position that is not saved, and the count check skips
                // entries for columns that do not exist.
                if (x >= 0 && dg_PropertyList.Columns.Count >= x + 1)
                    dg_PropertyList.Columns[x].DisplayIndex = d;
            }
        }

        /// <summary>
        /// Deletes either the rows touched by the selection or, when bln_NonHighlighted is true,
        /// every other row in the current filtered view, after a confirmation. Deletion goes
        /// through DatabaseHelper by GUID, then RefreshGrid rebinds the list. Photos are offered
        /// for deletion only when more than one cell is selected.
        /// </summary>
        private void DeleteProperty(bool bln_NonHighlighted)
        {
            try
            {
                bool bln_DeletePhotos = false;

                if (dg_PropertyList.SelectedCells.Count > 0)
                {
                    DialogResult dr;
                    if (bln_NonHighlighted)
                    {
                        dr = MessageBox.Show("Are you sure you wish to delete " + "properties NOT selected?", "Delete Properties?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        if (dg_PropertyList.SelectedCells.Count > 1)
                            dr = MessageBox.Show("Are you sure you wish to delete " + "the selected properties?", "Delete Properties?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        else
                            dr = MessageBox.Show("Are you sure you wish to delete " + "the selected property?", "Delete Property?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    // Set before the answer is checked; if the user says No, the cursor is put
                    // back at the end of the method.
                    this.Cursor = Cursors.WaitCursor;

                    // Create a list of indecies to remove - assume that all the cells in a row are selected if a property is selected
                    //      so that any rows that aren't currently visible (scrolled down) won't get deleted by accident
                    if (dr == DialogResult.Yes)
                    {
                        List<int> arr_ToDelete = new List<int>();

                        // A single selected cell means exactly one row, so only a multi-cell
                        // selection needs the row scan and the photo question.
                        if (dg_PropertyList.SelectedCells.Count > 1)
                        {
                            DialogResult dr2 = MessageBox.Show("Would you like to also delete the associated photos?", "Delete Photos?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr2 == DialogResult.Yes)
                                bln_DeletePhotos = true;

                            foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                            {
                                foreach (DataGridViewCell dgCell in dgRow.Cells)
                                {
                                    if (dgCell.Selected)
                                    {
                                        arr_ToDelete.Add(dgRow.Index);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < this.dg_PropertyList.SelectedCells.Count; i++)
                            {
                                if (!arr_ToDelete.Contains(dg_PropertyList.SelectedCells[i].RowIndex))
                                    arr_ToDelete.Add(dg_PropertyList.SelectedCells[i].RowIndex);
                            }
                        }

                        // Inverts the list: every row index not collected above becomes the set to
                        // delete.
                        if (bln_NonHighlighted)
                        {
                            List<int> arr_Keep = new List<int>();
                            foreach  (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                            {
                                if (!arr_ToDelete.Contains(dgRow.Index))
                                    arr_Keep.Add(dgRow.Index);
                            }

                            arr_ToDelete = new List<int>();
                            foreach (int i in arr_Keep)
                                arr_ToDelete.Add(i);
                        }

                        // Row indexes stay valid through the loop because rows are deleted in the
                        // database, not removed from the bound grid, until RefreshGrid runs.
                        foreach (int i in arr_ToDelete)
                        {
                            // Remove property and clear refresh grid - easiest to completely refresh grid
                            Property selProp = (Property)this.dg_PropertyList.Rows[i].DataBoundItem;
                            DatabaseHelper.DeletePropertyByID(selProp.GUID);

                            // Delete photos as well
                            if (bln_DeletePhotos)
                            {
                                // When the photo folder setting does not point to an existing
                                // folder, photo deletion is skipped without a message.
                                if (Directory.Exists(Settings.Default.PhotoDirectory))
                                {
                                    List<string> arr_Photos = new List<string>();
                                    DirectoryInfo di = new DirectoryInfo(Settings.Default.PhotoDirectory);
                                    foreach (FileInfo fi in di.GetFiles())
                                    {
                                        // Photos are matched as Property.HasPhoto matches them. Files
                                        // that cannot be deleted are skipped silently.
                                        if (fi.Name.Contains("-") && fi.Name.Substring(0, fi.Name.LastIndexOf("-")).Trim() == selProp.MapNumber.Trim())
                                            arr_Photos.Add(fi.FullName);
                                    }

                                    foreach (string str_Photo in arr_Photos)
                                    {
                                        try
                                        {
                                            File.Delete(str_Photo);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        // Rebinding after all deletions both removes the rows and recomputes the
                        // totals and counters.
                        RefreshGrid();
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            // Runs on every path, including a No answer, so the wait cursor never stays.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Opens the property of the first selected cell's row through the main form, closing the
        /// hover photo popup first so it is not left over the details form.
        /// </summary>
        private void OpenProperty()
        {
            // Load Property Details Form
            try
            {
                if (dg_PropertyList.SelectedCells.Count > 0)
                {
                    if (frm_Photo != null)
                        frm_Photo.Close();

                    Property OpenProp = (Property)this.dg_PropertyList.Rows[this.dg_PropertyList.SelectedCells[0].RowIndex].DataBoundItem;
                    Globals.frm_Main.OpenProperty(OpenProp.GUID);
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }

        }

        private void dg_PropertyList_DoubleClick(object sender, EventArgs e)
        {
            OpenProperty();
        }

        /// <summary>
        /// Two successive sorts; the grid ends sorted by Sequence ascending, which also drops any
        /// sort arrow on another column.
        /// </summary>
        public void SortGrid()
        {
            // Sort by Map Number first, then by Sequence - resets sorting for other columns
            dg_PropertyList.Sort(col_MapNumber, ListSortDirection.Ascending);
            dg_PropertyList.Sort(col_Seq, ListSortDirection.Ascending);
        }

        private void txt_DateFilter_TextChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void txt_CountyFilter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws a white rounded panel with a 10-pixel corner radius and a steel-blue outline
        /// behind the control's children.
        /// </summary>
        private void PropertyListControl_Paint(object sender, PaintEventArgs e)
        {
            // Draw border
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Width and height are reduced by one so the right and bottom edges of the outline
            // fall inside the control.
            Rectangle CtClientRectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            GraphicsPath path = DrawingHelper.GetRoundedRectangle(CtClientRectangle, 10);
            LinearGradientBrush backgroundBrush = new LinearGradientBrush(CtClientRectangle, Color.White, Color.White, 90f);
            e.Graphics.FillPath(backgroundBrush, path);
            e.Graphics.DrawPath(Pens.SteelBlue, path);
            backgroundBrush.Dispose();
            path.Dispose();
        }

        private void dg_PropertyList_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Header clicks give RowIndex -1, which is stored as is.
        /// </summary>
        private void dg_PropertyList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectedIndex = e.RowIndex;
        }

        /// <summary>
        /// Colours every data cell from its property's state; setting e.CellStyle.BackColor here
        /// changes only this paint pass, not the stored cell style.
        /// </summary>
        private void dg_PropertyList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            try
            {

                if (e.RowIndex >= 0)
                {
                    Property curProperty = (Property)dg_PropertyList.Rows[e.RowIndex].DataBoundItem;

                    // Struck
                    bool bln_Struck = false;
                    // Only the text "yes", in any case, counts as struck.
                    if (curProperty.Struck.ToLower() == "yes")
                        bln_Struck = true;

                    bool bln_Redeemed = false;
                    // A redemption year of 1900 is treated as "not redeemed", so any other year
                    // marks the property as redeemed.
                    if (curProperty.RedeemedDate.Year != 1900)
                        bln_Redeemed = true;

                    // DrawingHelper.GetPropertyColor combines struck, interest, priority and
                    // redeemed state into one colour.
                    Color c = DrawingHelper.GetPropertyColor(bln_Struck, curProperty.Interested, curProperty.Priority, bln_Redeemed);
                    Rectangle rectangle = e.ClipBounds;

                    LinearGradientBrush brushBackground = new LinearGradientBrush(rectangle, c, Color.White, 90);
                    brushBackground.Dispose();

                    e.CellStyle.BackColor = c;


                }
            }
            catch (Exception)
            {

            }
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Ignores changes made while FillSalesDateFilter rebuilds the list; a user change
        /// refreshes the grid while keeping both drop-downs as they are.
        /// </summary>
        private void ddl_SalesDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bln_Loading)
            {
                bln_DateFilter = true;
                RefreshGrid();
            }
        }

        private void addPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty GUID tells the main form to open the details form for a new property.
            Globals.frm_Main.OpenProperty("");
        }

        private void openPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProperty();
        }

        private void deletePropretyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteProperty(false);
        }

        /// <summary>
        /// Right-clicking a data cell adds it to the selection and opens the property menu there;
        /// right-clicking a column header opens the column chooser menu instead. e.X and e.Y are
        /// relative to the cell, so adding the cell's display rectangle gives a point in grid
        /// coordinates for Show.
        /// </summary>
        private void dg_PropertyList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // The cell is added without clearing the selection, so a right-click keeps an
                // existing multi-row selection for the menu actions.
                this.dg_PropertyList[e.ColumnIndex,e.RowIndex].Selected = true;
                Rectangle rect = dg_PropertyList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this.mnu_PropertyList.Show((Control)sender, rect.Left + e.X, rect.Top + e.Y);
            }
            else if (e.RowIndex<0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                Rectangle rect = dg_PropertyList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this.mnu_PropertyListHeader.Show((Control)sender, rect.Left + e.X, rect.Top + e.Y);
            }
        }

        private void dg_PropertyList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }


        /// <summary>
        /// Keeps Globals.dbl_TotalBought and Globals.dbl_TotalBudgeted in step without re-summing
        /// every property: editing Bought from 100 to 150 adds 50 to the global total.
        /// </summary>
        private void dg_PropertyList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            decimal dblEnd = 0;

            if (this.dg_PropertyList.Columns[e.ColumnIndex].DataPropertyName == "Bought")
            {
                // Convert.ToDecimal turns a null cell value into 0, so clearing a value subtracts
                // the whole start value.
                dblEnd = Convert.ToDecimal(this.dg_PropertyList[e.ColumnIndex, e.RowIndex].Value);

                Globals.dbl_TotalBought += (dblEnd - dbl_StartValue);
                
            }

            if (this.dg_PropertyList.Columns[e.ColumnIndex].DataPropertyName == "Budgeted")
            {
                dblEnd = Convert.ToDecimal(this.dg_PropertyList[e.ColumnIndex, e.RowIndex].Value);
                Globals.dbl_TotalBudgeted += (dblEnd - dbl_StartValue);
            }
            // Repaints the main form so it shows the changed global totals, then re-sums the grid
            // columns.
            Globals.frm_Main.Refresh();
            UpdateTotals();
            
        }

        /// <summary>
        /// Records the value before an edit of Bought or Budgeted; for any other column it stays 0,
        /// and CellEndEdit ignores it.
        /// </summary>
        private void dg_PropertyList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            dbl_StartValue = 0;
            if (this.dg_PropertyList.Columns[e.ColumnIndex].DataPropertyName == "Bought" || this.dg_PropertyList.Columns[e.ColumnIndex].DataPropertyName == "Budgeted")
            {
                dbl_StartValue = Convert.ToDecimal(this.dg_PropertyList[e.ColumnIndex, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// Returns the GUID of the first selected cell's row, or an empty string when nothing is
        /// selected or reading it fails.
        /// </summary>
        public string GetSelectedProperty()
        {
            string ReturnID = "";
            try
            {
                if (this.dg_PropertyList.SelectedCells.Count > 0)
                {
                    Property OpenProp = (Property)this.dg_PropertyList.Rows[this.dg_PropertyList.SelectedCells[0].RowIndex].DataBoundItem;
                    ReturnID = OpenProp.GUID;
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }


            return ReturnID;
        }

        /// <summary>
        /// Selects every row whose property GUID matches and deselects all others, then scrolls the
        /// first selected cell into view; an unknown GUID leaves nothing selected and no scrolling
        /// happens.
        /// </summary>
        public void SelectProperty(string PropertyID)
        {
            foreach (DataGridViewRow dr in this.dg_PropertyList.Rows)
            {
                Property rowProp = (Property)dr.DataBoundItem;
                if (rowProp.GUID == PropertyID)
                {
                    dr.Selected = true;
                }
                else
                {
                    dr.Selected = false;
                }
            }

            this.ScrolltoSelected();
        }

        /// <summary>
        /// Puts the first selected cell's row at the top of the visible area.
        /// </summary>
        public void ScrolltoSelected()
        {
            if (dg_PropertyList.SelectedCells.Count > 0)
                this.dg_PropertyList.FirstDisplayedScrollingRowIndex = dg_PropertyList.SelectedCells[0].RowIndex;
        }

        private void ddl_SalesDates_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the main form's 1-based position box in step; clearing the selection leaves the
        /// last value in place.
        /// </summary>
        private void dg_PropertyList_SelectionChanged(object sender, EventArgs e)
        {
            if (dg_PropertyList.SelectedCells.Count > 0)
                Globals.frm_Main.txt_MapIndex.Text = (dg_PropertyList.SelectedCells[0].RowIndex + 1).ToString();
        }

       

        /// <summary>
        /// Only acts after RefreshGrid has finished at least once; the sales dates are narrowed to
        /// the new county first, then the grid is rebuilt without touching the drop-downs.
        /// </summary>
        private void ddl_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bln_Loaded)
            {
                bln_DateFilter = true;
                FillSalesDateFilter();
                RefreshGrid();
            }
        }

        private void dg_PropertyList_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drives the hover photo popup and the Notes tooltip. The hit test uses the current cursor
        /// position rather than the event coordinates. Hovering a row with a photo shows or keeps
        /// the popup, hovering a different photo row rebuilds it, and leaving the photo and Notes
        /// columns hides it.
        /// </summary>
        private void dg_PropertyList_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = dg_PropertyList.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hit = dg_PropertyList.HitTest(p.X, p.Y);
            int int_ColPhoto = this.col_Photo.Index;
            int int_ColNotes = this.col_Notes2.Index;
            Property obj_Property;
            if (hit.ColumnIndex == int_ColPhoto && hit.RowIndex >= 0)
            {
                this.Cursor = Cursors.Hand;
                obj_Property = (Property)this.dg_PropertyList.Rows[hit.RowIndex].DataBoundItem;
                
                if (obj_Property.HasPhoto)
                {
                    // Hiding the popup when the row changes makes the block below build a new
                    // popup for the new row's photo.
                    if (hit.RowIndex != int_PropertyMouseOver)
                    {
                        if (frm_Photo != null && frm_Photo.Visible)
                            frm_Photo.Visible = false;

                    }

                    // While the popup stays visible over the same row, moving the mouse does
                    // nothing, so the image is not reloaded on every move.
                    if (!frm_Photo.Visible)
                    {
                        // A new form is created for each show, and the old hidden one is
                        // disposed here with its image.
                        if (frm_Photo.BackgroundImage != null)
                            frm_Photo.BackgroundImage.Dispose();
                        frm_Photo.Dispose();
                        frm_Photo = new PhotoPopupForm();
                        // Owned by the parent form, so the popup follows that form's minimise and
                        // closing.
                        frm_Photo.Owner = ParentForm;
                        frm_Photo.Visible = true;

                        frm_Photo.StartPosition = FormStartPosition.Manual;
                        frm_Photo.TopMost = true;

                        // Converts the hovered cell's top-left corner to screen coordinates to
                        // place the popup beside the photo column.
                        Point pLoc = dg_PropertyList.PointToScreen(new Point(hit.ColumnX, hit.RowY));

                        frm_Photo.Left = pLoc.X + col_Photo.Width + 2;
                        // The limit is taken from the new form's size before it is resized below
                        // and uses the primary screen only.
                        int int_MaxTop = Screen.PrimaryScreen.Bounds.Height - frm_Photo.Height;
                        frm_Photo.Top = Math.Min(pLoc.Y, int_MaxTop);
                        frm_Photo.BackgroundImageLayout = ImageLayout.Zoom;

                        frm_Photo.BackgroundImage = obj_Property.GetFirstImage();

                        // First makes the form square on its larger side, then shrinks one side to
                        // the image's proportions: a 300x200 form becomes 300x300, and an 800x600
                        // image then gives a height of 300*600/800 = 225.
                        frm_Photo.Height = Math.Max(frm_Photo.Height, frm_Photo.Width);
                        frm_Photo.Width = Math.Max(frm_Photo.Height, frm_Photo.Width);

                        if (frm_Photo.BackgroundImage.Width > frm_Photo.BackgroundImage.Height)
                        {
                            // Wide
                            frm_Photo.Height = frm_Photo.Height * frm_Photo.BackgroundImage.Height / frm_Photo.BackgroundImage.Width;
                        }
                        else
                        {
                            frm_Photo.Width = (frm_Photo.Width * frm_Photo.BackgroundImage.Width) / frm_Photo.BackgroundImage.Height;
                        }

                        frm_Photo.Show();
                        // Remembering the row lets a later move over another photo row hide and
                        // rebuild the popup.
                        int_PropertyMouseOver = hit.RowIndex;
                    }

                }
                else
                {
                    frm_Photo.Visible = false;
                }
            }
            else if (hit.ColumnIndex == int_ColNotes && hit.RowIndex >= 0)
            {
                this.Cursor = Cursors.Hand;
                obj_Property = (Property)this.dg_PropertyList.Rows[hit.RowIndex].DataBoundItem;
                // The tooltip is set on hover rather than at bind time, so it always shows the
                // property's current Notes.
                this.dg_PropertyList.Rows[hit.RowIndex].Cells[hit.ColumnIndex].ToolTipText = obj_Property.Notes;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                frm_Photo.Visible = false;
            }

        }

        private void dg_PropertyList_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all four "Set Interest" items: each selected property gets the clicked item's
        /// Text as its Interested value, for example "Yes, some interest". The change goes to the
        /// bound Property objects, and the grid is then repainted so row colours follow.
        /// </summary>
        private void noToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                ToolStripMenuItem mnuSender = (ToolStripMenuItem)sender;
                List<int> arr_Selected = new List<int>();
                this.Cursor = Cursors.WaitCursor;
                // Create a list of indecies to deal with - assume that all the cells in a row are selected if a property is selected
                //      so that any rows that aren't currently visible (scrolled down) won't be found
                if (dg_PropertyList.SelectedCells.Count > 1)
                {
                    foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                    {
                        foreach (DataGridViewCell dgCell in dgRow.Cells)
                        {
                            if (dgCell.Selected)
                            {
                                arr_Selected.Add(dgRow.Index);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dg_PropertyList.SelectedCells.Count; i++)
                    {
                        if (!arr_Selected.Contains(dg_PropertyList.SelectedCells[i].RowIndex))
                            arr_Selected.Add(dg_PropertyList.SelectedCells[i].RowIndex);
                    }
                }

                // Each row appears once in arr_Selected, so each property is set once.
                foreach (int i in arr_Selected)
                {
                    DataGridViewRow dr = dg_PropertyList.Rows[i];
                    Property selProp = (Property)dr.DataBoundItem;
                    selProp.Interested = mnuSender.Text;
                }
                // Repaints the grid from the changed objects; the totals are not recomputed
                // because Interested is not a currency column.
                dg_PropertyList.RefreshEdit();
                dg_PropertyList.Refresh();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            this.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// Shared by both "Struck" items: text containing "unstruck" sets Struck to "No", any other
        /// item sets "Yes", so "Set as struck" marks the selected properties struck.
        /// </summary>
        private void setAsUnstruckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mnuSender = (ToolStripMenuItem)sender;

                List<int> arr_Selected = new List<int>();
                this.Cursor = Cursors.WaitCursor;
                // Create a list of indecies to deal with - assume that all the cells in a row are selected if a property is selected
                //      so that any rows that aren't currently visible (scrolled down) won't be found
                if (dg_PropertyList.SelectedCells.Count > 1)
                {
                    foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
                    {
                        foreach (DataGridViewCell dgCell in dgRow.Cells)
                        {
                            if (dgCell.Selected)
                            {
                                arr_Selected.Add(dgRow.Index);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dg_PropertyList.SelectedCells.Count; i++)
                    {
                        if (!arr_Selected.Contains(dg_PropertyList.SelectedCells[i].RowIndex))
                            arr_Selected.Add(dg_PropertyList.SelectedCells[i].RowIndex);
                    }
                }

                foreach (int i in arr_Selected)
                {
                    DataGridViewRow dr = dg_PropertyList.Rows[i];
                    Property selProp = (Property)dr.DataBoundItem;

                    // The test is case-insensitive, and "unstruck" must be checked this way
                    // because "struck" is also part of "unstruck".
                    if (mnuSender.Text.ToLower().Contains("unstruck"))
                        selProp.Struck = "No";
                    else
                        selProp.Struck = "Yes";
                }
                dg_PropertyList.RefreshEdit();
                dg_PropertyList.Refresh();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                Globals.ThrowError(ex, MethodInfo.GetCurrentMethod().Name);
            }
            this.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// The column chooser edits the grid's columns in place; a refresh runs only on OK so
        /// visibility and the saved header list are synced again.
        /// </summary>
        private void propertyListColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColumnChooserForm frm_Chooser = new ColumnChooserForm(dg_PropertyList);
            // The value "List" is passed to ColumnChooserForm as given.
            frm_Chooser.ListType = "List";
            frm_Chooser.StartPosition = FormStartPosition.CenterScreen;
            if (frm_Chooser.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
            frm_Chooser.Dispose();
        }

        /// <summary>
        /// Re-sums every visible column formatted "C2" or "C0" over all rows into arr_ListTotals,
        /// one slot per column, so hidden and non-currency columns keep 0. Only values that pass
        /// Globals.IsNumeric are added.
        /// </summary>
        private void UpdateTotals()
        {
            arr_ListTotals = new List<decimal>();
            int i = 0;
            // Every column gets a slot, including hidden ones, so pnl_Totals_Paint can index by
            // column Index.
            for (; i < this.dg_PropertyList.Columns.Count; i++)
            {
                arr_ListTotals.Add(new decimal(0));
            }

            foreach (DataGridViewRow dgRow in this.dg_PropertyList.Rows)
            {
                i = 0;
                for (; i < this.dg_PropertyList.Columns.Count; i++)
                {
                    if (this.dg_PropertyList.Columns[i].Visible)
                    {
                        if (dg_PropertyList.Columns[i].DefaultCellStyle.Format == "C2" || dg_PropertyList.Columns[i].DefaultCellStyle.Format == "C0")
                        {
                            // Value - integer not included in strings
                            if (Globals.IsNumeric(dgRow.Cells[i].Value.ToString()))
                                arr_ListTotals[i] = arr_ListTotals[i] + Convert.ToDecimal(dgRow.Cells[i].Value);
                        }
                    }
                }
            }
            // Totals are drawn only by pnl_Totals_Paint, so a repaint is needed to show the new
            // sums.
            pnl_Totals.Invalidate();
        }

        /// <summary>
        /// Draws each currency column's total under that column by walking columns in display order
        /// and adding the widths of visible columns. With the default layout, Seq 51 + photo 18 +
        /// map number 120 + county 65 + owner 63 + description 85 places the Minimum Bid total at x
        /// = 402. Totals are rounded to whole dollars, so 1234.56 is drawn as "$1,235".
        /// </summary>
        private void pnl_Totals_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Font myFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
                int int_LeftPoint = 0;
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Far;
                // Display positions run 0 to Count-1, so this loop visits every column once in
                // screen order.
                for (int i = 0; i < this.dg_PropertyList.Columns.Count; i++)
                {
                    DataGridViewColumn curCol = null;
                    foreach (DataGridViewColumn col in this.dg_PropertyList.Columns)
                    {
                        if (col.DisplayIndex == i)
                        {
                            curCol = col;
                            break;
                        }
                    }

                    if (curCol != null)
                    {
                        if (curCol.Visible && (curCol.DefaultCellStyle.Format == "C2" || curCol.DefaultCellStyle.Format == "C0"))
                        {
                            // Two pixels narrower than the column so the right-aligned text does
                            // not touch the next column's edge.
                            Rectangle rc = new Rectangle(int_LeftPoint, 5, curCol.Width - 2, pnl_Totals.Height);
                            e.Graphics.DrawString(arr_ListTotals[curCol.Index].ToString("$#,##0"), myFont, System.Drawing.Brushes.Black, rc, drawFormat);
                        }
                        // Hidden columns take no space, so only visible widths move the left edge.
                        if (curCol.Visible)
                            int_LeftPoint += curCol.Width;
                    }
                }
                myFont.Dispose();
                drawFormat.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Saves every column's width by column position, the order RefreshGrid uses to restore
        /// them. Widths changed while bln_Loaded is false, such as during restore, are not saved.
        /// </summary>
        private void SaveColumnWidths()
        {
            if (bln_Loaded)
            {
                Globals.obj_PropertyList.ColumnWidths = new List<int>();
                foreach (DataGridViewColumn col in this.dg_PropertyList.Columns)
                {
                    Globals.obj_PropertyList.ColumnWidths.Add(col.Width);
                }
            }
        }

        /// <summary>
        /// Column resizing both saves widths and repaints the strip so totals stay under their
        /// columns.
        /// </summary>
        private void dg_PropertyList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            SaveColumnWidths();
            pnl_Totals.Invalidate();
        }

        /// <summary>
        /// Returns each column's display position in column Index order, the format the Load
        /// handler reads back from ColumnDisplayIndecies.
        /// </summary>
        public List<int> GetDisplayInecies()
        {
            List<int> arr_DisplayIndices = new List<int>();
            foreach (DataGridViewColumn col in dg_PropertyList.Columns)
            {
                arr_DisplayIndices.Add(col.DisplayIndex);
            }
            return arr_DisplayIndices;
        }

        private void dg_PropertyList_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnl_Totals.Invalidate();
        }



        /// <summary>
        /// A moved column changes where its total is drawn; the sums are recomputed and the strip
        /// repainted.
        /// </summary>
        private void dg_PropertyList_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            UpdateTotals();
        }

        private void dg_PropertyList_ClientSizeChanged(object sender, EventArgs e)
        {
            pnl_Totals.Invalidate();
        }

        /// <summary>
        /// Formats the last known row count with thousands separators, for example 1234 as "1,234".
        /// </summary>
        public string GetTotalRows()
        {
            return this.TotalRows.ToString("#,##0");
        }

        private void tmr_UpdateTotals_Tick(object sender, EventArgs e)
        {
            pnl_Totals.Invalidate();
        }

        private void deleteNonHighlightedPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteProperty(true);
        }
    }
}
