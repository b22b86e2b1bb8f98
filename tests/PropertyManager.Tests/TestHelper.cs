using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PropertyManager;
using PropertyManager.Objects;
using PropertyManager.Properties;
using PropertyManager.Utilities;

namespace PropertyManager.Tests
{
    /// <summary>
    /// Gives each test its own data folders and empty data, and answers modal windows as a user would.
    /// </summary>
    public static class TestHelper
    {
        public static string NewDataFolder()
        {
            string str_Dir = Path.Combine(Path.GetTempPath(), "pm-tests", Guid.NewGuid().ToString("N"));
            Settings.Default.DatabaseDirectory = str_Dir;
            Settings.Default.PhotoDirectory = Path.Combine(str_Dir, "Photos");
            Settings.Default.DocumentDirectory = Path.Combine(str_Dir, "Documents");
            Directory.CreateDirectory(Settings.Default.PhotoDirectory);
            Directory.CreateDirectory(Settings.Default.DocumentDirectory);
            Settings.Default.AlarmsEnabled = false;
            Globals.obj_PropertyList = new PropertyList();
            // The runner's folder is not the program's: zips.xml ships beside PropertyManager.exe
            Globals.str_ZipcodeFile = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "zips.xml");
            return str_Dir;
        }

        public static County AddCounty(string Name, DateTime SaleDate)
        {
            County obj_County = new County();
            obj_County.CountyName = Name;
            obj_County.OfficeState = "Florida";
            SalesDate obj_Date = new SalesDate();
            obj_Date.CurrentSalesDate = SaleDate;
            obj_County.SalesDates.Add(obj_Date);
            Globals.obj_PropertyList.Counties.Add(obj_County);
            return obj_County;
        }

        public static Property AddProperty(County obj_County, string MapNumber)
        {
            Property obj_Property = new Property();
            obj_Property.MapNumber = MapNumber;
            obj_Property.CountyName = obj_County.CountyName;
            obj_Property.SalesDate = obj_County.SalesDates[0].CurrentSalesDate;
            Globals.obj_PropertyList.Properties.Add(obj_Property);
            return obj_Property;
        }

        /// <summary>
        /// Until the returned timer is stopped, each open window of type T is answered with the
        /// given result, as a click on its button would.
        /// </summary>
        public static Timer Answer<T>(DialogResult Result) where T : Form
        {
            return Answer(typeof(T), Result);
        }

        public static Timer Answer(Type FormType, DialogResult Result)
        {
            Timer tmr = new Timer();
            tmr.Interval = 50;
            tmr.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (FormType.IsInstanceOfType(frm) && frm.Visible && frm.Modal)
                    {
                        frm.DialogResult = Result;
                        break;
                    }
                }
            };
            tmr.Start();
            return tmr;
        }

        /// <summary>
        /// Until the returned timer is stopped, runs Act once on each new open modal window of type T;
        /// the timer's Tag lists the windows acted on.
        /// </summary>
        public static Timer OnModal<T>(Action<T> Act) where T : Form
        {
            List<Form> arr_Done = new List<Form>();
            Timer tmr = new Timer();
            tmr.Interval = 50;
            tmr.Tag = arr_Done;
            tmr.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is T && frm.Visible && frm.Modal && !arr_Done.Contains(frm))
                    {
                        arr_Done.Add(frm);
                        Act((T)frm);
                        break;
                    }
                }
            };
            tmr.Start();
            return tmr;
        }

        /// <summary>
        /// Answers Mono's open/save file dialog: types FileName and clicks Save or Open. Other windows
        /// are left to their own answers.
        /// </summary>
        public static Timer AnswerFileDialog(string FileName)
        {
            return TestHelper.OnModal<Form>(delegate (Form frm)
            {
                Button btn_Accept = null;
                foreach (Control ctl in frm.Controls)
                {
                    if (ctl is ComboBox && ((ComboBox)ctl).DropDownStyle == ComboBoxStyle.DropDown)
                        ctl.Text = FileName;
                    if (ctl is Button && (ctl.Text == "Save" || ctl.Text == "Open"))
                        btn_Accept = (Button)ctl;
                }
                if (btn_Accept != null)
                    btn_Accept.PerformClick();
            });
        }

        public static T Find<T>(Control ctl_Parent, string Name) where T : Control
        {
            return (T)ctl_Parent.Controls.Find(Name, true)[0];
        }

        // The private field Name of obj
        public static T Member<T>(object obj, string Name)
        {
            return (T)obj.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-down items.
        public static ToolStripMenuItem MenuItem(ToolStripItemCollection Items, string Name)
        {
            foreach (ToolStripItem obj_Item in Items)
            {
                ToolStripMenuItem mnu_Item = obj_Item as ToolStripMenuItem;
                if (mnu_Item == null) continue;
                if (mnu_Item.Name == Name) return mnu_Item;
                ToolStripMenuItem mnu_Found = MenuItem(mnu_Item.DropDownItems, Name);
                if (mnu_Found != null) return mnu_Found;
            }
            return null;
        }

        /// <summary>
        /// Starts the main window on the data already saved in the data folder, closing the trial notice.
        /// </summary>
        public static MainForm StartMainForm()
        {
            LocalDataHelper.SavePropertyList(Globals.GetPropertyListFile());
            Timer tmr = Answer<PropertyManager.Forms.TrialNotificationForm>(DialogResult.OK);
            MainForm frm_Main = new MainForm();
            frm_Main.Show();
            tmr.Stop();
            Application.DoEvents();
            return frm_Main;
        }

        public static void Close(MainForm frm_Main)
        {
            frm_Main.Close();
            frm_Main.Dispose();
        }
    }
}
