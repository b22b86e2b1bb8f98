/*
 * Checks for a newer version without blocking the UI. Load starts UpdateHelper.CheckForUpdates on
 * a new thread and enables a 100 ms timer that polls DoneChecking. When the check ends,
 * NeedNewFile and NewVersion decide which message the label shows: a new version is available
 * (with Download shown), the program is up to date, or the update site could not be reached.
 * Download fetches the updater from the configured update location into the temp folder, starts it
 * and closes the form.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class CheckForUpdateForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbl_Status;
        private Button btn_Download;
        private Button btn_Close;
        private System.Windows.Forms.Timer tmr_Check;

        Utilities.UpdateHelper obj_UpdateHelper;

        public CheckForUpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the container also disposes the check timer created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CheckForUpdateForm_Load(object sender, EventArgs e)
        {
            try
            {
                obj_UpdateHelper = new Utilities.UpdateHelper();
                obj_UpdateHelper.NewFileName = "PropertyManagerUpdater.exe";
                // The helper's results are produced on this thread and read by the timer on the UI
                // thread. The label keeps its "Checking" text until DoneChecking becomes true.
                new Thread(new ThreadStart(obj_UpdateHelper.CheckForUpdates)).Start();
                tmr_Check.Enabled = true;
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void tmr_Check_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks before the check finishes do nothing. Once it finishes, the timer is
                // stopped so the result is reported only once.
                if (obj_UpdateHelper.DoneChecking)
                {
                    tmr_Check.Enabled = false;
                    // Without a pending file, a non-empty NewVersion means up to date, and an
                    // empty one is treated as a failed contact with the update site.
                    if (obj_UpdateHelper.NeedNewFile)
                    {
                        lbl_Status.Text = "A new version (" + obj_UpdateHelper.NewVersion + ") is available. Click \"Download\" to download and install it.";
                        btn_Download.Visible = true;
                    }
                    else if (obj_UpdateHelper.NewVersion != "")
                        lbl_Status.Text = "Tax Lien Property Manager Pro is up to date.";
                    else
                        lbl_Status.Text = "The update site could not be reached. Please try again later.";
                }
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name is the one set in Load, so the download is saved in the user's
                // temp folder under that name.
                string str_File = Path.Combine(Path.GetTempPath(), obj_UpdateHelper.NewFileName);
                using (WebClient obj_Client = new WebClient())
                {
                    // The URL is the UpdateLocation setting with the file name appended directly,
                    // so the setting must already end with its own separator.
                    obj_Client.DownloadFile(Properties.Settings.Default.UpdateLocation + obj_UpdateHelper.NewFileName, str_File);
                }
                // The downloaded updater is started and this dialog then closes. Process.Start
                // does not wait for the updater to finish.
                System.Diagnostics.Process.Start(str_File);
                this.Close();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Utilities.Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.btn_Download = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.tmr_Check = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_Status
            // 
            this.lbl_Status.Location = new System.Drawing.Point(12, 12);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(360, 45);
            this.lbl_Status.Text = "Checking for updates...";
            // 
            // btn_Download
            // 
            this.btn_Download.Location = new System.Drawing.Point(216, 65);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(75, 23);
            this.btn_Download.TabIndex = 0;
            this.btn_Download.Text = "Download";
            this.btn_Download.UseVisualStyleBackColor = true;
            this.btn_Download.Visible = false;
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(297, 65);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tmr_Check
            // 
            this.tmr_Check.Interval = 100;
            this.tmr_Check.Tick += new System.EventHandler(this.tmr_Check_Tick);
            // 
            // CheckForUpdateForm
            // 
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(384, 100);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckForUpdateForm";
            this.Text = "Check for Updates";
            this.Load += new System.EventHandler(this.CheckForUpdateForm_Load);
            this.ResumeLayout(false);
        }
    }
}
