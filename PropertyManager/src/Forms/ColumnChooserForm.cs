/*
 * Lets the user choose which columns of a given grid are shown, using a checked list of the grid's
 * non-image column headers. ListType picks which saved list in the property list is edited: the
 * list view's columns or the printed columns. OK updates that list by header text and closes with
 * OK. The grid itself is not changed here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
    public class ColumnChooserForm : Form
    {
        private Label lbl_Message;
        private CheckedListBox lst_Columns;
        private Button btn_OK;
        private Button btn_Cancel;

        //"List" edits the property list's columns, anything else the printed columns
        public string ListType = "";
        private DataGridView dg_Columns;

        public ColumnChooserForm(DataGridView dg)
        {
            InitializeComponent();
            // The grid only supplies the column headers. ListType must be set before Load, because
            // both Load and OK read it.
            dg_Columns = dg;
        }

        private List<string> GetColumnList()
        {
            if (ListType == "List")
                return Globals.obj_PropertyList.VisibleListColumns;
            return Globals.obj_PropertyList.VisiblePrintColumns;
        }

        //Offers every text column; the image columns (photo, notes) are left out
        private void ColumnChooserForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A column starts checked when its header text is in the chosen list. Names in the
                // list that have no matching grid column are not offered.
                foreach (DataGridViewColumn col in dg_Columns.Columns)
                {
                    if (!(col is DataGridViewImageColumn))
                        lst_Columns.Items.Add(col.HeaderText, GetColumnList().Contains(col.HeaderText));
                }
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
                // Unchecked headers are removed and newly checked ones are appended at the end. A
                // header already present keeps its position and is never added twice.
                List<string> arr_Columns = GetColumnList();
                for (int i = 0; i < lst_Columns.Items.Count; i++)
                {
                    string str_Column = lst_Columns.Items[i].ToString();
                    if (!lst_Columns.GetItemChecked(i))
                        arr_Columns.Remove(str_Column);
                    else if (!arr_Columns.Contains(str_Column))
                        arr_Columns.Add(str_Column);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Globals.ThrowError(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new System.Windows.Forms.Label();
            this.lst_Columns = new System.Windows.Forms.CheckedListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = true;
            this.lbl_Message.Location = new System.Drawing.Point(12, 9);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(260, 13);
            this.lbl_Message.Text = "Check the columns to show:";
            // 
            // lst_Columns
            // 
            this.lst_Columns.CheckOnClick = true;
            this.lst_Columns.Location = new System.Drawing.Point(12, 28);
            this.lst_Columns.Name = "lst_Columns";
            this.lst_Columns.Size = new System.Drawing.Size(260, 334);
            this.lst_Columns.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(116, 372);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(197, 372);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // ColumnChooserForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 407);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.lst_Columns);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnChooserForm";
            this.ShowInTaskbar = false;
            this.Text = "Choose Columns";
            this.Load += new System.EventHandler(this.ColumnChooserForm_Load);
            this.ResumeLayout(false);
        }
    }
}
