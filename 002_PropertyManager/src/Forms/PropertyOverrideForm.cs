using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PropertyOverrideForm : Form
    {
        public Label lbl_Message = new Label();
        public CheckBox chk_DoForAll = new CheckBox();
    }
}
