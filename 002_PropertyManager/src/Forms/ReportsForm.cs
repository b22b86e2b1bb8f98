using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class ReportsForm : Form
    {
        public string ReportType = "";
    }
}
