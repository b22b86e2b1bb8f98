/*
 * Lets the user choose an .xls or .csv file, a county and a default sale date, preview the parsed
 * rows, then import them. Load copies these choices into the importer owned by a
 * LoadDataProgressForm, shows that form modally and waits for its thread. It then keeps that
 * importer, binds its PropertyData to the grid and shows its header fields and status. Import runs
 * ImportData on the kept importer and then saves the property list to
 * Globals.GetPropertyListFile().
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class ImportFileForm : Form
    {
        private Label lbl_File;
        private TextBox txt_FileName;
        private Button btn_Browse;
        private Label lbl_County;
        private ComboBox ddl_County;
        private Label lbl_SalesDate;
        private DateTimePicker dt_SalesDate;
        private CheckBox chk_Overwrite;
        private CheckBox chk_Strike;
        private Button btn_Load;
        private Button btn_AvailableFields;
        private DataGridView dg_Properties;
        private TextBox txt_Status;
        private Button btn_Import;
        private Button btn_Close;
        private ImportHelper obj_Importer;

        public ImportFileForm()
        {
            InitializeComponent();
        }

        private void ImportFileForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo shows county names, and its selected text is later passed to the
                // importer as County; with no counties nothing is selected and that text is empty.
                foreach (County obj_County in Globals.obj_PropertyList.Counties)
                    ddl_County.Items.Add(obj_County.CountyName);
                if (ddl_County.Items.Count > 0)
                    ddl_County.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog obj_Dialog = new OpenFileDialog();
                obj_Dialog.Filter = "Excel or CSV files (*.xls;*.csv)|*.xls;*.csv";
                if (obj_Dialog.ShowDialog() == DialogResult.OK)
                    txt_FileName.Text = obj_Dialog.FileName;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        //Reads the file on the progress form's thread into a fresh importer
        private void btn_Load_Click(object sender, EventArgs e)
        {
            try
            {
                // LoadData throws on any other extension, and on its thread that ends the program
                string str_Extension = System.IO.Path.GetExtension(txt_FileName.Text);
                // The comparison is case-sensitive, so "DATA.XLS" is rejected here, and so is an
                // empty file name, whose extension is "".
                if (str_Extension != ".xls" && str_Extension != ".csv")
                {
                    MessageBox.Show("Please choose an .xls or .csv file to import.");
                    return;
                }

                LoadDataProgressForm frm_Progress = new LoadDataProgressForm();
                frm_Progress.obj_Importer.FileName = txt_FileName.Text;
                frm_Progress.obj_Importer.County = ddl_County.Text;
                // .Date drops the time of day that the picker value carries.
                frm_Progress.obj_Importer.SalesDate = dt_SalesDate.Value.Date;
                frm_Progress.obj_Importer.OverwriteFields = chk_Overwrite.Checked;
                frm_Progress.obj_Importer.Strike = chk_Strike.Checked;
                frm_Progress.StartPosition = FormStartPosition.CenterScreen;
                frm_Progress.ShowDialog();
                // After a Cancel the loader may still be finishing its row
                frm_Progress.thread_Import.Join();

                // Replaces any importer kept from an earlier load; btn_Import_Click works on this
                // one.
                obj_Importer = frm_Progress.obj_Importer;
                dg_Properties.DataSource = obj_Importer.PropertyData;
                // For headers Parcel and Owner the text starts "Columns: Parcel, Owner", and
                // StatusText is appended directly with no separator.
                txt_Status.Text = "Columns: " + string.Join(", ", obj_Importer.HeaderFields) + obj_Importer.StatusText;
                // A load that yields no rows leaves Import disabled.
                btn_Import.Enabled = obj_Importer.PropertyData.Count > 0;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_AvailableFields_Click(object sender, EventArgs e)
        {
            try
            {
                string str_Fields = "";
                foreach (MappedField obj_Field in Globals.obj_FieldMapping.MappedFields)
                    str_Fields += obj_Field.InternalField + ": " + string.Join(", ", obj_Field.MappedFields) + "\r\n";
                MessageBox.Show(str_Fields, "Available Fields");
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // obj_Importer is set only in btn_Load_Click, and Import is enabled only after a
                // load with rows.
                obj_Importer.ImportData();
                txt_Status.Text = obj_Importer.StatusText;
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                // Import stays disabled until another load yields rows, so one load cannot be
                // imported twice.
                btn_Import.Enabled = false;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_File = new System.Windows.Forms.Label();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.lbl_County = new System.Windows.Forms.Label();
            this.ddl_County = new System.Windows.Forms.ComboBox();
            this.lbl_SalesDate = new System.Windows.Forms.Label();
            this.dt_SalesDate = new System.Windows.Forms.DateTimePicker();
            this.chk_Overwrite = new System.Windows.Forms.CheckBox();
            this.chk_Strike = new System.Windows.Forms.CheckBox();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_AvailableFields = new System.Windows.Forms.Button();
            this.dg_Properties = new System.Windows.Forms.DataGridView();
            this.txt_Status = new System.Windows.Forms.TextBox();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_File
            // 
            this.lbl_File.AutoSize = true;
            this.lbl_File.Location = new System.Drawing.Point(12, 15);
            this.lbl_File.Name = "lbl_File";
            this.lbl_File.Text = "File:";
            // 
            // txt_FileName
            // 
            this.txt_FileName.Location = new System.Drawing.Point(110, 12);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(557, 20);
            this.txt_FileName.TabIndex = 0;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(673, 10);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 1;
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // lbl_County
            // 
            this.lbl_County.AutoSize = true;
            this.lbl_County.Location = new System.Drawing.Point(12, 42);
            this.lbl_County.Name = "lbl_County";
            this.lbl_County.Text = "County:";
            // 
            // ddl_County
            // 
            this.ddl_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddl_County.Location = new System.Drawing.Point(110, 39);
            this.ddl_County.Name = "ddl_County";
            this.ddl_County.Size = new System.Drawing.Size(200, 21);
            this.ddl_County.TabIndex = 2;
            // 
            // lbl_SalesDate
            // 
            this.lbl_SalesDate.AutoSize = true;
            this.lbl_SalesDate.Location = new System.Drawing.Point(330, 42);
            this.lbl_SalesDate.Name = "lbl_SalesDate";
            this.lbl_SalesDate.Text = "Default Sale Date:";
            // 
            // dt_SalesDate
            // 
            this.dt_SalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_SalesDate.Location = new System.Drawing.Point(440, 39);
            this.dt_SalesDate.Name = "dt_SalesDate";
            this.dt_SalesDate.Size = new System.Drawing.Size(110, 20);
            this.dt_SalesDate.TabIndex = 3;
            // 
            // chk_Overwrite
            // 
            this.chk_Overwrite.AutoSize = true;
            this.chk_Overwrite.Location = new System.Drawing.Point(110, 68);
            this.chk_Overwrite.Name = "chk_Overwrite";
            this.chk_Overwrite.TabIndex = 4;
            this.chk_Overwrite.Text = "Overwrite fields";
            this.chk_Overwrite.UseVisualStyleBackColor = true;
            // 
            // chk_Strike
            // 
            this.chk_Strike.AutoSize = true;
            this.chk_Strike.Location = new System.Drawing.Point(330, 68);
            this.chk_Strike.Name = "chk_Strike";
            this.chk_Strike.TabIndex = 5;
            this.chk_Strike.Text = "Strike properties of these sale dates missing from the file";
            this.chk_Strike.UseVisualStyleBackColor = true;
            // 
            // btn_Load
            // 
            this.btn_Load.Location = new System.Drawing.Point(110, 95);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(100, 23);
            this.btn_Load.TabIndex = 6;
            this.btn_Load.Text = "Load File";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_AvailableFields
            // 
            this.btn_AvailableFields.Location = new System.Drawing.Point(216, 95);
            this.btn_AvailableFields.Name = "btn_AvailableFields";
            this.btn_AvailableFields.Size = new System.Drawing.Size(100, 23);
            this.btn_AvailableFields.TabIndex = 7;
            this.btn_AvailableFields.Text = "Available Fields";
            this.btn_AvailableFields.UseVisualStyleBackColor = true;
            this.btn_AvailableFields.Click += new System.EventHandler(this.btn_AvailableFields_Click);
            // 
            // dg_Properties
            // 
            this.dg_Properties.AllowUserToAddRows = false;
            this.dg_Properties.AllowUserToDeleteRows = false;
            this.dg_Properties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Properties.Location = new System.Drawing.Point(12, 127);
            this.dg_Properties.Name = "dg_Properties";
            this.dg_Properties.ReadOnly = true;
            this.dg_Properties.Size = new System.Drawing.Size(736, 250);
            this.dg_Properties.TabIndex = 8;
            // 
            // txt_Status
            // 
            this.txt_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Status.Location = new System.Drawing.Point(12, 385);
            this.txt_Status.Multiline = true;
            this.txt_Status.Name = "txt_Status";
            this.txt_Status.ReadOnly = true;
            this.txt_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Status.Size = new System.Drawing.Size(736, 100);
            this.txt_Status.TabIndex = 9;
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Import.Enabled = false;
            this.btn_Import.Location = new System.Drawing.Point(592, 493);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(75, 23);
            this.btn_Import.TabIndex = 10;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(673, 493);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 11;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // ImportFileForm
            // 
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(760, 528);
            this.Controls.Add(this.lbl_File);
            this.Controls.Add(this.txt_FileName);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.lbl_County);
            this.Controls.Add(this.ddl_County);
            this.Controls.Add(this.lbl_SalesDate);
            this.Controls.Add(this.dt_SalesDate);
            this.Controls.Add(this.chk_Overwrite);
            this.Controls.Add(this.chk_Strike);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_AvailableFields);
            this.Controls.Add(this.dg_Properties);
            this.Controls.Add(this.txt_Status);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_Close);
            this.MinimizeBox = false;
            this.Name = "ImportFileForm";
            this.Text = "Import Data";
            this.Load += new System.EventHandler(this.ImportFileForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
