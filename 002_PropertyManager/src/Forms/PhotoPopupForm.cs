using System;
using System.Windows.Forms;

namespace PropertyManager.Forms
{
    public class PhotoPopupForm : Form
    {

    }
}
