using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class AlarmForm : Form
    {
        public bool FirstTime = false;
        public bool NowClosing = false;
        public void RefreshDailyList(DateTime dt_Date) { }
    }
}
