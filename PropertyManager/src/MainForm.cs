using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PropertyManager
{
    /// <summary>
    /// Main MDI window. It hosts the property list child, owns the list windows, and paints the
    /// project summary into the menu bar.
    /// </summary>
    public class MainForm : Form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allDetailsWithPhotosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentListHighlightedOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.propertyListColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.importPhotosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.purgeDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.portfolioReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redeemedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capitalGainsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allPropertiesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suggestAFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_FirstMap = new System.Windows.Forms.ToolStripButton();
            this.btn_PreviousMap = new System.Windows.Forms.ToolStripButton();
            this.txt_MapIndex = new System.Windows.Forms.ToolStripTextBox();
            this.lbl_TotalMaps = new System.Windows.Forms.ToolStripLabel();
            this.btn_NextMap = new System.Windows.Forms.ToolStripButton();
            this.btn_LastMap = new System.Windows.Forms.ToolStripButton();
            this.btn_NewProperty = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ShowPropertyList = new System.Windows.Forms.ToolStripButton();
            this.btn_NewCounty = new System.Windows.Forms.ToolStripButton();
            this.btn_CountyList = new System.Windows.Forms.ToolStripButton();
            this.btn_AlertList = new System.Windows.Forms.ToolStripButton();
            this.btn_PropertyFilter = new System.Windows.Forms.ToolStripButton();
            this.obj_MapNumberDivider = new System.Windows.Forms.ToolStripSeparator();
            this.lbl_CurrentMap = new System.Windows.Forms.ToolStripLabel();
            this.txt_MapNumber = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sts_Left = new System.Windows.Forms.ToolStripStatusLabel();
            this.sts_Center = new System.Windows.Forms.ToolStripStatusLabel();
            this.sts_Right = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmr_Update = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.reportsToolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1796, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.menuStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.menuStrip1_Paint);
            this.menuStrip1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseMove);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator3,
            this.printToolStripMenuItem,
            this.saveProjectToolStripMenuItem,
            this.toolStripSeparator5,
            this.exportDataToolStripMenuItem,
            this.backupProjectToolStripMenuItem,
            this.restoreProjectToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertyToolStripMenuItem,
            this.countyToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.newToolStripMenuItem.Text = "New";
            // 
            // propertyToolStripMenuItem
            // 
            this.propertyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.house;
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Size = new System.Drawing.Size(134, 24);
            this.propertyToolStripMenuItem.Text = "Property";
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // countyToolStripMenuItem
            // 
            this.countyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.key1;
            this.countyToolStripMenuItem.Name = "countyToolStripMenuItem";
            this.countyToolStripMenuItem.Size = new System.Drawing.Size(134, 24);
            this.countyToolStripMenuItem.Text = "County";
            this.countyToolStripMenuItem.Click += new System.EventHandler(this.countyToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.allDetailsWithPhotosToolStripMenuItem,
            this.currentListToolStripMenuItem,
            this.currentListHighlightedOnlyToolStripMenuItem});
            this.printToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.printer;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.printToolStripMenuItem.Text = "Print";
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.form_blue;
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(279, 24);
            this.allToolStripMenuItem.Text = "All Details";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // allDetailsWithPhotosToolStripMenuItem
            // 
            this.allDetailsWithPhotosToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.form_green;
            this.allDetailsWithPhotosToolStripMenuItem.Name = "allDetailsWithPhotosToolStripMenuItem";
            this.allDetailsWithPhotosToolStripMenuItem.Size = new System.Drawing.Size(279, 24);
            this.allDetailsWithPhotosToolStripMenuItem.Text = "All Details (With Photos)";
            this.allDetailsWithPhotosToolStripMenuItem.Click += new System.EventHandler(this.allDetailsWithPhotosToolStripMenuItem_Click);
            // 
            // currentListToolStripMenuItem
            // 
            this.currentListToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.table_sql;
            this.currentListToolStripMenuItem.Name = "currentListToolStripMenuItem";
            this.currentListToolStripMenuItem.Size = new System.Drawing.Size(279, 24);
            this.currentListToolStripMenuItem.Text = "Current List";
            this.currentListToolStripMenuItem.Click += new System.EventHandler(this.currentListToolStripMenuItem_Click);
            // 
            // currentListHighlightedOnlyToolStripMenuItem
            // 
            this.currentListHighlightedOnlyToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.table_selection_row;
            this.currentListHighlightedOnlyToolStripMenuItem.Name = "currentListHighlightedOnlyToolStripMenuItem";
            this.currentListHighlightedOnlyToolStripMenuItem.Size = new System.Drawing.Size(279, 24);
            this.currentListHighlightedOnlyToolStripMenuItem.Text = "Current List (Highlighted Only)";
            this.currentListHighlightedOnlyToolStripMenuItem.Click += new System.EventHandler(this.currentListHighlightedOnlyToolStripMenuItem_Click);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.disk_blue;
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.saveProjectToolStripMenuItem.Text = "Save Project";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.export11;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.exportDataToolStripMenuItem.Text = "Export Data...";
            this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // backupProjectToolStripMenuItem
            // 
            this.backupProjectToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.data_disk;
            this.backupProjectToolStripMenuItem.Name = "backupProjectToolStripMenuItem";
            this.backupProjectToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.backupProjectToolStripMenuItem.Text = "Backup Project";
            this.backupProjectToolStripMenuItem.Click += new System.EventHandler(this.backupProjectToolStripMenuItem_Click);
            // 
            // restoreProjectToolStripMenuItem
            // 
            this.restoreProjectToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.data_out;
            this.restoreProjectToolStripMenuItem.Name = "restoreProjectToolStripMenuItem";
            this.restoreProjectToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.restoreProjectToolStripMenuItem.Text = "Restore Project";
            this.restoreProjectToolStripMenuItem.Click += new System.EventHandler(this.restoreProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertyListToolStripMenuItem,
            this.countiesToolStripMenuItem,
            this.alertsToolStripMenuItem1,
            this.filtersToolStripMenuItem,
            this.toolStripSeparator9,
            this.propertyListColumnsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // propertyListToolStripMenuItem
            // 
            this.propertyListToolStripMenuItem.Checked = true;
            this.propertyListToolStripMenuItem.CheckOnClick = true;
            this.propertyListToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.propertyListToolStripMenuItem.Name = "propertyListToolStripMenuItem";
            this.propertyListToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
            this.propertyListToolStripMenuItem.Text = "Property List";
            this.propertyListToolStripMenuItem.Click += new System.EventHandler(this.propertyListToolStripMenuItem_Click);
            // 
            // countiesToolStripMenuItem
            // 
            this.countiesToolStripMenuItem.CheckOnClick = true;
            this.countiesToolStripMenuItem.Name = "countiesToolStripMenuItem";
            this.countiesToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
            this.countiesToolStripMenuItem.Text = "Counties";
            this.countiesToolStripMenuItem.Click += new System.EventHandler(this.countiesToolStripMenuItem_Click);
            // 
            // alertsToolStripMenuItem1
            // 
            this.alertsToolStripMenuItem1.CheckOnClick = true;
            this.alertsToolStripMenuItem1.Name = "alertsToolStripMenuItem1";
            this.alertsToolStripMenuItem1.Size = new System.Drawing.Size(230, 24);
            this.alertsToolStripMenuItem1.Text = "Alerts";
            this.alertsToolStripMenuItem1.Click += new System.EventHandler(this.alertsToolStripMenuItem1_Click);
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.CheckOnClick = true;
            this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
            this.filtersToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
            this.filtersToolStripMenuItem.Text = "Filters";
            this.filtersToolStripMenuItem.Click += new System.EventHandler(this.filtersToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(227, 6);
            // 
            // propertyListColumnsToolStripMenuItem
            // 
            this.propertyListColumnsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.table_selection_column;
            this.propertyListColumnsToolStripMenuItem.Name = "propertyListColumnsToolStripMenuItem";
            this.propertyListColumnsToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
            this.propertyListColumnsToolStripMenuItem.Text = "Property List Columns...";
            this.propertyListColumnsToolStripMenuItem.Click += new System.EventHandler(this.propertyListColumnsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addressBookToolStripMenuItem,
            this.alertsToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.toolStripSeparator8,
            this.btn_Import,
            this.importPhotosToolStripMenuItem,
            this.toolStripSeparator10,
            this.purgeDataToolStripMenuItem,
            this.toolStripSeparator2,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // addressBookToolStripMenuItem
            // 
            this.addressBookToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.address_book2;
            this.addressBookToolStripMenuItem.Name = "addressBookToolStripMenuItem";
            this.addressBookToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.addressBookToolStripMenuItem.Text = "Address Book";
            this.addressBookToolStripMenuItem.Click += new System.EventHandler(this.addressBookToolStripMenuItem_Click);
            // 
            // alertsToolStripMenuItem
            // 
            this.alertsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.alarmclock;
            this.alertsToolStripMenuItem.Name = "alertsToolStripMenuItem";
            this.alertsToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.alertsToolStripMenuItem.Text = "Alerts";
            this.alertsToolStripMenuItem.Click += new System.EventHandler(this.alertsToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.document_view;
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(178, 6);
            // 
            // btn_Import
            // 
            this.btn_Import.Image = global::PropertyManager.Properties.Resources.import1;
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(181, 24);
            this.btn_Import.Text = "Import Data...";
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // importPhotosToolStripMenuItem
            // 
            this.importPhotosToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.import2;
            this.importPhotosToolStripMenuItem.Name = "importPhotosToolStripMenuItem";
            this.importPhotosToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.importPhotosToolStripMenuItem.Text = "Import Photos...";
            this.importPhotosToolStripMenuItem.Click += new System.EventHandler(this.importPhotosToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(178, 6);
            // 
            // purgeDataToolStripMenuItem
            // 
            this.purgeDataToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.bomb;
            this.purgeDataToolStripMenuItem.Name = "purgeDataToolStripMenuItem";
            this.purgeDataToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.purgeDataToolStripMenuItem.Text = "Purge Data...";
            this.purgeDataToolStripMenuItem.Click += new System.EventHandler(this.purgeDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.gears;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem1
            // 
            this.reportsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portfolioReportToolStripMenuItem,
            this.redeemedReportToolStripMenuItem,
            this.capitalGainsReportToolStripMenuItem,
            this.allPropertiesReportToolStripMenuItem});
            this.reportsToolStripMenuItem1.Name = "reportsToolStripMenuItem1";
            this.reportsToolStripMenuItem1.Size = new System.Drawing.Size(72, 24);
            this.reportsToolStripMenuItem1.Text = "Reports";
            this.reportsToolStripMenuItem1.Click += new System.EventHandler(this.reportsToolStripMenuItem1_Click);
            // 
            // portfolioReportToolStripMenuItem
            // 
            this.portfolioReportToolStripMenuItem.Name = "portfolioReportToolStripMenuItem";
            this.portfolioReportToolStripMenuItem.Size = new System.Drawing.Size(216, 24);
            this.portfolioReportToolStripMenuItem.Text = "Portfolio Report";
            this.portfolioReportToolStripMenuItem.Click += new System.EventHandler(this.portfolioReportToolStripMenuItem_Click);
            // 
            // redeemedReportToolStripMenuItem
            // 
            this.redeemedReportToolStripMenuItem.Name = "redeemedReportToolStripMenuItem";
            this.redeemedReportToolStripMenuItem.Size = new System.Drawing.Size(216, 24);
            this.redeemedReportToolStripMenuItem.Text = "Redeemed Report";
            this.redeemedReportToolStripMenuItem.Click += new System.EventHandler(this.redeemedReportToolStripMenuItem_Click);
            // 
            // capitalGainsReportToolStripMenuItem
            // 
            this.capitalGainsReportToolStripMenuItem.Name = "capitalGainsReportToolStripMenuItem";
            this.capitalGainsReportToolStripMenuItem.Size = new System.Drawing.Size(216, 24);
            this.capitalGainsReportToolStripMenuItem.Text = "Capital Gains Report";
            this.capitalGainsReportToolStripMenuItem.Click += new System.EventHandler(this.capitalGainsReportToolStripMenuItem_Click);
            // 
            // allPropertiesReportToolStripMenuItem
            // 
            this.allPropertiesReportToolStripMenuItem.Name = "allPropertiesReportToolStripMenuItem";
            this.allPropertiesReportToolStripMenuItem.Size = new System.Drawing.Size(216, 24);
            this.allPropertiesReportToolStripMenuItem.Text = "All Properties Report";
            this.allPropertiesReportToolStripMenuItem.Click += new System.EventHandler(this.allPropertiesReportToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator6,
            this.checkForUpdatesToolStripMenuItem,
            this.registerProductToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.suggestAFeatureToolStripMenuItem,
            this.toolStripSeparator7,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.help;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(205, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.environment_information;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // registerProductToolStripMenuItem
            // 
            this.registerProductToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.environment_ok;
            this.registerProductToolStripMenuItem.Name = "registerProductToolStripMenuItem";
            this.registerProductToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.registerProductToolStripMenuItem.Text = "Register Product...";
            this.registerProductToolStripMenuItem.Click += new System.EventHandler(this.registerProductToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.certificate_preferences;
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.activateToolStripMenuItem.Text = "Activate...";
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // suggestAFeatureToolStripMenuItem
            // 
            this.suggestAFeatureToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.lightbulb_on;
            this.suggestAFeatureToolStripMenuItem.Name = "suggestAFeatureToolStripMenuItem";
            this.suggestAFeatureToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.suggestAFeatureToolStripMenuItem.Text = "Suggest a Feature...";
            this.suggestAFeatureToolStripMenuItem.Click += new System.EventHandler(this.suggestAFeatureToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(205, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::PropertyManager.Properties.Resources.about;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_FirstMap,
            this.btn_PreviousMap,
            this.txt_MapIndex,
            this.lbl_TotalMaps,
            this.btn_NextMap,
            this.btn_LastMap,
            this.btn_NewProperty,
            this.toolStripSeparator4,
            this.btn_ShowPropertyList,
            this.btn_NewCounty,
            this.btn_CountyList,
            this.btn_AlertList,
            this.btn_PropertyFilter,
            this.obj_MapNumberDivider,
            this.lbl_CurrentMap,
            this.txt_MapNumber,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1796, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "Main Toolstrip";
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            this.toolStrip1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseMove);
            // 
            // btn_FirstMap
            // 
            this.btn_FirstMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FirstMap.Image = global::PropertyManager.Properties.Resources.navigate_beginning;
            this.btn_FirstMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_FirstMap.Name = "btn_FirstMap";
            this.btn_FirstMap.Size = new System.Drawing.Size(23, 24);
            this.btn_FirstMap.Text = "First Map";
            this.btn_FirstMap.Click += new System.EventHandler(this.btn_FirstMap_Click);
            // 
            // btn_PreviousMap
            // 
            this.btn_PreviousMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PreviousMap.Image = global::PropertyManager.Properties.Resources.navigate_left1;
            this.btn_PreviousMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PreviousMap.Name = "btn_PreviousMap";
            this.btn_PreviousMap.Size = new System.Drawing.Size(23, 24);
            this.btn_PreviousMap.Text = "Previous Map";
            this.btn_PreviousMap.Click += new System.EventHandler(this.btn_PreviousMap_Click);
            // 
            // txt_MapIndex
            // 
            this.txt_MapIndex.Name = "txt_MapIndex";
            this.txt_MapIndex.Size = new System.Drawing.Size(65, 27);
            this.txt_MapIndex.TextBox.MinimumSize = new System.Drawing.Size(65, 0);
            this.txt_MapIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_MapIndex_KeyDown);
            this.txt_MapIndex.Validated += new System.EventHandler(this.txt_MapIndex_Validated);
            // 
            // lbl_TotalMaps
            // 
            this.lbl_TotalMaps.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TotalMaps.Name = "lbl_TotalMaps";
            this.lbl_TotalMaps.Size = new System.Drawing.Size(35, 24);
            this.lbl_TotalMaps.Text = "of 0";
            // 
            // btn_NextMap
            // 
            this.btn_NextMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_NextMap.Image = global::PropertyManager.Properties.Resources.navigate_right;
            this.btn_NextMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_NextMap.Name = "btn_NextMap";
            this.btn_NextMap.Size = new System.Drawing.Size(23, 24);
            this.btn_NextMap.Text = "Next Map";
            this.btn_NextMap.Click += new System.EventHandler(this.btn_NextMap_Click);
            // 
            // btn_LastMap
            // 
            this.btn_LastMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_LastMap.Image = global::PropertyManager.Properties.Resources.navigate_end;
            this.btn_LastMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_LastMap.Name = "btn_LastMap";
            this.btn_LastMap.Size = new System.Drawing.Size(23, 24);
            this.btn_LastMap.Text = "Last Map";
            this.btn_LastMap.Click += new System.EventHandler(this.btn_LastMap_Click);
            // 
            // btn_NewProperty
            // 
            this.btn_NewProperty.Image = global::PropertyManager.Properties.Resources.house;
            this.btn_NewProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_NewProperty.Name = "btn_NewProperty";
            this.btn_NewProperty.Size = new System.Drawing.Size(119, 24);
            this.btn_NewProperty.Text = "New Property";
            this.btn_NewProperty.Click += new System.EventHandler(this.btn_NewProperty_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // btn_ShowPropertyList
            // 
            this.btn_ShowPropertyList.Image = global::PropertyManager.Properties.Resources.table_sql1;
            this.btn_ShowPropertyList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ShowPropertyList.Name = "btn_ShowPropertyList";
            this.btn_ShowPropertyList.Size = new System.Drawing.Size(215, 24);
            this.btn_ShowPropertyList.Text = "Save and Show Property List";
            this.btn_ShowPropertyList.ToolTipText = "Close Current Property and Show Property List";
            this.btn_ShowPropertyList.Click += new System.EventHandler(this.btn_ShowPropertyList_Click);
            this.btn_ShowPropertyList.EnabledChanged += new System.EventHandler(this.btn_ShowPropertyList_EnabledChanged);
            // 
            // btn_NewCounty
            // 
            this.btn_NewCounty.Image = global::PropertyManager.Properties.Resources.key1;
            this.btn_NewCounty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_NewCounty.Name = "btn_NewCounty";
            this.btn_NewCounty.Size = new System.Drawing.Size(109, 24);
            this.btn_NewCounty.Text = "New County";
            this.btn_NewCounty.Visible = false;
            this.btn_NewCounty.Click += new System.EventHandler(this.btn_NewCounty_Click);
            // 
            // btn_CountyList
            // 
            this.btn_CountyList.CheckOnClick = true;
            this.btn_CountyList.Image = global::PropertyManager.Properties.Resources.key1;
            this.btn_CountyList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_CountyList.Name = "btn_CountyList";
            this.btn_CountyList.Size = new System.Drawing.Size(101, 24);
            this.btn_CountyList.Text = "County List";
            this.btn_CountyList.Click += new System.EventHandler(this.btn_CountyList_Click);
            // 
            // btn_AlertList
            // 
            this.btn_AlertList.CheckOnClick = true;
            this.btn_AlertList.Image = global::PropertyManager.Properties.Resources.alarmclock;
            this.btn_AlertList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_AlertList.Name = "btn_AlertList";
            this.btn_AlertList.Size = new System.Drawing.Size(87, 24);
            this.btn_AlertList.Text = "Alert List";
            this.btn_AlertList.Click += new System.EventHandler(this.btn_AlertList_Click);
            // 
            // btn_PropertyFilter
            // 
            this.btn_PropertyFilter.CheckOnClick = true;
            this.btn_PropertyFilter.Image = global::PropertyManager.Properties.Resources.funnel;
            this.btn_PropertyFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PropertyFilter.Name = "btn_PropertyFilter";
            this.btn_PropertyFilter.Size = new System.Drawing.Size(122, 24);
            this.btn_PropertyFilter.Text = "Property Filter";
            this.btn_PropertyFilter.Click += new System.EventHandler(this.btn_PropertyFilter_Click);
            this.btn_PropertyFilter.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_PropertyFilter_Paint);
            // 
            // obj_MapNumberDivider
            // 
            this.obj_MapNumberDivider.Name = "obj_MapNumberDivider";
            this.obj_MapNumberDivider.Size = new System.Drawing.Size(6, 27);
            // 
            // lbl_CurrentMap
            // 
            this.lbl_CurrentMap.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CurrentMap.Name = "lbl_CurrentMap";
            this.lbl_CurrentMap.Size = new System.Drawing.Size(94, 24);
            this.lbl_CurrentMap.Text = "Current Map:";
            // 
            // txt_MapNumber
            // 
            this.txt_MapNumber.Name = "txt_MapNumber";
            this.txt_MapNumber.Size = new System.Drawing.Size(132, 27);
            this.txt_MapNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_MapNumber_KeyDown);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::PropertyManager.Properties.Resources.refresh;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(345, 24);
            this.toolStripButton1.Text = "Generate 20,000 Properties for Testing Purposes";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.btn_GenerateTestRecords_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.SteelBlue;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sts_Left,
            this.sts_Center,
            this.sts_Right});
            this.statusStrip1.Location = new System.Drawing.Point(0, 801);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1796, 27);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // sts_Left
            // 
            this.sts_Left.ForeColor = System.Drawing.Color.White;
            this.sts_Left.Name = "sts_Left";
            this.sts_Left.Size = new System.Drawing.Size(81, 22);
            this.sts_Left.Text = "Counties: 0";
            // 
            // sts_Center
            // 
            this.sts_Center.ForeColor = System.Drawing.Color.White;
            this.sts_Center.Name = "sts_Center";
            this.sts_Center.Size = new System.Drawing.Size(1604, 22);
            this.sts_Center.Spring = true;
            // 
            // sts_Right
            // 
            this.sts_Right.ForeColor = System.Drawing.Color.White;
            this.sts_Right.Name = "sts_Right";
            this.sts_Right.Size = new System.Drawing.Size(91, 22);
            this.sts_Right.Text = "Properties: 0";
            this.sts_Right.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmr_Update
            // 
            this.tmr_Update.Tick += new System.EventHandler(this.tmr_Update_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1796, 828);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Tax Lien Property Manager Pro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Null until ShowFilters first runs. After that the window is hidden rather than closed,
        /// and only FormClosing closes it for good.
        /// </summary>
        public Forms.PropertyFilterForm frm_Filters = null;
        /// <summary>
        /// This instance is replaced by a new one in MainForm_Load before it is ever shown.
        /// </summary>
        public Forms.PropertyListForm frm_List = new Forms.PropertyListForm();
        public Forms.CountyListForm frm_CountyList;
        public Forms.AlarmForm frm_AlarmList;
        public Forms.PropertyDetailForm frm_PropertyDetails;
        Forms.PhoneListForm frm_PhoneList;

        /// <summary>
        /// Assigned in CheckForUpdates before tmr_Update is enabled, so the tick handler never sees
        /// it null.
        /// </summary>
        Utilities.UpdateHelper obj_UpdateHelper;
        /// <summary>
        /// Marked as a background thread so a pending check doesn't keep the process alive after
        /// the window closes.
        /// </summary>
        Thread thread_Update;

        public MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem btn_Import;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem allToolStripMenuItem;
        private ToolStripMenuItem currentListToolStripMenuItem;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem countiesToolStripMenuItem;
        private ToolStripMenuItem filtersToolStripMenuItem;
        private ToolStripMenuItem purgeDataToolStripMenuItem;
        private ToolStripMenuItem alertsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripButton btn_NewProperty;
        private ToolStripButton btn_NewCounty;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem propertyToolStripMenuItem;
        private ToolStripMenuItem countyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel sts_Left;
        private ToolStripStatusLabel sts_Center;
        private ToolStripStatusLabel sts_Right;
        private ToolStripMenuItem alertsToolStripMenuItem1;
        public ToolStripButton btn_PropertyFilter;
        private ToolStripButton btn_CountyList;
        private ToolStripButton btn_AlertList;
        private ToolStripSeparator obj_MapNumberDivider;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator4;
        public ToolStripButton btn_ShowPropertyList;
        public ToolStripMenuItem propertyListToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripButton btn_PreviousMap;
        private ToolStripTextBox txt_MapNumber;
        private ToolStripButton btn_NextMap;
        private ToolStripLabel lbl_CurrentMap;
        private ToolStripButton btn_FirstMap;
        private ToolStripButton btn_LastMap;
        public ToolStripTextBox txt_MapIndex;
        public ToolStripLabel lbl_TotalMaps;
        private ToolStripMenuItem importPhotosToolStripMenuItem;
        private ToolStripMenuItem backupProjectToolStripMenuItem;
        private ToolStripMenuItem restoreProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem suggestAFeatureToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem addressBookToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem activateToolStripMenuItem;
        private ToolStripMenuItem currentListHighlightedOnlyToolStripMenuItem;
        private ToolStripMenuItem allDetailsWithPhotosToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem propertyListColumnsToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem1;
        private ToolStripMenuItem portfolioReportToolStripMenuItem;
        private ToolStripMenuItem redeemedReportToolStripMenuItem;
        private ToolStripMenuItem capitalGainsReportToolStripMenuItem;
        private ToolStripMenuItem allPropertiesReportToolStripMenuItem;
        private ToolStripMenuItem registerProductToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.Timer tmr_Update;

        /// <summary>
        /// Runs the check on a worker thread and polls it every 100 ms from the UI timer. Any form
        /// that follows is opened from the tick on the UI thread, not from the worker.
        /// </summary>
        private void CheckForUpdates()
        {
            obj_UpdateHelper = new Utilities.UpdateHelper();
            obj_UpdateHelper.NewFileName = "PropertyManagerUpdater.exe";
            thread_Update = new Thread(new ThreadStart(obj_UpdateHelper.CheckForUpdates));
            thread_Update.IsBackground = true;
            thread_Update.Start();
            tmr_Update.Interval = 100;
            tmr_Update.Enabled = true;
        }

        /// <summary>
        /// Hit areas for the summary tooltips, rebuilt on every menu bar paint. The 1x1 start
        /// values give MouseMove something to test before the first paint.
        /// </summary>
        Rectangle rect_ToolstripText = new Rectangle(0, 0, 1, 1);
        Rectangle rect_TotalBoughtText = new Rectangle(0, 0, 1, 1);
        Rectangle rect_TotalBudgetText = new Rectangle(0, 0, 1, 1);
        Rectangle rect_RemainingPropertiesText = new Rectangle(0, 0, 1, 1);

        /// <summary>
        /// Last text given to toolTip1. It is kept so the tooltip is only reset when the hovered
        /// part changes.
        /// </summary>
        string str_CurrentTooltipText = "";
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem exportDataToolStripMenuItem;
        
        public MainForm()
        {
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT avoids flicker on the gradient
            // strips. ResizeRedraw repaints the whole client area on every resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        
        //This controls toggling the map navigation fields on or off
        public void ToggleMapNavigation(bool Show)
        {
            // Only the divider follows Show. The other navigation items get the same fixed
            // visibility on every call.
            lbl_CurrentMap.Visible = false;
            btn_PreviousMap.Visible = true;
            btn_NextMap.Visible = true;
            txt_MapNumber.Visible = false;
            btn_FirstMap.Visible = true;
            btn_LastMap.Visible = true;
            txt_MapIndex.Visible = true;
            lbl_TotalMaps.Visible = true;                                    
            obj_MapNumberDivider.Visible = Show;            
        }

        //Brings the main window back to the front
        public void ShowForm()
        {
            this.Visible = true;
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            base.Show();
            this.BringToFront();
            // Setting TopMost on and straight off raises the window above other applications
            // without leaving it pinned on top.
            TopMost = true;
            TopMost = false;
            ShowInTaskbar = true;
        }

        protected override void WndProc(ref Message message)
        {
            // Any message numbered 23 restores and raises the window first. base.WndProc still
            // runs afterwards, so the message is not swallowed.
            if (message.Msg == 23)
            {
                ShowForm();
            }
            base.WndProc(ref message);
        }

        //This method purges all data
        void PurgeData()
        {                     
            Utilities.DatabaseHelper.DeleteAllProperties();
        }

        //This method generates a ton of sample data to test the app against.
        void AddSampleData()
        {
            try
            {
                // The twenty thousand rows go into the in-memory list only. They reach disk only
                // when the list is next saved, for example on close.
                for (int i = 0; i < 20000; i++)
                {
                    Objects.Property obj_Property = new Objects.Property();

                    // "000000" pads to six digits: i = 42 gives an owner suffix of "000042", while
                    // MapNumber stays "42".
                    obj_Property.OwnerName = "Homer Simpson " + i.ToString("000000");
                    obj_Property.MapNumber = i.ToString();
                    obj_Property.CountyName = "Test County " + i.ToString("000000");

                    Utilities.Globals.obj_PropertyList.Properties.Add(obj_Property);
                }
            }
            catch (Exception e)
            {
                Utilities.Globals.ThrowError(e, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Set first because other handlers, such as btn_PropertyFilter_Click, reach this
                // form through Globals.frm_Main.
                Utilities.Globals.frm_Main = this;                

                // Refreshes the registration state before Registered is read below.
                Utilities.Security.CheckCurrentRegistrationStatus();

                if (Properties.Settings.Default.Registered)
                {
                    this.Text = "Tax Lien Property Manager Pro";
                }
                else
                {
                    this.Text = "Tax Lien Property Manager Pro (Trial Version)";

                    Forms.TrialNotificationForm frm_Trial = new Forms.TrialNotificationForm();
                    frm_Trial.StartPosition = FormStartPosition.CenterScreen;
                    // Modal, so loading waits here until the trial notice is dismissed.
                    frm_Trial.ShowDialog();
                }

                // An empty setting means no folder has been chosen yet. The default is saved
                // before any project data is loaded.
                if (Properties.Settings.Default.DatabaseDirectory == "")
                {
                    Properties.Settings.Default.DatabaseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\PropertyManager";
                    Properties.Settings.Default.Save();
                }
                //Refresh the state of the app
                btn_ShowPropertyList.Enabled = false;

                Utilities.LocalDataHelper.LoadPropertyList(Utilities.Globals.GetPropertyListFile());

                Utilities.LocalDataHelper.LoadMappedFields(Utilities.Globals.GetMappedFieldFile(),false);

                if (Properties.Settings.Default.PhotoDirectory == "")
                {
                    // Photos default to the user's documents folder and documents to local app
                    // data. Either folder is created if missing before its path is saved.
                    string str_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Property Tax Lien Photos";
                    if (!System.IO.Directory.Exists(str_Path))
                        System.IO.Directory.CreateDirectory(str_Path);
                    Properties.Settings.Default.PhotoDirectory = str_Path;
                    Properties.Settings.Default.Save();
                }

                if (Properties.Settings.Default.DocumentDirectory == "")
                {
                    string str_Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Property Tax Lien Documents";
                    if (!System.IO.Directory.Exists(str_Path))
                        System.IO.Directory.CreateDirectory(str_Path);
                    Properties.Settings.Default.DocumentDirectory = str_Path;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    // Cleanup runs only when a document folder was already configured. Subfolder
                    // names are looked up as property IDs, and folders with no matching property
                    // are removed.
                    if (System.IO.Directory.Exists(Properties.Settings.Default.DocumentDirectory))
                    {
                        List<string> list = new List<string>();
                        System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Properties.Settings.Default.DocumentDirectory);
                        foreach (System.IO.DirectoryInfo folder in dir.GetDirectories())
                        {
                            Objects.Property p = Utilities.DatabaseHelper.GetPropertyByID(folder.Name);
                            if (p == null)
                                list.Add(folder.FullName);
                        }
                        // Folders are collected first and deleted afterwards, so the listing being
                        // walked is not changed mid-loop.
                        foreach (string str in list)
                        {
                            dir = new System.IO.DirectoryInfo(str);
                            // Directory.Delete without recursion needs an empty folder, so files
                            // are deleted one by one first. GetFiles is re-read on each pass.
                            while (dir.GetFiles().Length > 0)
                                System.IO.File.Delete(dir.GetFiles()[0].FullName);
                            System.IO.Directory.Delete(str);
                        }
                    }
                }

                Utilities.LocalDataHelper.LoadZipcodes();

                // FirstTime is true only on this startup call; the menu and toolbar toggles pass
                // false.
                if (Properties.Settings.Default.AlarmsEnabled)
                {
                    ToggleAlarmList(true, true);
                }

                //Show the Property List
                frm_List = new Forms.PropertyListForm();
                frm_List.WindowState = FormWindowState.Maximized;
                frm_List.MdiParent = this;
                frm_List.Show();
                frm_List.obj_PropertyList.RefreshGrid();

                // With no counties the wizard is required. Cancelling it closes the main window,
                // and finishing it opens a blank new property.
                if (Utilities.Globals.obj_PropertyList.Counties.Count == 0)
                {
                    Forms.NewCountyWizardForm frm_NewCounty = new Forms.NewCountyWizardForm();
                    frm_NewCounty.StartPosition = FormStartPosition.CenterScreen;
                    if (frm_NewCounty.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Now that you have created your first county, you can either import properties using Excel or you can add properties manually using the \"New Property\" button on the menubar.");
                        OpenProperty("");
                    }
                }
                // Reached only if nothing above threw. An exception at any step skips the
                // remaining ones, including the update check.
                CheckForUpdates();

            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //This method simply updates the status bar so my counts are accurate.
        public void RefreshStatus()
        {
            try
            {
                sts_Left.Text = "Counties: " + Utilities.Globals.obj_PropertyList.Counties.Count.ToString();
                sts_Right.Text = "Properties: " + Utilities.Globals.obj_PropertyList.Properties.Count.ToString();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //This does some stuff before we close the app
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Column order is copied from the grid before the save so it is written out with
                // the list.
                Utilities.Globals.obj_PropertyList.ColumnDisplayIndecies = frm_List.obj_PropertyList.GetDisplayInecies();

                // A failed save is reported but does not cancel the close, because e.Cancel is
                // never set.
                Utilities.LocalDataHelper.SavePropertyList(Utilities.Globals.GetPropertyListFile());
                Utilities.LocalDataHelper.SaveMappedFields(Utilities.Globals.GetMappedFieldFile());

                if (frm_Filters != null)
                {
                    // The filter window is only hidden when toggled off, so it is closed here
                    // explicitly.
                    frm_Filters.ForceClose();
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void frm_Filters_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
       
        public void ShowFilters(bool Show)
        {
            try
            {
                // Menu item and toolbar button are both set, so they agree whichever one triggered
                // the call.
                filtersToolStripMenuItem.Checked = Show;
                btn_PropertyFilter.Checked = Show;

                if (Show)
                {
                    // A window the user closed is disposed, so a new one is built. It is placed 10
                    // px in from the main window's right side and 100 px below its top. Reshowing
                    // a hidden one keeps its last position.
                    if (frm_Filters == null || frm_Filters.IsDisposed)
                    {
                        frm_Filters = new Forms.PropertyFilterForm();
                        frm_Filters.FormClosing += new FormClosingEventHandler(frm_Filters_FormClosing);
                        frm_Filters.Owner = this;
                        frm_Filters.StartPosition = FormStartPosition.Manual;
                        frm_Filters.Left = this.Left + this.Width - frm_Filters.Width - 10;
                        frm_Filters.Top = this.Top + 100;
                    }
                    frm_Filters.Show();
                }
                else
                {
                    // Hidden, not closed, so the filter settings survive. This is skipped while
                    // NowClosing is set.
                    if (frm_Filters != null && !frm_Filters.NowClosing)
                        frm_Filters.Visible = false;
                }

            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //Brings in an excel file to view and import data from
        void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // Modal; the grid is refreshed whether or not anything was imported.
                Forms.ImportFileForm frm_Import = new Forms.ImportFileForm();
                frm_Import.StartPosition=FormStartPosition.CenterScreen;
                frm_Import.ShowDialog();
                //Refresh the grid
                frm_List.obj_PropertyList.RefreshGrid();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //This opens the property details form, depending on whether a PropertyID was passed
        //in or not.
        public void OpenProperty(string PropertyID)
        {
            try
            {
                // An empty ID means a new property. Unregistered copies with 5 or more properties
                // get the purchase prompt instead. Opening an existing property is never limited.
                if (PropertyID == "" && Utilities.Globals.obj_PropertyList.Properties.Count >= 5 && !Properties.Settings.Default.Registered)
                {
                    Forms.PurchaseNotificationForm frm_Purchase = new Forms.PurchaseNotificationForm();
                    frm_Purchase.StartPosition = FormStartPosition.CenterScreen;
                    if (frm_Purchase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
                        frm_Registration.StartPosition = FormStartPosition.CenterScreen;
                        // Modeless, so this method returns at once and no details form is opened
                        // on this path.
                        frm_Registration.Show();
                    }
                }
                else
                {
                    propertyListToolStripMenuItem.Checked = false;
                    // Enabling this button fires EnabledChanged, which turns the map navigation
                    // on.
                    btn_ShowPropertyList.Enabled = true;
                    // A fresh details form is created on every call and replaces the reference
                    // held in the field.
                    frm_PropertyDetails = new Forms.PropertyDetailForm();
                    frm_PropertyDetails.str_PropertyID = PropertyID;
                    frm_PropertyDetails.MdiParent = this;
                    frm_PropertyDetails.WindowState = FormWindowState.Maximized;
                    frm_PropertyDetails.Show();

                    if (PropertyID == "")
                    {
                        frm_List.obj_PropertyList.RefreshGrid();                        
                        // A new property has no place in the list yet, so the divider is hidden
                        // again.
                        ToggleMapNavigation(false);
                    }
                    else
                        txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                    // SelectedIndex is zero-based but shown one-based: index 0 shows "1", and with
                    // 250 rows the label reads "of 250".
                    txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                    lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        
        void NewCounty()
        {
            try
            {
                // Modal, so the grid refresh below sees any county just added.
                Forms.CountyDetailsForm frm_Add = new Forms.CountyDetailsForm();
                frm_Add.ShowDialog();
                frm_List.obj_PropertyList.RefreshGrid();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void NewAlarm()
        {
            try
            {
                Forms.AlarmForm frm_Alarm = new Forms.AlarmForm();
                frm_Alarm.Show();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void btn_NewProperty_Click(object sender, EventArgs e)
        {
            try
            {
                OpenProperty("");
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenProperty("");
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void countyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewCounty();
        }

        void btn_NewCounty_Click(object sender, EventArgs e)
        {
            NewCounty();
        }

        void btn_NewAlarm_Click(object sender, EventArgs e)
        {
            NewAlarm();
        }

        void alarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewAlarm();
        }
        
        void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.OptionsForm frm_Options = new Forms.OptionsForm();
                frm_Options.StartPosition = FormStartPosition.CenterScreen;
                frm_Options.ShowDialog();
                // Repaints both strips after the dialog so the summary and gradients pick up
                // changed options.
                toolStrip1.Invalidate();
                menuStrip1.Invalidate();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void purgeDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.PurgeDataForm frm_Purge = new Forms.PurgeDataForm();
                frm_Purge.StartPosition = FormStartPosition.CenterScreen;
                // Only after a confirmed purge does this refresh the grid and save the list. It
                // also closes an open details form whose property no longer exists.
                if (frm_Purge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    frm_List.obj_PropertyList.RefreshGrid();
                    Utilities.LocalDataHelper.SavePropertyList(Utilities.Globals.GetPropertyListFile());

                    if (frm_PropertyDetails != null)
                    {
                        Objects.Property obj_PurgedProperty = Utilities.DatabaseHelper.GetPropertyByID(frm_PropertyDetails.str_PropertyID);
                        if (obj_PurgedProperty == null)
                            frm_PropertyDetails.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        
        void menuStrip1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Rectangle rect = new Rectangle(0, 0, menuStrip1.Width, menuStrip1.Height);
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.White, Color.SteelBlue, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(lgb, rect);
            lgb.Dispose();

            // Example: TotalBudgeted 50,000 and dbl_TotalBought 12,500 give "$37,500", and
            // overspending by 2,000 shows "-$2,000". The format drops cents, so 1,234.40 shows
            // "$1,234".
            decimal Remaining = Utilities.Globals.obj_PropertyList.TotalBudgeted - Utilities.Globals.dbl_TotalBought;

            string str_ToolstripText = "";
            string RemainingText = "Remaining Properties: " + Utilities.Globals.int_RemainingProperties + " ";
            string BudgetedText = "| Total Budgeted: " + Utilities.Globals.dbl_TotalBudgeted.ToString("$#,##0") + " ";
            string RemainingBudgetText = "";
            string BoughtText = "| Total Bought: " + Utilities.Globals.dbl_TotalBought.ToString("$#,##0");
            // A zero budget is treated as not entered, rather than shown as "$0" or as a negative
            // remainder.
            if (Utilities.Globals.obj_PropertyList.TotalBudgeted == 0)
                RemainingBudgetText = "| Funds Remaining: (Funds Not Entered) ";
            else
            RemainingBudgetText = "| Funds Remaining: " + Remaining.ToString("$#,##0") + " ";

            str_ToolstripText = RemainingText + BudgetedText + RemainingBudgetText + BoughtText;

            StringFormat sf = new StringFormat();
            // The summary is right-aligned across the full strip width, starting 2 px down.
            Rectangle ToolstripRect = new Rectangle(0, 2, toolStrip1.Width, toolStrip1.Height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Font fnt = new Font(toolStrip1.Font.FontFamily, 11, FontStyle.Regular, GraphicsUnit.Point);
            e.Graphics.DrawString(str_ToolstripText, fnt, Brushes.White, ToolstripRect, sf);
            sf.Dispose();
            SizeF size = e.Graphics.MeasureString(str_ToolstripText, fnt);
            // The hit area spans from the left end of the drawn text to the right edge. Text 600
            // px wide on a 1796 px strip starts at X = 1196.
            rect_ToolstripText = new Rectangle(ToolstripRect.Width - Convert.ToInt32(size.Width), ToolstripRect.Y, Convert.ToInt32(size.Width), ToolstripRect.Height);

            size = e.Graphics.MeasureString(RemainingText, fnt);
            // The remaining and budget areas are laid left to right from the text's start. The
            // bought area is anchored at the right edge because that part is last. Funds Remaining
            // gets no area, so hovering it gives the general tooltip.
            rect_RemainingPropertiesText = new Rectangle(rect_ToolstripText.X, ToolstripRect.Y, Convert.ToInt32(size.Width), ToolstripRect.Height);

            size = e.Graphics.MeasureString(BudgetedText, fnt);
            rect_TotalBudgetText = new Rectangle(rect_RemainingPropertiesText.X + rect_RemainingPropertiesText.Width, ToolstripRect.Y, Convert.ToInt32(size.Width), ToolstripRect.Height);

            size = e.Graphics.MeasureString(BoughtText, fnt);
            rect_TotalBoughtText = new Rectangle(ToolstripRect.X + ToolstripRect.Width - Convert.ToInt32(size.Width), ToolstripRect.Y, Convert.ToInt32(size.Width), ToolstripRect.Height);
            fnt.Dispose();
        }

        void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Rectangle rect = new Rectangle(0, 0, toolStrip1.Width, toolStrip1.Height);
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.White, Color.SteelBlue, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(lgb, rect);
            lgb.Dispose();
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.LocalDataHelper.SavePropertyList(Utilities.Globals.GetPropertyListFile());
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Wired to a toolbar button that is hidden in the designer.
        /// </summary>
        void btn_GenerateTestRecords_Click(object sender, EventArgs e)
        {
            AddSampleData();
            frm_List.obj_PropertyList.RefreshGrid();
        }

        void alertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.AlarmForm frm_Alarm = new Forms.AlarmForm();
                frm_Alarm.StartPosition = FormStartPosition.CenterScreen;
                frm_Alarm.Show();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        
        void filtersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFilters(filtersToolStripMenuItem.Checked);
        }

        public void ToggleCountyList(bool Show)
        {
            try
            {
                btn_CountyList.Checked = Show;
                countiesToolStripMenuItem.Checked = Show;
                if (Show)
                {
                    // An open county list is always closed and replaced. Showing it again rebuilds
                    // the window rather than raising the old one.
                    if (frm_CountyList != null)
                    {
                        frm_CountyList.Close();
                    }
                    frm_CountyList = new Forms.CountyListForm();                    
                    frm_CountyList.Owner = this;
                    frm_CountyList.Show();
                }
                else
                {
                    // Skipped while the window reports NowClosing, so a window already closing is
                    // not closed again.
                    if (frm_CountyList != null&&!frm_CountyList.NowClosing)
                    {
                        frm_CountyList.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public void ToggleAlarmList(bool Show,bool FirstTime)
        {
            try
            {
                btn_AlertList.Checked = Show;
                alertsToolStripMenuItem1.Checked = Show;
                if (Show)
                {
                    // Same replace-on-show rule as the county list.
                    if (frm_AlarmList != null)
                    {
                        frm_AlarmList.Close();
                    }
                    frm_AlarmList = new Forms.AlarmForm();                                        
                    frm_AlarmList.FirstTime = FirstTime;                    
                    frm_AlarmList.Owner = this;
                    frm_AlarmList.Show();
                }
                else
                {
                    if (frm_AlarmList != null && !frm_AlarmList.NowClosing)
                    {
                        frm_AlarmList.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void countiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleCountyList(countiesToolStripMenuItem.Checked);
        }

        void alertsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ToggleAlarmList(alertsToolStripMenuItem1.Checked,false);            
        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.AboutForm frm_About = new Forms.AboutForm();
                frm_About.StartPosition = FormStartPosition.CenterScreen;
                frm_About.ShowDialog();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void currentListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.PrintPreviewForm frm_Preview = new Forms.PrintPreviewForm();
                frm_Preview.PrintType = "List";
                // Passes the list's live grid object, not the global property list.
                frm_Preview.dg_Properties = frm_List.obj_PropertyList.dg_PropertyList;
                frm_Preview.ShowDialog();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void btn_PropertyFilter_Click(object sender, EventArgs e)
        {
            // Goes through Globals.frm_Main, which MainForm_Load sets to this form.
            Utilities.Globals.frm_Main.ShowFilters(btn_PropertyFilter.Checked);
        }

        void btn_CountyList_Click(object sender, EventArgs e)
        {
            ToggleCountyList(btn_CountyList.Checked);
        }

        void btn_AlertList_Click(object sender, EventArgs e)
        {
            ToggleAlarmList(btn_AlertList.Checked,false);
        }

        void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.PrintPreviewForm frm_Preview = new Forms.PrintPreviewForm();
                frm_Preview.PrintType = "Details";
                frm_Preview.dg_Properties = frm_List.obj_PropertyList.dg_PropertyList;
                frm_Preview.ShowDialog();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void btn_ShowPropertyList_Click(object sender, EventArgs e)
        {
            // The button and menu check reset only if frm_PropertyDetails is null after the close;
            // this method never clears the field itself.
            if (frm_PropertyDetails != null) frm_PropertyDetails.Close();
            if (frm_PropertyDetails == null)
            {
                btn_ShowPropertyList.Enabled = false;
                propertyListToolStripMenuItem.Checked = true;
            }
        }

        void propertyListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (frm_PropertyDetails != null) frm_PropertyDetails.Close();
            // CheckOnClick flips the item before Click runs, so it is forced back on. The list
            // can't be unchecked from the menu.
            propertyListToolStripMenuItem.Checked = true;
            btn_ShowPropertyList.Enabled = false;
        }

        void btn_ShowPropertyList_EnabledChanged(object sender, EventArgs e)
        {
            // Ties map navigation to whether a details form is open, as tracked by this button's
            // enabled state.
            ToggleMapNavigation(btn_ShowPropertyList.Enabled);
        }

        void btn_PreviousMap_Click(object sender, EventArgs e)
        {
            // Defaults to Yes so that with no details form open, the move happens without asking.
            // A failed save asks first, and No leaves everything as it was.
            DialogResult dr = DialogResult.Yes;
            if (frm_PropertyDetails != null)
            {
                if (!frm_PropertyDetails.SaveProperty())
                {
                    dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            if (dr == DialogResult.Yes)
            {                
                string str_PID = frm_List.obj_PropertyList.SelectPreviousProperty();
                // An empty ID means no move took place, so the toolbar fields keep their old
                // values.
                if (str_PID != "")
                {
                    if (frm_PropertyDetails != null)
                    {
                        frm_PropertyDetails.str_PropertyID = str_PID;
                        frm_PropertyDetails.LoadPropertyForm();
                        txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                    }
                    txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                    lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                }
            }
        }

        void btn_NextMap_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.Yes;
            if (frm_PropertyDetails != null)
            {
                if (!frm_PropertyDetails.SaveProperty())
                {
                    dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            if (dr == DialogResult.Yes)
            {
                string str_PID = frm_List.obj_PropertyList.SelectNextProperty();
                if (str_PID != "")
                {
                    if (frm_PropertyDetails != null)
                    {
                        frm_PropertyDetails.str_PropertyID = str_PID;
                        frm_PropertyDetails.LoadPropertyForm();
                        txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                    }
                    txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                    lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                }
            }
        }

        void txt_MapNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return has the same value as Keys.Enter, so either test matches the Enter key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                DialogResult dr = DialogResult.Yes;
                if (frm_PropertyDetails != null)
                {
                    if (!frm_PropertyDetails.SaveProperty())
                    {
                        dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                }
                if (dr == DialogResult.Yes)
                {
                    // The typed text is looked up in the current list. A miss leaves the selection
                    // unchanged and shows a warning.
                    string str_PID = frm_List.obj_PropertyList.SelectPropertyByMapNumber(txt_MapNumber.Text);
                    if (str_PID != "")
                    {
                        if (frm_PropertyDetails != null)
                        {
                            frm_PropertyDetails.str_PropertyID = str_PID;
                            frm_PropertyDetails.LoadPropertyForm();
                            txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                        }
                        txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                        lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                    }
                    else
                    {
                        MessageBox.Show("Map number '" + txt_MapNumber.Text + "' not found in current list.", "Map Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        void btn_FirstMap_Click(object sender, EventArgs e)
        {            
            DialogResult dr = DialogResult.Yes;
            if (frm_PropertyDetails != null)
            {
                if (!frm_PropertyDetails.SaveProperty())
                {
                    dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            if (dr == DialogResult.Yes)
            {
                string str_PID = frm_List.obj_PropertyList.SelectFirstProperty();
                if (str_PID != "")
                {
                    if (frm_PropertyDetails != null)
                    {
                        frm_PropertyDetails.str_PropertyID = str_PID;
                        frm_PropertyDetails.LoadPropertyForm();
                        txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                    }
                    txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                    lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                    // First and Last also scroll the grid to the selected row; Previous and Next
                    // do not.
                    frm_List.obj_PropertyList.ScrolltoSelected();
                }
            }
        }

        void btn_LastMap_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.Yes;
            if (frm_PropertyDetails != null)
            {
                if (!frm_PropertyDetails.SaveProperty())
                {
                    dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            if (dr == DialogResult.Yes)
            {
                string str_PID = frm_List.obj_PropertyList.SelectLastProperty();
                if (str_PID != "")
                {
                    if (frm_PropertyDetails != null)
                    {
                        frm_PropertyDetails.str_PropertyID = str_PID;
                        frm_PropertyDetails.LoadPropertyForm();
                        txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                    }
                    txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                    lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                    frm_List.obj_PropertyList.ScrolltoSelected();
                }
            }
        }

        void ChangeMapIndex()
        {
            // The text is checked as numeric before Convert.ToInt32. The number is then passed as
            // typed, without converting from the one-based display.
            if (Utilities.Globals.IsNumeric(txt_MapIndex.Text))
            {
                DialogResult dr = DialogResult.Yes;
                if (frm_PropertyDetails != null)
                {
                    if (!frm_PropertyDetails.SaveProperty())
                    {
                        dr = MessageBox.Show("Current property could not be saved. Would you like to continue (all changes will be lost)?", "Change Properties?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                }
                if (dr == DialogResult.Yes)
                {
                    string str_PID = frm_List.obj_PropertyList.SelectPropertyAtIndex(Convert.ToInt32(txt_MapIndex.Text));
                    if (str_PID != "")
                    {
                        if (frm_PropertyDetails != null)
                        {
                            frm_PropertyDetails.str_PropertyID = str_PID;
                            frm_PropertyDetails.LoadPropertyForm();
                            txt_MapNumber.Text = frm_PropertyDetails.obj_CurrentProperty.MapNumber;
                        }
                        txt_MapIndex.Text = (frm_List.obj_PropertyList.SelectedIndex + 1).ToString();
                        lbl_TotalMaps.Text = "of " + frm_List.obj_PropertyList.GetTotalRows();
                        frm_List.obj_PropertyList.ScrolltoSelected();
                    }
                    else
                    {
                        // On an empty list an unmatched index is ignored silently. Otherwise the
                        // valid range is shown, for example "between 1 and 250".
                        if (frm_List.obj_PropertyList.TotalRows > 0)
                        {
                            MessageBox.Show("Please enter a valid map index between 1 and " + frm_List.obj_PropertyList.GetTotalRows());
                            txt_MapIndex.SelectAll();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please enter a numeric value for the map index.");
                txt_MapIndex.SelectAll();
            }
        }

        void txt_MapIndex_Validated(object sender, EventArgs e)
        {            
            // This also runs after Enter was already handled in KeyDown, so leaving the box
            // repeats the save and select.
            ChangeMapIndex();
        }

        void txt_MapIndex_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                ChangeMapIndex();
                // Handled stops the Enter key from being processed further once the index change
                // has run.
                e.Handled = true;
            }
        }

        void importPhotosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "Select directory from which to import photos to the application. Photos should be in the following format: [parcel number]-XX.jpg where XX is any value from 00-99";
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(folderDialog.SelectedPath);
                foreach (System.IO.FileInfo file in dInfo.GetFiles())
                {
                    string str_Extension = file.Extension.ToLower();
                    // Matching is a substring test on the lower-cased extension: ".JPG" and ".png"
                    // match, ".jpeg" does not. Files are not checked against the parcel-number
                    // naming.
                    if (str_Extension.Contains("png") || str_Extension.Contains("jpg") || str_Extension.Contains("bmp") || str_Extension.Contains("gif"))
                    {
                        // Copies overwrite any photo of the same name already in the photo folder.
                        System.IO.File.Copy(file.FullName, Properties.Settings.Default.PhotoDirectory + @"\" + file.Name,true);
                    }
                }
            }
            // Runs even when the folder dialog was cancelled.
            this.Refresh();
            frm_List.obj_PropertyList.RefreshGrid();
        }

        void backupProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string str_SaveFile = "";
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.DefaultExt = ".bak";
                saveDialog.Filter = "Tax Lien Property Manager Pro Project Backup (*.bak)|*.bak";
                saveDialog.Title = "Backup Tax Lien Property Manager Pro Project";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    str_SaveFile = saveDialog.FileName;

                    // Writes the same format as the project file, to the chosen path.
                    Utilities.LocalDataHelper.SavePropertyList(str_SaveFile);
                    
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void restoreProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string str_OpenFile = "";
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.DefaultExt = ".bak";
                openDialog.Filter = "Tax Lien Property Manager Pro Project Backup (*.bak)|*.bak";
                openDialog.Title = "Restore Tax Lien Property Manager Pro Project";

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    str_OpenFile = openDialog.FileName;
                    // Loads into the current project without saving it. The data reaches the
                    // project file on the next Save Project or on close.
                    Utilities.LocalDataHelper.LoadPropertyList(str_OpenFile);
                    frm_List.obj_PropertyList.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void suggestAFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.SuggestAFeatureForm frm_Feature = new Forms.SuggestAFeatureForm();
            frm_Feature.StartPosition = FormStartPosition.CenterScreen;
            frm_Feature.ShowDialog();
        }

        void addressBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One phone list window is reused until the user closes it. BringToFront raises it
            // when it is already open.
            if (frm_PhoneList == null || frm_PhoneList.IsDisposed)
                frm_PhoneList = new Forms.PhoneListForm();
            frm_PhoneList.StartPosition = FormStartPosition.CenterScreen;
            frm_PhoneList.Show();
            frm_PhoneList.BringToFront();
        }

        void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.ActivateForm frm_Activate = new Forms.ActivateForm();
            frm_Activate.StartPosition = FormStartPosition.CenterScreen;
            // On OK only the title changes here, replacing the trial title set at load.
            if (frm_Activate.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Text = "Tax Lien Property Manager Pro";
            }
        }

        void allDetailsWithPhotosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.PrintPreviewForm frm_Preview = new Forms.PrintPreviewForm();
                frm_Preview.PrintType = "Details with Photos";
                frm_Preview.dg_Properties = frm_List.obj_PropertyList.dg_PropertyList;
                frm_Preview.ShowDialog();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void currentListHighlightedOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Forms.PrintPreviewForm frm_Preview = new Forms.PrintPreviewForm();
                frm_Preview.PrintType = "List of Highlighted";
                frm_Preview.dg_Properties = frm_List.obj_PropertyList.dg_PropertyList;
                frm_Preview.ShowDialog();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        void propertyListColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.ColumnChooserForm frm_Columns = new Forms.ColumnChooserForm(frm_List.obj_PropertyList.dg_PropertyList);
            frm_Columns.ListType = "List";
            frm_Columns.StartPosition = FormStartPosition.CenterScreen;
            if (frm_Columns.ShowDialog() == DialogResult.OK)
            {
                frm_List.obj_PropertyList.RefreshGrid();
            }
        }

        void portfolioReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each report needs a registered copy. Trial users get the purchase prompt instead
            // and, on OK, a modeless registration form.
            if (!Properties.Settings.Default.Registered)
            {
                Forms.PurchaseNotificationForm frm_Purchase = new Forms.PurchaseNotificationForm();
                frm_Purchase.StartPosition = FormStartPosition.CenterScreen;
                if (frm_Purchase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
                    frm_Registration.StartPosition = FormStartPosition.CenterScreen;
                    frm_Registration.Show();
                }
            }
            else
            {
                Forms.ReportsForm frm_Report = new Forms.ReportsForm();
                frm_Report.ReportType = "Portfolio";
                frm_Report.StartPosition = FormStartPosition.CenterScreen;
                frm_Report.Show();
            }
        }

        void redeemedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.Registered)
            {
                Forms.PurchaseNotificationForm frm_Purchase = new Forms.PurchaseNotificationForm();
                frm_Purchase.StartPosition = FormStartPosition.CenterScreen;
                if (frm_Purchase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
                    frm_Registration.StartPosition = FormStartPosition.CenterScreen;
                    frm_Registration.Show();
                }
            }
            else
            {
                Forms.ReportsForm frm_Report = new Forms.ReportsForm();
                frm_Report.ReportType = "Redeemed";
                frm_Report.StartPosition = FormStartPosition.CenterScreen;
                frm_Report.Show();
            }
        }

        void capitalGainsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.Registered)
            {
                Forms.PurchaseNotificationForm frm_Purchase = new Forms.PurchaseNotificationForm();
                frm_Purchase.StartPosition = FormStartPosition.CenterScreen;
                if (frm_Purchase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
                    frm_Registration.StartPosition = FormStartPosition.CenterScreen;
                    frm_Registration.Show();
                }
            }
            else
            {
                Forms.ReportsForm frm_Report = new Forms.ReportsForm();
                frm_Report.ReportType = "Capital Gains";
                frm_Report.StartPosition = FormStartPosition.CenterScreen;
                frm_Report.Show();
            }
        }

        void allPropertiesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.Registered)
            {
                Forms.PurchaseNotificationForm frm_Purchase = new Forms.PurchaseNotificationForm();
                frm_Purchase.StartPosition = FormStartPosition.CenterScreen;
                if (frm_Purchase.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
                    frm_Registration.StartPosition = FormStartPosition.CenterScreen;
                    frm_Registration.Show();
                }
            }
            else
            {
                Forms.ReportsForm frm_Report = new Forms.ReportsForm();
                frm_Report.ReportType = "All Properties";
                frm_Report.StartPosition = FormStartPosition.CenterScreen;
                frm_Report.Show();
            }
        }

        void reportsToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        void registerProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.ProductRegistrationForm frm_Registration = new Forms.ProductRegistrationForm();
            frm_Registration.StartPosition = FormStartPosition.CenterScreen;
            frm_Registration.Show();
        }

        void OpenCheckForUpdatesForm()
        {
            Forms.CheckForUpdateForm frm_Update = new Forms.CheckForUpdateForm();
            frm_Update.StartPosition = FormStartPosition.CenterScreen;
            frm_Update.Show();
        }

        void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCheckForUpdatesForm();
        }

        void tmr_Update_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stops on the first tick that sees DoneChecking, so the update form
                // opens at most once per check.
                if (obj_UpdateHelper.DoneChecking)
                {
                    tmr_Update.Enabled = false;

                    if (obj_UpdateHelper.NeedNewFile)
                    {
                        // Opened here on the UI thread rather than from the worker thread.
                        OpenCheckForUpdatesForm();
                    }
                }
            }
            catch
            { }
        }

        void btn_PropertyFilter_Paint(object sender, PaintEventArgs e)
        {
            // A "!" anywhere in the button text turns its background light green; any other text
            // leaves it transparent.
            if (btn_PropertyFilter.Text.Contains("!"))
                btn_PropertyFilter.BackColor = Color.LightGreen;
            else
                btn_PropertyFilter.BackColor = Color.Transparent;
        }

        void toolStrip1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void menuStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            // Regions are built from the rectangles stored by the last paint and disposed before
            // returning.
            Region reg_Toolstrip = new Region(rect_ToolstripText);
            Region reg_TotalBudget = new Region(rect_TotalBudgetText);
            Region reg_TotalBought = new Region(rect_TotalBoughtText);
            Region reg_RemainingProperties = new Region(rect_RemainingPropertiesText);

            string str_Tooltip = "";
            // Inner areas are tested in the order budget, bought, remaining. A point in the
            // summary but in none of them gets the general text plus the options hint.
            if (reg_Toolstrip.IsVisible(new Point(e.X, e.Y)))
            {
                str_Tooltip = "Summary of current project";
                if (reg_TotalBudget.IsVisible(new Point(e.X, e.Y)))
                {
                    str_Tooltip = "Parcel Numbers:" + Utilities.Globals.str_TotalBudgetText;
                    str_Tooltip += "\r\n\r\nSum of all properties with a budgeted amount";
                }
                else if (reg_TotalBought.IsVisible(new Point(e.X, e.Y)))
                {
                    str_Tooltip = "Parcel Numbers:" + Utilities.Globals.str_TotalBoughtText;
                    str_Tooltip += "\r\n\r\nSum of all properties with a bought amount";
                }
                else if (reg_RemainingProperties.IsVisible(new Point(e.X, e.Y)))
                {
                    str_Tooltip = "Parcel Numbers:" + Utilities.Globals.str_RemainingPropertiesText;
                    str_Tooltip += "\r\n\r\nProperties budgeted, but not bought";
                }
                else
                    str_Tooltip += "Funds Remaining can be set under Tools/options";
            }
            else
                str_Tooltip = "";
            reg_Toolstrip.Dispose();
            reg_TotalBudget.Dispose();
            reg_TotalBought.Dispose();
            reg_RemainingProperties.Dispose();
            // SetToolTip is only called when the text changes, so moving within one area doesn't
            // reset the tooltip.
            if (this.str_CurrentTooltipText != str_Tooltip)
            {
                this.str_CurrentTooltipText = str_Tooltip;
                toolTip1.SetToolTip(menuStrip1, this.str_CurrentTooltipText);
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start("http://www.docs.example/help/index.html?themainpage");
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }

        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = ".csv";
            saveDialog.Filter = "Comma Separated Values (*.csv)|*.csv";
            saveDialog.Title = "Export Data to CSV";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Exports the whole global property list, not just the rows shown in the grid.
                Utilities.ExportHelper.ExportPropertyList(Utilities.Globals.obj_PropertyList.Properties, saveDialog.FileName);
            }
        }
    }
}
