using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PropertyDetailForm : Form
    {
        public string str_PropertyID = "";
        public Objects.Property obj_CurrentProperty;
        public TextBox txt_MapNumber = new TextBox();
        public bool SaveProperty() { return false; }
        public void LoadPropertyForm() { }
    }
}
