using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class CountyListForm : Form
    {
        public bool NowClosing = false;
    }
}
