/*
 * Holds the fields shared by dated entries: an identifier filled from Globals.GetNewGUID as each
 * object is built, a title, a date and an entry kind. Both constructors set the title and date
 * themselves, while the identifier always comes from the field initializer and can be overwritten
 * through ID.
 */
using System;
using PropertyManager.Utilities;
using System.Xml;
using System.Xml.Serialization;

namespace PropertyManager.Objects
{
    [Serializable()]
    public class BaseEntry
    {
        [Flags]
        public enum EntryType
        {
            Journal, Event, SpecialDay, Appointment, Task, HealthEntry
        }

        private String str_ID = Globals.GetNewGUID();
        public String ID
        {
            get { return str_ID; }
            set { str_ID = value; }
        }

        private String str_Title = "";
        public String Title
        {
            get { return str_Title; }
            set { str_Title = value; }
        }

        private DateTime dt_Entry = DateTime.Now;
        public DateTime ItemDate
        {
            get { return dt_Entry; }
            set { dt_Entry = value; }
        }


        private EntryType obj_Type;
        public EntryType Type
        {
            get { return obj_Type; }
            set { obj_Type = value; }
        }

        [XmlElement("Type")]
        private string MyThingForSerialization
        {
            get { return Type.ToString(); }
        }

        public BaseEntry()
        {
            str_Title = "";
            dt_Entry = DateTime.Now;
        }

        /// <summary>
        /// Title and date come from the arguments, and Type stays at the enum default, Journal,
        /// until it is set.
        /// </summary>
        public BaseEntry(string Title, DateTime EntryDate)
        {
            str_Title = Title;
            dt_Entry = EntryDate;
        }
    }
}
