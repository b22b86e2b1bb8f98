/*
 * Edits one sale date record in a dialog with nine labelled date pickers, each paired with a Done
 * check box. On load the form copies the record in obj_SalesDate into the controls, showing stored
 * 1900 dates as blank pickers. On OK it writes every control back, storing blank pickers as 1 Jan
 * 1900 and dropping the time of day. Nothing is written before OK, so Cancel or closing the window
 * leaves the caller's record untouched. Two shared handlers serve all eight blankable pickers: one
 * fills an empty picker on click and the other repaints a picker on each change.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class SalesDateForm : Form
    {
        public Objects.County obj_County;
        /// <summary>
        /// Set by the caller to edit a sale date in place (OK); left null to add one, which is then
        /// returned here (Yes).
        /// </summary>
        public Objects.SalesDate obj_SalesDate;

        private Label lbl_CurrentSalesDate;
        private Label lbl_RedemptionDate;
        private Label lbl_PurchaseDate;
        private Label lbl_TaxDueDate;
        private Label lbl_DeedApplication;
        private Label lbl_ForeclosureDate;
        private Label lbl_FileDeed;
        private Label lbl_NextSalesDate;
        private Label lbl_RegistrationDate;
        /// <summary>
        /// A plain picker always holds a date, so the sale date has no blank state and skips the
        /// 1900 conversion used by the other eight pickers.
        /// </summary>
        private DateTimePicker dtp_CurrentSalesDate;
        private UserControls.NullableDateTimePicker dtp_RedemptionDate;
        private UserControls.NullableDateTimePicker dtp_PurchaseDate;
        private UserControls.NullableDateTimePicker dtp_TaxDueDate;
        private UserControls.NullableDateTimePicker dtp_DeedApplication;
        private UserControls.NullableDateTimePicker dtp_ForeclosureDate;
        private UserControls.NullableDateTimePicker dtp_FileDeed;
        private UserControls.NullableDateTimePicker dtp_NextSalesDate;
        private UserControls.NullableDateTimePicker dtp_RegistrationDate;
        private CheckBox chk_CurrentSalesDateDone;
        private CheckBox chk_RedemptionDateDone;
        private CheckBox chk_PurchaseDateDone;
        private CheckBox chk_TaxDueDateDone;
        private CheckBox chk_DeedApplicationDone;
        private CheckBox chk_ForeclosureDateDone;
        private CheckBox chk_FileDeedDone;
        private CheckBox chk_NextSalesDateDone;
        private CheckBox chk_RegistrationDateDone;
        private Button btn_OK;
        private Button btn_Cancel;

        public SalesDateForm()
        {
            InitializeComponent();
        }

        // An empty picker stands for 1 Jan 1900, the "not set" date.
        private static object ToPicker(DateTime dt_Date)
        {
            // Only the year is checked, so any date in 1900, for example 15 Mar 1900, also shows
            // as blank and is saved back as 1 Jan 1900.
            if (dt_Date.Year == 1900) return null;
            return dt_Date;
        }

        /// <summary>
        /// Reverses ToPicker: a blank picker gives 1 Jan 1900, and a set one loses its time of day,
        /// so 5 Jun 2021 14:30 is stored as 5 Jun 2021 00:00.
        /// </summary>
        private static DateTime FromPicker(UserControls.NullableDateTimePicker dtp_Date)
        {
            if (dtp_Date.Value == null) return new DateTime(1900, 1, 1);
            return ((DateTime)dtp_Date.Value).Date;
        }

        private void SalesDateForm_Load(object sender, EventArgs e)
        {
            try
            {
                Objects.SalesDate obj_Date = obj_SalesDate;
                // When adding, the new record supplies the starting values for the blankable
                // pickers and the check boxes, while the sale date picker keeps its own starting
                // value.
                if (obj_Date == null)
                {
                    obj_Date = new Objects.SalesDate();
                }
                else
                {
                    dtp_CurrentSalesDate.Value = obj_Date.CurrentSalesDate;
                }
                dtp_RedemptionDate.Value = ToPicker(obj_Date.RedemptionDate);
                dtp_PurchaseDate.Value = ToPicker(obj_Date.PurchaseDate);
                dtp_TaxDueDate.Value = ToPicker(obj_Date.TaxDueDate);
                dtp_DeedApplication.Value = ToPicker(obj_Date.DeedApplication);
                dtp_ForeclosureDate.Value = ToPicker(obj_Date.ForeclosureDate);
                dtp_FileDeed.Value = ToPicker(obj_Date.FileDeed);
                dtp_NextSalesDate.Value = ToPicker(obj_Date.NextSalesDate);
                dtp_RegistrationDate.Value = ToPicker(obj_Date.RegistrationDate);
                chk_CurrentSalesDateDone.Checked = obj_Date.CurrentSalesDateDone;
                chk_RedemptionDateDone.Checked = obj_Date.RedemptionDateDone;
                chk_PurchaseDateDone.Checked = obj_Date.PurchaseDateDone;
                chk_TaxDueDateDone.Checked = obj_Date.TaxDueDateDone;
                chk_DeedApplicationDone.Checked = obj_Date.DeedApplicationDone;
                chk_ForeclosureDateDone.Checked = obj_Date.ForeclosureDateDone;
                chk_FileDeedDone.Checked = obj_Date.FileDeedDone;
                chk_NextSalesDateDone.Checked = obj_Date.NextSalesDateDone;
                chk_RegistrationDateDone.Checked = obj_Date.RegistrationDateDone;
            }
            catch (Exception ex)
            {
                // Every handler here passes its exception to Globals.ThrowError together with its
                // own method name.
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        // Mono's picker sends none of the notifications that end the blank state and does not
        // repaint when it is blanked: a click on an empty picker shows its date, and every change
        // repaints.
        private void dtp_Date_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The sender tells which of the eight pickers was clicked, since they all share
                // this handler.
                UserControls.NullableDateTimePicker dtp_Date = (UserControls.NullableDateTimePicker)sender;
                if (dtp_Date.Value == null)
                {
                    // The cast reads the base control's DateTime Value, which exists even while
                    // the nullable Value is null. Storing that date ends the blank state, so the
                    // click acts on a real date.
                    dtp_Date.Value = ((DateTimePicker)dtp_Date).Value;
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Invalidate marks only the sender for repaint, so this one handler serves every blankable
        /// picker.
        /// </summary>
        private void dtp_Date_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ((Control)sender).Invalidate();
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
                DialogResult dr = DialogResult.OK;
                // The record is created only here, on OK, so an add that is cancelled creates
                // nothing.
                if (obj_SalesDate == null)
                {
                    obj_SalesDate = new Objects.SalesDate();
                    dr = DialogResult.Yes;
                }
                // Date drops the time of day, as FromPicker does for the other pickers.
                obj_SalesDate.CurrentSalesDate = dtp_CurrentSalesDate.Value.Date;
                obj_SalesDate.RedemptionDate = FromPicker(dtp_RedemptionDate);
                obj_SalesDate.PurchaseDate = FromPicker(dtp_PurchaseDate);
                obj_SalesDate.TaxDueDate = FromPicker(dtp_TaxDueDate);
                obj_SalesDate.DeedApplication = FromPicker(dtp_DeedApplication);
                obj_SalesDate.ForeclosureDate = FromPicker(dtp_ForeclosureDate);
                obj_SalesDate.FileDeed = FromPicker(dtp_FileDeed);
                obj_SalesDate.NextSalesDate = FromPicker(dtp_NextSalesDate);
                obj_SalesDate.RegistrationDate = FromPicker(dtp_RegistrationDate);
                obj_SalesDate.CurrentSalesDateDone = chk_CurrentSalesDateDone.Checked;
                obj_SalesDate.RedemptionDateDone = chk_RedemptionDateDone.Checked;
                obj_SalesDate.PurchaseDateDone = chk_PurchaseDateDone.Checked;
                obj_SalesDate.TaxDueDateDone = chk_TaxDueDateDone.Checked;
                obj_SalesDate.DeedApplicationDone = chk_DeedApplicationDone.Checked;
                obj_SalesDate.ForeclosureDateDone = chk_ForeclosureDateDone.Checked;
                obj_SalesDate.FileDeedDone = chk_FileDeedDone.Checked;
                obj_SalesDate.NextSalesDateDone = chk_NextSalesDateDone.Checked;
                obj_SalesDate.RegistrationDateDone = chk_RegistrationDateDone.Checked;
                // The result is set before Close because closing a modal form whose result is
                // still None reports Cancel.
                this.DialogResult = dr;
                this.Close();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Only the eight nullable pickers are wired to the MouseDown and ValueChanged handlers.
        /// Cancel closes the form through its DialogResult and the form's CancelButton, with no
        /// handler, and AcceptButton sends Enter to btn_OK_Click. Tab indexes run row by row,
        /// picker first and then its Done box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_CurrentSalesDate = new System.Windows.Forms.Label();
            this.lbl_RedemptionDate = new System.Windows.Forms.Label();
            this.lbl_PurchaseDate = new System.Windows.Forms.Label();
            this.lbl_TaxDueDate = new System.Windows.Forms.Label();
            this.lbl_DeedApplication = new System.Windows.Forms.Label();
            this.lbl_ForeclosureDate = new System.Windows.Forms.Label();
            this.lbl_FileDeed = new System.Windows.Forms.Label();
            this.lbl_NextSalesDate = new System.Windows.Forms.Label();
            this.lbl_RegistrationDate = new System.Windows.Forms.Label();
            this.dtp_CurrentSalesDate = new System.Windows.Forms.DateTimePicker();
            this.dtp_RedemptionDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_PurchaseDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_TaxDueDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_DeedApplication = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_ForeclosureDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_FileDeed = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_NextSalesDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.dtp_RegistrationDate = new PropertyManager.UserControls.NullableDateTimePicker();
            this.chk_CurrentSalesDateDone = new System.Windows.Forms.CheckBox();
            this.chk_RedemptionDateDone = new System.Windows.Forms.CheckBox();
            this.chk_PurchaseDateDone = new System.Windows.Forms.CheckBox();
            this.chk_TaxDueDateDone = new System.Windows.Forms.CheckBox();
            this.chk_DeedApplicationDone = new System.Windows.Forms.CheckBox();
            this.chk_ForeclosureDateDone = new System.Windows.Forms.CheckBox();
            this.chk_FileDeedDone = new System.Windows.Forms.CheckBox();
            this.chk_NextSalesDateDone = new System.Windows.Forms.CheckBox();
            this.chk_RegistrationDateDone = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_CurrentSalesDate
            // 
            this.lbl_CurrentSalesDate.AutoSize = true;
            this.lbl_CurrentSalesDate.Location = new System.Drawing.Point(12, 15);
            this.lbl_CurrentSalesDate.Name = "lbl_CurrentSalesDate";
            this.lbl_CurrentSalesDate.Text = "Sales Date:";
            // 
            // dtp_CurrentSalesDate
            // 
            this.dtp_CurrentSalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_CurrentSalesDate.Location = new System.Drawing.Point(120, 12);
            this.dtp_CurrentSalesDate.Name = "dtp_CurrentSalesDate";
            this.dtp_CurrentSalesDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_CurrentSalesDate.TabIndex = 0;
            // 
            // chk_CurrentSalesDateDone
            // 
            this.chk_CurrentSalesDateDone.AutoSize = true;
            this.chk_CurrentSalesDateDone.Location = new System.Drawing.Point(252, 14);
            this.chk_CurrentSalesDateDone.Name = "chk_CurrentSalesDateDone";
            this.chk_CurrentSalesDateDone.TabIndex = 1;
            this.chk_CurrentSalesDateDone.Text = "Done";
            // 
            // lbl_RedemptionDate
            // 
            this.lbl_RedemptionDate.AutoSize = true;
            this.lbl_RedemptionDate.Location = new System.Drawing.Point(12, 41);
            this.lbl_RedemptionDate.Name = "lbl_RedemptionDate";
            this.lbl_RedemptionDate.Text = "Redemption Date:";
            // 
            // dtp_RedemptionDate
            // 
            this.dtp_RedemptionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_RedemptionDate.Location = new System.Drawing.Point(120, 38);
            this.dtp_RedemptionDate.Name = "dtp_RedemptionDate";
            this.dtp_RedemptionDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_RedemptionDate.TabIndex = 2;
            this.dtp_RedemptionDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_RedemptionDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_RedemptionDateDone
            // 
            this.chk_RedemptionDateDone.AutoSize = true;
            this.chk_RedemptionDateDone.Location = new System.Drawing.Point(252, 40);
            this.chk_RedemptionDateDone.Name = "chk_RedemptionDateDone";
            this.chk_RedemptionDateDone.TabIndex = 3;
            this.chk_RedemptionDateDone.Text = "Done";
            // 
            // lbl_PurchaseDate
            // 
            this.lbl_PurchaseDate.AutoSize = true;
            this.lbl_PurchaseDate.Location = new System.Drawing.Point(12, 67);
            this.lbl_PurchaseDate.Name = "lbl_PurchaseDate";
            this.lbl_PurchaseDate.Text = "Purchase Date:";
            // 
            // dtp_PurchaseDate
            // 
            this.dtp_PurchaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_PurchaseDate.Location = new System.Drawing.Point(120, 64);
            this.dtp_PurchaseDate.Name = "dtp_PurchaseDate";
            this.dtp_PurchaseDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_PurchaseDate.TabIndex = 4;
            this.dtp_PurchaseDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_PurchaseDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_PurchaseDateDone
            // 
            this.chk_PurchaseDateDone.AutoSize = true;
            this.chk_PurchaseDateDone.Location = new System.Drawing.Point(252, 66);
            this.chk_PurchaseDateDone.Name = "chk_PurchaseDateDone";
            this.chk_PurchaseDateDone.TabIndex = 5;
            this.chk_PurchaseDateDone.Text = "Done";
            // 
            // lbl_TaxDueDate
            // 
            this.lbl_TaxDueDate.AutoSize = true;
            this.lbl_TaxDueDate.Location = new System.Drawing.Point(12, 93);
            this.lbl_TaxDueDate.Name = "lbl_TaxDueDate";
            this.lbl_TaxDueDate.Text = "Tax Due Date:";
            // 
            // dtp_TaxDueDate
            // 
            this.dtp_TaxDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_TaxDueDate.Location = new System.Drawing.Point(120, 90);
            this.dtp_TaxDueDate.Name = "dtp_TaxDueDate";
            this.dtp_TaxDueDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_TaxDueDate.TabIndex = 6;
            this.dtp_TaxDueDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_TaxDueDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_TaxDueDateDone
            // 
            this.chk_TaxDueDateDone.AutoSize = true;
            this.chk_TaxDueDateDone.Location = new System.Drawing.Point(252, 92);
            this.chk_TaxDueDateDone.Name = "chk_TaxDueDateDone";
            this.chk_TaxDueDateDone.TabIndex = 7;
            this.chk_TaxDueDateDone.Text = "Done";
            // 
            // lbl_DeedApplication
            // 
            this.lbl_DeedApplication.AutoSize = true;
            this.lbl_DeedApplication.Location = new System.Drawing.Point(12, 119);
            this.lbl_DeedApplication.Name = "lbl_DeedApplication";
            this.lbl_DeedApplication.Text = "Apply for Deed:";
            // 
            // dtp_DeedApplication
            // 
            this.dtp_DeedApplication.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_DeedApplication.Location = new System.Drawing.Point(120, 116);
            this.dtp_DeedApplication.Name = "dtp_DeedApplication";
            this.dtp_DeedApplication.Size = new System.Drawing.Size(120, 20);
            this.dtp_DeedApplication.TabIndex = 8;
            this.dtp_DeedApplication.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_DeedApplication.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_DeedApplicationDone
            // 
            this.chk_DeedApplicationDone.AutoSize = true;
            this.chk_DeedApplicationDone.Location = new System.Drawing.Point(252, 118);
            this.chk_DeedApplicationDone.Name = "chk_DeedApplicationDone";
            this.chk_DeedApplicationDone.TabIndex = 9;
            this.chk_DeedApplicationDone.Text = "Done";
            // 
            // lbl_ForeclosureDate
            // 
            this.lbl_ForeclosureDate.AutoSize = true;
            this.lbl_ForeclosureDate.Location = new System.Drawing.Point(12, 145);
            this.lbl_ForeclosureDate.Name = "lbl_ForeclosureDate";
            this.lbl_ForeclosureDate.Text = "Foreclosure Date:";
            // 
            // dtp_ForeclosureDate
            // 
            this.dtp_ForeclosureDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ForeclosureDate.Location = new System.Drawing.Point(120, 142);
            this.dtp_ForeclosureDate.Name = "dtp_ForeclosureDate";
            this.dtp_ForeclosureDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_ForeclosureDate.TabIndex = 10;
            this.dtp_ForeclosureDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_ForeclosureDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_ForeclosureDateDone
            // 
            this.chk_ForeclosureDateDone.AutoSize = true;
            this.chk_ForeclosureDateDone.Location = new System.Drawing.Point(252, 144);
            this.chk_ForeclosureDateDone.Name = "chk_ForeclosureDateDone";
            this.chk_ForeclosureDateDone.TabIndex = 11;
            this.chk_ForeclosureDateDone.Text = "Done";
            // 
            // lbl_FileDeed
            // 
            this.lbl_FileDeed.AutoSize = true;
            this.lbl_FileDeed.Location = new System.Drawing.Point(12, 171);
            this.lbl_FileDeed.Name = "lbl_FileDeed";
            this.lbl_FileDeed.Text = "File Deed:";
            // 
            // dtp_FileDeed
            // 
            this.dtp_FileDeed.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_FileDeed.Location = new System.Drawing.Point(120, 168);
            this.dtp_FileDeed.Name = "dtp_FileDeed";
            this.dtp_FileDeed.Size = new System.Drawing.Size(120, 20);
            this.dtp_FileDeed.TabIndex = 12;
            this.dtp_FileDeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_FileDeed.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_FileDeedDone
            // 
            this.chk_FileDeedDone.AutoSize = true;
            this.chk_FileDeedDone.Location = new System.Drawing.Point(252, 170);
            this.chk_FileDeedDone.Name = "chk_FileDeedDone";
            this.chk_FileDeedDone.TabIndex = 13;
            this.chk_FileDeedDone.Text = "Done";
            // 
            // lbl_NextSalesDate
            // 
            this.lbl_NextSalesDate.AutoSize = true;
            this.lbl_NextSalesDate.Location = new System.Drawing.Point(12, 197);
            this.lbl_NextSalesDate.Name = "lbl_NextSalesDate";
            this.lbl_NextSalesDate.Text = "Next Sales Date:";
            // 
            // dtp_NextSalesDate
            // 
            this.dtp_NextSalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_NextSalesDate.Location = new System.Drawing.Point(120, 194);
            this.dtp_NextSalesDate.Name = "dtp_NextSalesDate";
            this.dtp_NextSalesDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_NextSalesDate.TabIndex = 14;
            this.dtp_NextSalesDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_NextSalesDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_NextSalesDateDone
            // 
            this.chk_NextSalesDateDone.AutoSize = true;
            this.chk_NextSalesDateDone.Location = new System.Drawing.Point(252, 196);
            this.chk_NextSalesDateDone.Name = "chk_NextSalesDateDone";
            this.chk_NextSalesDateDone.TabIndex = 15;
            this.chk_NextSalesDateDone.Text = "Done";
            // 
            // lbl_RegistrationDate
            // 
            this.lbl_RegistrationDate.AutoSize = true;
            this.lbl_RegistrationDate.Location = new System.Drawing.Point(12, 223);
            this.lbl_RegistrationDate.Name = "lbl_RegistrationDate";
            this.lbl_RegistrationDate.Text = "Registration Date:";
            // 
            // dtp_RegistrationDate
            // 
            this.dtp_RegistrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_RegistrationDate.Location = new System.Drawing.Point(120, 220);
            this.dtp_RegistrationDate.Name = "dtp_RegistrationDate";
            this.dtp_RegistrationDate.Size = new System.Drawing.Size(120, 20);
            this.dtp_RegistrationDate.TabIndex = 16;
            this.dtp_RegistrationDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtp_Date_MouseDown);
            this.dtp_RegistrationDate.ValueChanged += new System.EventHandler(this.dtp_Date_ValueChanged);
            // 
            // chk_RegistrationDateDone
            // 
            this.chk_RegistrationDateDone.AutoSize = true;
            this.chk_RegistrationDateDone.Location = new System.Drawing.Point(252, 222);
            this.chk_RegistrationDateDone.Name = "chk_RegistrationDateDone";
            this.chk_RegistrationDateDone.TabIndex = 17;
            this.chk_RegistrationDateDone.Text = "Done";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(132, 254);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 18;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(213, 254);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 19;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // SalesDateForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(310, 289);
            this.Controls.Add(this.lbl_CurrentSalesDate);
            this.Controls.Add(this.dtp_CurrentSalesDate);
            this.Controls.Add(this.chk_CurrentSalesDateDone);
            this.Controls.Add(this.lbl_RedemptionDate);
            this.Controls.Add(this.dtp_RedemptionDate);
            this.Controls.Add(this.chk_RedemptionDateDone);
            this.Controls.Add(this.lbl_PurchaseDate);
            this.Controls.Add(this.dtp_PurchaseDate);
            this.Controls.Add(this.chk_PurchaseDateDone);
            this.Controls.Add(this.lbl_TaxDueDate);
            this.Controls.Add(this.dtp_TaxDueDate);
            this.Controls.Add(this.chk_TaxDueDateDone);
            this.Controls.Add(this.lbl_DeedApplication);
            this.Controls.Add(this.dtp_DeedApplication);
            this.Controls.Add(this.chk_DeedApplicationDone);
            this.Controls.Add(this.lbl_ForeclosureDate);
            this.Controls.Add(this.dtp_ForeclosureDate);
            this.Controls.Add(this.chk_ForeclosureDateDone);
            this.Controls.Add(this.lbl_FileDeed);
            this.Controls.Add(this.dtp_FileDeed);
            this.Controls.Add(this.chk_FileDeedDone);
            this.Controls.Add(this.lbl_NextSalesDate);
            this.Controls.Add(this.dtp_NextSalesDate);
            this.Controls.Add(this.chk_NextSalesDateDone);
            this.Controls.Add(this.lbl_RegistrationDate);
            this.Controls.Add(this.dtp_RegistrationDate);
            this.Controls.Add(this.chk_RegistrationDateDone);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SalesDateForm";
            this.Text = "Sales Date";
            this.Load += new System.EventHandler(this.SalesDateForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
