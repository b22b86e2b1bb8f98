using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PropertyFilterForm : Form
    {
        public TextBox txt_County = new TextBox(), txt_MapNumber = new TextBox(), txt_OwnerName = new TextBox(), txt_Description = new TextBox();
        public ComboBox ddl_Interested = new ComboBox();
        public CheckBox chk_Struck = new CheckBox(), chk_NotStruck = new CheckBox(), chk_OwnerAtProperty = new CheckBox(), chk_HasImprovementValue = new CheckBox(), chk_BoughtFor = new CheckBox();
        public bool NowClosing = false;
        public void ForceClose() { }
    }
}
