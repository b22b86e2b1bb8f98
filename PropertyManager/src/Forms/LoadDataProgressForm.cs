/*
 * Shows import progress while ImportHelper.LoadData runs on a worker thread started in the Load
 * handler. A 20 ms timer polls the importer's progress counters and Upgrade flag on the UI thread,
 * updates the label and bar, and closes the form once the thread ends.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Utilities;
using System.Threading;

namespace PropertyManager.Forms
{
    public partial class LoadDataProgressForm : Form
    {
        public ImportHelper obj_Importer = new ImportHelper();

        public LoadDataProgressForm()
        {
            InitializeComponent();
        }

        private void LoadDataProgressForm_Load(object sender, EventArgs e)
        {
            // LoadData runs off the UI thread so the timer can keep updating the label and bar
            // while the import works.
            thread_Import = new Thread( new ThreadStart( obj_Importer.LoadData ) );
            thread_Import.Start();
            tmr_Progress.Interval = 20;
            tmr_Progress.Enabled = true;
        }

        private void tmr_Progress_Tick(object sender, EventArgs e)
        {
            double dblProgress = 0;
            // While TotalProgress is zero only the generic text shows, and this guard keeps the
            // division below from dividing by zero.
            if (obj_Importer.TotalProgress != 0)
            {
                lbl_Status.Text = "Loading record " + obj_Importer.CurrentProgress.ToString( "#,##0") + " of " + obj_Importer.TotalProgress.ToString( "#,##0") + "...";
                // Both values become doubles so the ratio keeps its fraction; for example 250 of
                // 1,000 gives 0.25, and the bar, left at its default 0–100 range, is set to 25.
                dblProgress = Convert.ToDouble(obj_Importer.CurrentProgress) / Convert.ToDouble(obj_Importer.TotalProgress);
                progressBar1.Value = Convert.ToInt32(dblProgress * 100);
            }
            else
                lbl_Status.Text = "Loading data...";

            // This is checked on every 20 ms tick: Upgrade is cleared once the registration form is open.
            if ( obj_Importer.Upgrade )
            {
                obj_Importer.Upgrade = false;
                ProductRegistrationForm frm_Register = new ProductRegistrationForm();
                frm_Register.StartPosition = FormStartPosition.CenterScreen;
                frm_Register.Show();
            }

            // The form closes once the import thread has finished.
            if (!thread_Import.IsAlive)
                this.Close();
        }

        /// <summary>
        /// Assigned in the Load handler; the tick reads IsAlive, which works because the timer is
        /// only enabled after the thread is created.
        /// </summary>
        public Thread thread_Import;

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Only the flag on the shared importer is set here; the worker thread itself is not
            // stopped by this handler.
            obj_Importer.Cancel = true;
            this.Close();
        }
    }
}
