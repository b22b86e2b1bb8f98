using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class SalesDateForm : Form
    {
        public Objects.County obj_County;
        public Objects.SalesDate obj_SalesDate;
    }
}
