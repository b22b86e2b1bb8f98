using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class AlarmDetailsForm : Form
    {
        public string AlertID = "";
    }
}
