/*
 * Edits one alert in the shared property list. An empty AlertID means a new alert; otherwise Load
 * looks the alert up by ID and fills the fields. Save checks the title, writes the fields onto the
 * alert, saves the whole list to its file and closes with OK. Delete removes the alert by ID,
 * saves the same way and also closes with OK. The caller sets AlertID before showing the dialog
 * and should refresh its views on OK.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class AlarmDetailsForm : Form
    {
        /// <summary>
        /// Must be set before Load runs. The empty default selects the create path and leaves
        /// Delete disabled.
        /// </summary>
        public string AlertID = "";
        private Label lbl_Title;
        private Label lbl_Deadline;
        private Label lbl_Description;
        public TextBox txt_Title;
        public DateTimePicker dtp_Deadline;
        public TextBox txt_Description;
        public Button btn_Save;
        public Button btn_Delete;
        private Button btn_Cancel;

        public AlarmDetailsForm()
        {
            InitializeComponent();
        }

        private void AlarmDetailsForm_Load(object sender, EventArgs e)
        {
            try
            {
                btn_Delete.Enabled = AlertID != "";
                if (AlertID != "")
                {
                    Alert obj_Alert = DatabaseHelper.GetAlertByID(AlertID);
                    txt_Title.Text = obj_Alert.Title;
                    dtp_Deadline.Value = obj_Alert.Deadline;
                    txt_Description.Text = obj_Alert.Description;
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // A title of only spaces is rejected. A title that passes is stored untrimmed,
                // exactly as typed.
                if (txt_Title.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter a title for the alert.");
                    return;
                }
                Alert obj_Alert;
                // A new alert is added to the global list before its fields are filled in below.
                // An existing alert is fetched again by ID at save time.
                if (AlertID == "")
                {
                    obj_Alert = new Alert();
                    Globals.obj_PropertyList.Alerts.Add(obj_Alert);
                }
                else
                    obj_Alert = DatabaseHelper.GetAlertByID(AlertID);
                obj_Alert.Title = txt_Title.Text;
                // Only the date part is kept, so the deadline is stored at midnight and any time
                // of day in the picker is dropped.
                obj_Alert.Deadline = dtp_Deadline.Value.Date;
                obj_Alert.Description = txt_Description.Text;
                // The whole property list is written to its file, not just this alert, both here
                // and after a delete.
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                DatabaseHelper.DeleteAlertByID(AlertID);
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.txt_Title = new System.Windows.Forms.TextBox();
            this.lbl_Deadline = new System.Windows.Forms.Label();
            this.dtp_Deadline = new System.Windows.Forms.DateTimePicker();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(12, 15);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Text = "Title:";
            // 
            // txt_Title
            // 
            this.txt_Title.Location = new System.Drawing.Point(90, 12);
            this.txt_Title.Name = "txt_Title";
            this.txt_Title.Size = new System.Drawing.Size(282, 20);
            this.txt_Title.TabIndex = 0;
            // 
            // lbl_Deadline
            // 
            this.lbl_Deadline.AutoSize = true;
            this.lbl_Deadline.Location = new System.Drawing.Point(12, 41);
            this.lbl_Deadline.Name = "lbl_Deadline";
            this.lbl_Deadline.Text = "Deadline:";
            // 
            // dtp_Deadline
            // 
            this.dtp_Deadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Deadline.Location = new System.Drawing.Point(90, 38);
            this.dtp_Deadline.Name = "dtp_Deadline";
            this.dtp_Deadline.Size = new System.Drawing.Size(120, 20);
            this.dtp_Deadline.TabIndex = 1;
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(12, 67);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Text = "Description:";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(90, 64);
            this.txt_Description.Multiline = true;
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Description.Size = new System.Drawing.Size(282, 80);
            this.txt_Description.TabIndex = 2;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(135, 155);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(216, 155);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 4;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(297, 155);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // AlarmDetailsForm
            // 
            this.AcceptButton = this.btn_Save;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 190);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.txt_Title);
            this.Controls.Add(this.lbl_Deadline);
            this.Controls.Add(this.dtp_Deadline);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmDetailsForm";
            this.Text = "Alert";
            this.Load += new System.EventHandler(this.AlarmDetailsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
