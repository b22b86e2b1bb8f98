/*
 * Shows a modal options dialog that loads the folder paths, the alert switch and the days-ahead
 * value from the application's user settings, and the budget total from the shared property list,
 * into editable fields. On OK both numeric fields are checked first; only then are the settings
 * written and saved, and the budget is stored on the list and written back to the property list
 * file. Cancel closes through the button's dialog result and writes nothing.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Properties;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class OptionsForm : Form
    {
        private Label lbl_DatabaseDirectory;
        private Label lbl_PhotoDirectory;
        private Label lbl_DocumentDirectory;
        private Label lbl_AlarmTime;
        private Label lbl_TotalBudgeted;
        public TextBox txt_DatabaseDirectory;
        public TextBox txt_PhotoDirectory;
        public TextBox txt_DocumentDirectory;
        public CheckBox chk_AlarmsEnabled;
        public TextBox txt_AlarmTime;
        public TextBox txt_TotalBudgeted;
        public Button btn_OK;
        private Button btn_Cancel;

        public OptionsForm()
        {
            InitializeComponent();
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            try
            {
                txt_DatabaseDirectory.Text = Settings.Default.DatabaseDirectory;
                txt_PhotoDirectory.Text = Settings.Default.PhotoDirectory;
                txt_DocumentDirectory.Text = Settings.Default.DocumentDirectory;
                chk_AlarmsEnabled.Checked = Settings.Default.AlarmsEnabled;
                txt_AlarmTime.Text = Settings.Default.AlarmTime.ToString();
                // The budget lives on the shared property list rather than in user settings, so it
                // is persisted through the property list file and not by Settings.Save.
                txt_TotalBudgeted.Text = Globals.obj_PropertyList.TotalBudgeted.ToString();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                int int_AlarmTime;
                decimal dbl_TotalBudgeted;
                // Both values must parse before anything is written: for example "7" with "abc"
                // shows the message and returns, leaving settings, list and dialog unchanged.
                if (!int.TryParse(txt_AlarmTime.Text, out int_AlarmTime) || !decimal.TryParse(txt_TotalBudgeted.Text, out dbl_TotalBudgeted))
                {
                    MessageBox.Show("Please enter numbers for the alert days ahead and the funds budgeted.");
                    return;
                }
                Settings.Default.DatabaseDirectory = txt_DatabaseDirectory.Text;
                Settings.Default.PhotoDirectory = txt_PhotoDirectory.Text;
                Settings.Default.DocumentDirectory = txt_DocumentDirectory.Text;
                Settings.Default.AlarmsEnabled = chk_AlarmsEnabled.Checked;
                Settings.Default.AlarmTime = int_AlarmTime;
                Settings.Default.Save();
                Globals.obj_PropertyList.TotalBudgeted = dbl_TotalBudgeted;
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                // Set only after both saves succeed; an exception jumps to the handler first, so
                // the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_DatabaseDirectory = new System.Windows.Forms.Label();
            this.txt_DatabaseDirectory = new System.Windows.Forms.TextBox();
            this.lbl_PhotoDirectory = new System.Windows.Forms.Label();
            this.txt_PhotoDirectory = new System.Windows.Forms.TextBox();
            this.lbl_DocumentDirectory = new System.Windows.Forms.Label();
            this.txt_DocumentDirectory = new System.Windows.Forms.TextBox();
            this.chk_AlarmsEnabled = new System.Windows.Forms.CheckBox();
            this.lbl_AlarmTime = new System.Windows.Forms.Label();
            this.txt_AlarmTime = new System.Windows.Forms.TextBox();
            this.lbl_TotalBudgeted = new System.Windows.Forms.Label();
            this.txt_TotalBudgeted = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_DatabaseDirectory
            // 
            this.lbl_DatabaseDirectory.AutoSize = true;
            this.lbl_DatabaseDirectory.Location = new System.Drawing.Point(12, 15);
            this.lbl_DatabaseDirectory.Name = "lbl_DatabaseDirectory";
            this.lbl_DatabaseDirectory.Text = "Data Folder:";
            // 
            // txt_DatabaseDirectory
            // 
            this.txt_DatabaseDirectory.Location = new System.Drawing.Point(130, 12);
            this.txt_DatabaseDirectory.Name = "txt_DatabaseDirectory";
            this.txt_DatabaseDirectory.Size = new System.Drawing.Size(342, 20);
            this.txt_DatabaseDirectory.TabIndex = 0;
            // 
            // lbl_PhotoDirectory
            // 
            this.lbl_PhotoDirectory.AutoSize = true;
            this.lbl_PhotoDirectory.Location = new System.Drawing.Point(12, 41);
            this.lbl_PhotoDirectory.Name = "lbl_PhotoDirectory";
            this.lbl_PhotoDirectory.Text = "Photo Folder:";
            // 
            // txt_PhotoDirectory
            // 
            this.txt_PhotoDirectory.Location = new System.Drawing.Point(130, 38);
            this.txt_PhotoDirectory.Name = "txt_PhotoDirectory";
            this.txt_PhotoDirectory.Size = new System.Drawing.Size(342, 20);
            this.txt_PhotoDirectory.TabIndex = 1;
            // 
            // lbl_DocumentDirectory
            // 
            this.lbl_DocumentDirectory.AutoSize = true;
            this.lbl_DocumentDirectory.Location = new System.Drawing.Point(12, 67);
            this.lbl_DocumentDirectory.Name = "lbl_DocumentDirectory";
            this.lbl_DocumentDirectory.Text = "Document Folder:";
            // 
            // txt_DocumentDirectory
            // 
            this.txt_DocumentDirectory.Location = new System.Drawing.Point(130, 64);
            this.txt_DocumentDirectory.Name = "txt_DocumentDirectory";
            this.txt_DocumentDirectory.Size = new System.Drawing.Size(342, 20);
            this.txt_DocumentDirectory.TabIndex = 2;
            // 
            // chk_AlarmsEnabled
            // 
            this.chk_AlarmsEnabled.AutoSize = true;
            this.chk_AlarmsEnabled.Location = new System.Drawing.Point(130, 92);
            this.chk_AlarmsEnabled.Name = "chk_AlarmsEnabled";
            this.chk_AlarmsEnabled.TabIndex = 3;
            this.chk_AlarmsEnabled.Text = "Show alerts at start";
            this.chk_AlarmsEnabled.UseVisualStyleBackColor = true;
            // 
            // lbl_AlarmTime
            // 
            this.lbl_AlarmTime.AutoSize = true;
            this.lbl_AlarmTime.Location = new System.Drawing.Point(12, 121);
            this.lbl_AlarmTime.Name = "lbl_AlarmTime";
            this.lbl_AlarmTime.Text = "Alert Days Ahead:";
            // 
            // txt_AlarmTime
            // 
            this.txt_AlarmTime.Location = new System.Drawing.Point(130, 118);
            this.txt_AlarmTime.Name = "txt_AlarmTime";
            this.txt_AlarmTime.Size = new System.Drawing.Size(60, 20);
            this.txt_AlarmTime.TabIndex = 4;
            // 
            // lbl_TotalBudgeted
            // 
            this.lbl_TotalBudgeted.AutoSize = true;
            this.lbl_TotalBudgeted.Location = new System.Drawing.Point(12, 147);
            this.lbl_TotalBudgeted.Name = "lbl_TotalBudgeted";
            this.lbl_TotalBudgeted.Text = "Funds Budgeted:";
            // 
            // txt_TotalBudgeted
            // 
            this.txt_TotalBudgeted.Location = new System.Drawing.Point(130, 144);
            this.txt_TotalBudgeted.Name = "txt_TotalBudgeted";
            this.txt_TotalBudgeted.Size = new System.Drawing.Size(120, 20);
            this.txt_TotalBudgeted.TabIndex = 5;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(316, 178);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(397, 178);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(484, 213);
            this.Controls.Add(this.lbl_DatabaseDirectory);
            this.Controls.Add(this.txt_DatabaseDirectory);
            this.Controls.Add(this.lbl_PhotoDirectory);
            this.Controls.Add(this.txt_PhotoDirectory);
            this.Controls.Add(this.lbl_DocumentDirectory);
            this.Controls.Add(this.txt_DocumentDirectory);
            this.Controls.Add(this.chk_AlarmsEnabled);
            this.Controls.Add(this.lbl_AlarmTime);
            this.Controls.Add(this.txt_AlarmTime);
            this.Controls.Add(this.lbl_TotalBudgeted);
            this.Controls.Add(this.txt_TotalBudgeted);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
