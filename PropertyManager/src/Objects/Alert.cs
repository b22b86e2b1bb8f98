/*
 * Holds one alert or county deadline as plain properties. DaysLeft is computed from Deadline and
 * marked XmlIgnore, so it is recalculated on each read and never stored.
 */
using System;
using System.Xml.Serialization;

namespace PropertyManager.Objects
{
    /// <summary>
    /// A user alert (CountyID "") or a county deadline (CountyID is the county's GUID)
    /// </summary>
    public class Alert : BaseEntry
    {
        private String str_Description = "";
        public String Description
        {
            get { return str_Description; }
            set { str_Description = value; }
        }

        private String str_CountyID = "";
        public String CountyID
        {
            get { return str_CountyID; }
            set { str_CountyID = value; }
        }

        /// <summary>
        /// The deadline starts at the moment the object is created, time of day included.
        /// </summary>
        private DateTime dt_Deadline = DateTime.Now;
        public DateTime Deadline
        {
            get { return dt_Deadline; }
            set { dt_Deadline = value; }
        }

        private DateTime dt_SalesDate = new DateTime(1900, 1, 1);
        public DateTime SalesDate
        {
            get { return dt_SalesDate; }
            set { dt_SalesDate = value; }
        }

        [XmlIgnore]
        public int DaysLeft
        {
            // Dates are compared without times, so a deadline tomorrow at 09:00 gives 1, today
            // gives 0 and yesterday gives -1.
            get { return (dt_Deadline.Date - DateTime.Today).Days; }
        }
    }
}
