/*
 * Holds one contact in the phone list, with every text field starting empty and a GUID from
 * Globals.GetNewGUID. The phone number is stripped of punctuation when set and formatted when
 * read, so what is stored and what is shown can differ. DatabaseHelper.GetPhoneList matches its
 * filter against the formatted Phone text, and DeleteContactByID finds entries by GUID.
 */
using System;
using PropertyManager.Utilities;

namespace PropertyManager.Objects
{
    public class PhoneEntry
    {
        private String str_GUID = Globals.GetNewGUID();
        public String GUID
        {
            get { return str_GUID; }
            set { str_GUID = value; }
        }

        private String str_FirstName = "";
        public String FirstName
        {
            get { return str_FirstName; }
            set { str_FirstName = value; }
        }

        private String str_LastName = "";
        public String LastName
        {
            get { return str_LastName; }
            set { str_LastName = value; }
        }

        private String str_Company = "";
        public String Company
        {
            get { return str_Company; }
            set { str_Company = value; }
        }

        private String str_Title = "";
        public String Title
        {
            get { return str_Title; }
            set { str_Title = value; }
        }

        private String str_Phone = "";
        public String Phone
        {
            get 
            {
                // Only ten stored digits are formatted, e.g. "5551234567" gives "(555) 123-4567";
                // any other text is returned as entered.
                if (Globals.IsNumeric(str_Phone) && str_Phone.Length == 10)
                {
                    // Convert.ToInt64 drops a leading zero, but the 0 placeholders pad it back, so
                    // "0123456789" still shows as "(012) 345-6789".
                    return Convert.ToInt64(str_Phone).ToString("(000) 000-0000");
                }
                else
                {
                    return str_Phone;
                }
            }
            set 
            {
                // Only parentheses, spaces and hyphens are removed, so "(555) 123-4567" is stored
                // as "5551234567", while a dot or a leading plus stays and keeps the number
                // unformatted.
                str_Phone = value.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "");
            }
        }

        private String str_Email = "";
        public String Email
        {
            get { return str_Email; }
            set { str_Email = value; }
        }

        private String str_County = "";
        public String County
        {
            get { return str_County; }
            set { str_County = value; }
        }

        private String str_Comments = "";
        public String Comments
        {
            get { return str_Comments; }
            set { str_Comments = value; }
        }
    }
}
