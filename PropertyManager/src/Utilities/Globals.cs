using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace PropertyManager.Utilities
{
	/// <summary>
	/// Acts as a global library that contains all methods, collections and variables
	/// used in the application
	/// </summary>
    public static class Globals
    {
		/// <summary>
		/// Holds the main form object. This is not cleared when closed and should'nt be.
		/// </summary>
        public static MainForm frm_Main;
		/// <summary>
		/// Displays an error window from the erro passed
		/// </summary>
		/// <param name="err">Exception received from a catch statement</param>
		/// <param name="str_Module">The Module recieving the error</param>
		public static void ThrowError(Exception err, string str_Module)
		{
			// This combined text is built but never shown; the dialog gets the message, module and
			// stack trace separately.
			string str_Err = str_Module + ": " + err.Source + ":" + err.Message + "\r\n\r\n" + err.StackTrace.ToString();
			PropertyManager.Forms.ErrorForm frm_Error = new PropertyManager.Forms.ErrorForm();
			frm_Error.txt_Message.Text = err.Message;
			frm_Error.txt_Module.Text = str_Module;
			// An exception that was never thrown has a null StackTrace, and this call then raises
			// NullReferenceException.
			frm_Error.txt_Details.Text = err.StackTrace.ToString();
			frm_Error.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			frm_Error.ShowDialog();
		}
		/// <summary>
		/// The object containing all properties
		/// </summary>
		public static PropertyManager.Objects.PropertyList obj_PropertyList = new PropertyManager.Objects.PropertyList();
		/// <summary>
		/// Contains all mappings from update excel sheets
		/// </summary>
		public static PropertyManager.Objects.FieldMapping obj_FieldMapping = new PropertyManager.Objects.FieldMapping();
		/// <summary>
		/// Create a new Guid
		/// </summary>
		/// <returns>Guid string</returns>
		public static string GetNewGUID()
		{
			return Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Shortcut to set theme colors
		/// </summary>
		public static Color ThemeColor1 = Color.SteelBlue;
		public static Color ThemeColor2 = Color.FromArgb(57,107,134);
		public static Color ThemeColor3 = Color.FromArgb(1, 188, 198);
		/// <summary>
		/// Used to check if 2 dates are the same
		/// </summary>
		/// <param name="Date1"></param>
		/// <param name="Date2"></param>
		/// <returns></returns>
		public static bool IsSameDay(DateTime Date1, DateTime Date2)
		{
			if (Date1.Year == Date2.Year && Date1.Month == Date2.Month && Date1.Day == Date2.Day)
				return true;
			else
				return false;
		}
        /// <summary>
        /// Used to check if 2 addresses are the same by comparing their first five characters
        /// </summary>
        /// <param name="Address1"></param>
        /// <param name="Address2"></param>
        /// <returns></returns>
		public static bool AreAddressesSame(string Address1, string Address2)
		{
			bool bln_AddressMatch = false;
			// Both strings need at least five characters; shorter addresses never match, even when
			// they are identical.
			if (Address1.Length > 4 && Address2.Length > 4)
			{
                if (Address1.Substring(0, 5).ToLower() == Address2.Substring(0, 5).ToLower())
                    bln_AddressMatch = true;
			}
			return bln_AddressMatch;
		}
		/// <summary>
		/// Returns whether a string is a number or not
		/// </summary>
		/// <param name="text">The text to check</param>
		/// <returns></returns>
		public static bool IsNumeric(string text)
        {
            try
            {
                // This uses the current culture, so group separators such as "1,000" count as
                // numeric.
                decimal a = decimal.Parse(text);
                return true;
            }
            catch
            {
                return false;
            }
        }
		/// <summary>
		/// Returns whehter a string is a realy dt or not
		/// </summary>
		/// <param name="value">text to check</param>
		/// <returns></returns>
        public static bool IsDateTime(object value)
        {
            try
            {
                // Only a FormatException is caught, so other parse failures still propagate to the
                // caller.
                if (value == null)
                    return false;

                DateTime date = DateTime.Parse(value.ToString());
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the XML Data file path
        /// </summary>
        /// <returns></returns>
        public static string GetPropertyListFile()
        {
            
            // The file name is joined directly onto the settings directory, so that setting should
            // not end with a backslash.
            return Properties.Settings.Default.DatabaseDirectory + "\\PropertyData.xml";
        }
        /// <summary>
        /// Gets the Mapping file path
        /// </summary>
        /// <returns></returns>
        public static string GetMappedFieldFile()
        {
            return Properties.Settings.Default.DatabaseDirectory + "\\MappedFields.xml";
        }
        /// <summary>
        /// Returns the character for a key code
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        public static string KeycodeToChar(int keyCode)
        {
            Keys key = (Keys)keyCode;

            switch (key)
            {
                case Keys.Add:
                    return "+";
                case Keys.Decimal:
                    return ".";
                case Keys.Divide:
                    return "/";
                case Keys.Multiply:
                    return "*";
                case Keys.OemBackslash:
                    return @"\";
                case Keys.OemCloseBrackets:
                    return "]";
                case Keys.OemMinus:
                    return "-";
                case Keys.OemOpenBrackets:
                    return "[";
                case Keys.OemPeriod:
                    return ".";
                case Keys.OemPipe:
                    return "|";
                case Keys.OemQuestion:
                    return "/";
                case Keys.OemQuotes:
                    return "\"";
                case Keys.OemSemicolon:
                    return ";";
                case Keys.Oemcomma:
                    return ",";
                case Keys.Oemplus:
                    return "+";
                case Keys.Oemtilde:
                    return "`";
                case Keys.Separator:
                    return "-";
                case Keys.Subtract:
                    return "-";
                case Keys.D0:
                    return "0";
                case Keys.D1:
                    return "1";
                case Keys.D2:
                    return "2";
                case Keys.D3:
                    return "3";
                case Keys.D4:
                    return "4";
                case Keys.D5:
                    return "5";
                case Keys.D6:
                    return "6";
                case Keys.D7:
                    return "7";
                case Keys.D8:
                    return "8";
                case Keys.D9:
                    return "9";
                case Keys.Space:
                    return " ";
            }
            // Keys without an entry above come back as their enum name, for example "A" or "F1".
            return key.ToString();
        }
		/// <summary>
		/// Used to retrive images from sqlserver compact edition. The database doesnt
		/// hold onto the images but rather holds a path to them - therefore are cwe can
		/// store those images in our local application data directory.
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns></returns>
        public static Image GetImageCopy(string FileName)
        {
            Image NewImage;
            try
            {
                // Image.FromFile keeps the file locked until the image is disposed; drawing it
                // into a new bitmap and disposing the original frees the file and leaves a copy
                // that does not depend on it.
                Image ImageToCopy = Image.FromFile(FileName);
                Bitmap bitmap = new Bitmap(ImageToCopy.Width,ImageToCopy.Height);
                Graphics g = Graphics.FromImage(bitmap);
                g.DrawImage(ImageToCopy, new Rectangle(0, 0, ImageToCopy.Width, ImageToCopy.Height));
                NewImage = bitmap.Clone() as Image;
                g.Dispose();
                ImageToCopy.Dispose();
                bitmap.Dispose();
                
            }
            catch (Exception err)
            {
                string strErr = err.Message;
                // Any failure, such as a missing or unreadable file, returns null instead of
                // throwing.
                NewImage = null;
            }
            return NewImage;
        }

        public static PropertyManager.Objects.ZipcodeList obj_ZipcodeList = new PropertyManager.Objects.ZipcodeList();

        public static string str_ZipcodeFile = System.Windows.Forms.Application.StartupPath + "\\zips.xml";
        public static decimal dbl_TotalBought = 0;
		public static decimal dbl_TotalBudgeted = 0;
        public static int int_RemainingProperties = 0;
        public static List<string> arr_CurrentSalesDates = new List<string>();
        public static string str_TotalBudgetText = "";
        public static string str_TotalBoughtText = "";
        public static string str_RemainingPropertiesText = "";
        public static string CurrentFont = "Times New Roman";

        public static bool bln_PropertyNotFoundShown = false;
  }
}
