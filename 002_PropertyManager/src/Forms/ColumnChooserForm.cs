using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class ColumnChooserForm : Form
    {
        public string ListType = "";
        public ColumnChooserForm(DataGridView dg) { }
    }
}
