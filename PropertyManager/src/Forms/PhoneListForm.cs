/*
 * Runs an address-book window that lists contacts in a read-only grid, filtered by the search box,
 * and edits the selected one in the text fields below. The field obj_Contact holds the entry being
 * edited: the grid's selection handler sets it from the current row, New clears it, and Save
 * either updates it in place or, when it is null, creates an entry and adds it to the shared phone
 * list. Every save or delete writes the property list file and then calls RefreshList, which
 * rebinds the grid and tries to reselect the edited entry.
 */
using System;
using System.Windows.Forms;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class PhoneListForm : Form
    {
        /// <summary>
        /// Null means the fields describe a new, unsaved contact, which is how Save decides between
        /// adding and updating.
        /// </summary>
        private PhoneEntry obj_Contact = null;
        private Label lbl_Search;
        private TextBox txt_Search;
        private DataGridView dg_PhoneList;
        private DataGridViewTextBoxColumn col_LastName;
        private DataGridViewTextBoxColumn col_FirstName;
        private DataGridViewTextBoxColumn col_Company;
        private DataGridViewTextBoxColumn col_Phone;
        private DataGridViewTextBoxColumn col_Email;
        private DataGridViewTextBoxColumn col_County;
        private Label lbl_FirstName;
        private TextBox txt_FirstName;
        private Label lbl_LastName;
        private TextBox txt_LastName;
        private Label lbl_Company;
        private TextBox txt_Company;
        private Label lbl_Title;
        private TextBox txt_Title;
        private Label lbl_Phone;
        private TextBox txt_Phone;
        private Label lbl_Email;
        private TextBox txt_Email;
        private Label lbl_County;
        private TextBox txt_County;
        private Label lbl_Comments;
        private TextBox txt_Comments;
        private Button btn_New;
        private Button btn_Save;
        private Button btn_Delete;

        public PhoneListForm()
        {
            InitializeComponent();
        }

        private void PhoneListForm_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshList();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void txt_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshList();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void dg_PhoneList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row, for instance an empty filtered list, the fields are cleared
                // with a blank entry and obj_Contact stays null, so the next Save adds a new
                // contact.
                obj_Contact = null;
                if (dg_PhoneList.CurrentRow != null)
                    obj_Contact = (PhoneEntry)dg_PhoneList.CurrentRow.DataBoundItem;
                ShowContact(obj_Contact ?? new PhoneEntry());
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btn_New_Click(object sender, EventArgs e)
        {
            try
            {
                // Dropping the grid selection and obj_Contact makes the next Save add a contact
                // instead of overwriting the one previously selected.
                dg_PhoneList.ClearSelection();
                obj_Contact = null;
                ShowContact(new PhoneEntry());
                txt_FirstName.Focus();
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
                if (obj_Contact == null)
                {
                    obj_Contact = new PhoneEntry();
                    // The entry is added before its fields are filled; it is the same object, so
                    // the values set below are the ones saved.
                    Globals.obj_PropertyList.PhoneList.Add(obj_Contact);
                }
                obj_Contact.FirstName = txt_FirstName.Text;
                obj_Contact.LastName = txt_LastName.Text;
                obj_Contact.Company = txt_Company.Text;
                obj_Contact.Title = txt_Title.Text;
                obj_Contact.Phone = txt_Phone.Text;
                obj_Contact.Email = txt_Email.Text;
                obj_Contact.County = txt_County.Text;
                obj_Contact.Comments = txt_Comments.Text;
                LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                RefreshList();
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
                // Does nothing when the fields hold an unsaved contact.
                if (obj_Contact != null)
                {
                    DatabaseHelper.DeleteContactByID(obj_Contact.GUID);
                    LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
                    RefreshList();
                }
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void RefreshList()
        {
            // Captured before rebinding, because the selection handler overwrites obj_Contact
            // whenever the grid's current row changes.
            PhoneEntry obj_Selected = obj_Contact;
            // The search text is lowered first, so "Smith" and "smith" pass the same filter
            // string.
            dg_PhoneList.DataSource = DatabaseHelper.GetPhoneList(txt_Search.Text.ToLower());
            foreach (DataGridViewRow dgvr in dg_PhoneList.Rows)
            {
                // Matching is by reference, so the old selection is restored only if the returned
                // list holds the same entry objects; after a delete no row matches.
                if (dgvr.DataBoundItem == obj_Selected)
                    dg_PhoneList.CurrentCell = dgvr.Cells[0];
            }
            // Called directly so obj_Contact and the fields follow whichever row ends up current,
            // even if the selection itself did not change.
            dg_PhoneList_SelectionChanged(dg_PhoneList, EventArgs.Empty);
        }

        private void ShowContact(PhoneEntry obj_Entry)
        {
            txt_FirstName.Text = obj_Entry.FirstName;
            txt_LastName.Text = obj_Entry.LastName;
            txt_Company.Text = obj_Entry.Company;
            txt_Title.Text = obj_Entry.Title;
            txt_Phone.Text = obj_Entry.Phone;
            txt_Email.Text = obj_Entry.Email;
            txt_County.Text = obj_Entry.County;
            txt_Comments.Text = obj_Entry.Comments;
        }

        private void InitializeComponent()
        {
            this.lbl_Search = new System.Windows.Forms.Label();
            this.txt_Search = new System.Windows.Forms.TextBox();
            this.dg_PhoneList = new System.Windows.Forms.DataGridView();
            this.col_LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_County = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_FirstName = new System.Windows.Forms.Label();
            this.txt_FirstName = new System.Windows.Forms.TextBox();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.txt_LastName = new System.Windows.Forms.TextBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.txt_Company = new System.Windows.Forms.TextBox();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.txt_Title = new System.Windows.Forms.TextBox();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.txt_Phone = new System.Windows.Forms.TextBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.lbl_County = new System.Windows.Forms.Label();
            this.txt_County = new System.Windows.Forms.TextBox();
            this.lbl_Comments = new System.Windows.Forms.Label();
            this.txt_Comments = new System.Windows.Forms.TextBox();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_PhoneList)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Search
            // 
            this.lbl_Search.AutoSize = true;
            this.lbl_Search.Location = new System.Drawing.Point(12, 15);
            this.lbl_Search.Name = "lbl_Search";
            this.lbl_Search.Text = "Search:";
            // 
            // txt_Search
            // 
            this.txt_Search.Location = new System.Drawing.Point(80, 12);
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.Size = new System.Drawing.Size(250, 20);
            this.txt_Search.TabIndex = 0;
            this.txt_Search.TextChanged += new System.EventHandler(this.txt_Search_TextChanged);
            // 
            // dg_PhoneList
            // 
            this.dg_PhoneList.AllowUserToAddRows = false;
            this.dg_PhoneList.AllowUserToDeleteRows = false;
            this.dg_PhoneList.AutoGenerateColumns = false;
            this.dg_PhoneList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_LastName,
            this.col_FirstName,
            this.col_Company,
            this.col_Phone,
            this.col_Email,
            this.col_County});
            this.dg_PhoneList.Location = new System.Drawing.Point(12, 40);
            this.dg_PhoneList.MultiSelect = false;
            this.dg_PhoneList.Name = "dg_PhoneList";
            this.dg_PhoneList.ReadOnly = true;
            this.dg_PhoneList.RowHeadersVisible = false;
            this.dg_PhoneList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_PhoneList.Size = new System.Drawing.Size(660, 220);
            this.dg_PhoneList.TabIndex = 1;
            this.dg_PhoneList.SelectionChanged += new System.EventHandler(this.dg_PhoneList_SelectionChanged);
            // 
            // col_LastName
            // 
            this.col_LastName.DataPropertyName = "LastName";
            this.col_LastName.HeaderText = "Last Name";
            this.col_LastName.Name = "col_LastName";
            // 
            // col_FirstName
            // 
            this.col_FirstName.DataPropertyName = "FirstName";
            this.col_FirstName.HeaderText = "First Name";
            this.col_FirstName.Name = "col_FirstName";
            // 
            // col_Company
            // 
            this.col_Company.DataPropertyName = "Company";
            this.col_Company.HeaderText = "Company";
            this.col_Company.Name = "col_Company";
            // 
            // col_Phone
            // 
            this.col_Phone.DataPropertyName = "Phone";
            this.col_Phone.HeaderText = "Phone";
            this.col_Phone.Name = "col_Phone";
            // 
            // col_Email
            // 
            this.col_Email.DataPropertyName = "Email";
            this.col_Email.HeaderText = "E-mail";
            this.col_Email.Name = "col_Email";
            this.col_Email.Width = 140;
            // 
            // col_County
            // 
            this.col_County.DataPropertyName = "County";
            this.col_County.HeaderText = "County";
            this.col_County.Name = "col_County";
            // 
            // lbl_FirstName
            // 
            this.lbl_FirstName.AutoSize = true;
            this.lbl_FirstName.Location = new System.Drawing.Point(12, 273);
            this.lbl_FirstName.Name = "lbl_FirstName";
            this.lbl_FirstName.Text = "First Name:";
            // 
            // txt_FirstName
            // 
            this.txt_FirstName.Location = new System.Drawing.Point(80, 270);
            this.txt_FirstName.Name = "txt_FirstName";
            this.txt_FirstName.Size = new System.Drawing.Size(250, 20);
            this.txt_FirstName.TabIndex = 2;
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.AutoSize = true;
            this.lbl_LastName.Location = new System.Drawing.Point(350, 273);
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Text = "Last Name:";
            // 
            // txt_LastName
            // 
            this.txt_LastName.Location = new System.Drawing.Point(422, 270);
            this.txt_LastName.Name = "txt_LastName";
            this.txt_LastName.Size = new System.Drawing.Size(250, 20);
            this.txt_LastName.TabIndex = 3;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(12, 299);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Text = "Company:";
            // 
            // txt_Company
            // 
            this.txt_Company.Location = new System.Drawing.Point(80, 296);
            this.txt_Company.Name = "txt_Company";
            this.txt_Company.Size = new System.Drawing.Size(250, 20);
            this.txt_Company.TabIndex = 4;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(350, 299);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Text = "Title:";
            // 
            // txt_Title
            // 
            this.txt_Title.Location = new System.Drawing.Point(422, 296);
            this.txt_Title.Name = "txt_Title";
            this.txt_Title.Size = new System.Drawing.Size(250, 20);
            this.txt_Title.TabIndex = 5;
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.AutoSize = true;
            this.lbl_Phone.Location = new System.Drawing.Point(12, 325);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Text = "Phone:";
            // 
            // txt_Phone
            // 
            this.txt_Phone.Location = new System.Drawing.Point(80, 322);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.Size = new System.Drawing.Size(250, 20);
            this.txt_Phone.TabIndex = 6;
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Location = new System.Drawing.Point(350, 325);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Text = "E-mail:";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(422, 322);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new System.Drawing.Size(250, 20);
            this.txt_Email.TabIndex = 7;
            // 
            // lbl_County
            // 
            this.lbl_County.AutoSize = true;
            this.lbl_County.Location = new System.Drawing.Point(12, 351);
            this.lbl_County.Name = "lbl_County";
            this.lbl_County.Text = "County:";
            // 
            // txt_County
            // 
            this.txt_County.Location = new System.Drawing.Point(80, 348);
            this.txt_County.Name = "txt_County";
            this.txt_County.Size = new System.Drawing.Size(250, 20);
            this.txt_County.TabIndex = 8;
            // 
            // lbl_Comments
            // 
            this.lbl_Comments.AutoSize = true;
            this.lbl_Comments.Location = new System.Drawing.Point(12, 377);
            this.lbl_Comments.Name = "lbl_Comments";
            this.lbl_Comments.Text = "Comments:";
            // 
            // txt_Comments
            // 
            this.txt_Comments.Location = new System.Drawing.Point(80, 374);
            this.txt_Comments.Multiline = true;
            this.txt_Comments.Name = "txt_Comments";
            this.txt_Comments.Size = new System.Drawing.Size(592, 60);
            this.txt_Comments.TabIndex = 9;
            // 
            // btn_New
            // 
            this.btn_New.Location = new System.Drawing.Point(435, 444);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(75, 23);
            this.btn_New.TabIndex = 10;
            this.btn_New.Text = "New";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(516, 444);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 11;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(597, 444);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 12;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // PhoneListForm
            // 
            this.ClientSize = new System.Drawing.Size(684, 479);
            this.Controls.Add(this.lbl_Search);
            this.Controls.Add(this.txt_Search);
            this.Controls.Add(this.dg_PhoneList);
            this.Controls.Add(this.lbl_FirstName);
            this.Controls.Add(this.txt_FirstName);
            this.Controls.Add(this.lbl_LastName);
            this.Controls.Add(this.txt_LastName);
            this.Controls.Add(this.lbl_Company);
            this.Controls.Add(this.txt_Company);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.txt_Title);
            this.Controls.Add(this.lbl_Phone);
            this.Controls.Add(this.txt_Phone);
            this.Controls.Add(this.lbl_Email);
            this.Controls.Add(this.txt_Email);
            this.Controls.Add(this.lbl_County);
            this.Controls.Add(this.txt_County);
            this.Controls.Add(this.lbl_Comments);
            this.Controls.Add(this.txt_Comments);
            this.Controls.Add(this.btn_New);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PhoneListForm";
            this.Text = "Address Book";
            this.Load += new System.EventHandler(this.PhoneListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_PhoneList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
