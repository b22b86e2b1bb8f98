/*
 * Describes one county: office address, contact details, sale procedures, notes and a list of sale
 * dates. Every string field starts as an empty string and both flags start false. The GUID is
 * taken from Globals.GetNewGUID when the object is built and can be replaced through its setter,
 * which lets a stored county be found again by identifier. Two read-only values are derived from
 * the stored fields: CountyAndState joins the name and state, and SalesDate picks the latest date
 * in the list.
 */
using System;
using System.Collections.Generic;
using PropertyManager.Utilities;

namespace PropertyManager.Objects
{

    public class County
    {
        /// <summary>
        /// GetCountyByID and DeleteCountyByID in DatabaseHelper find counties by this value, and
        /// both UpsertCounty overloads return it.
        /// </summary>
        private String str_GUID = Globals.GetNewGUID();
        public String GUID
        {
            get { return str_GUID; }
            set { str_GUID = value; }
        }

        /// <summary>
        /// Example: name "Polk" with state "FL" gives "Polk, FL"; with the state left empty, only
        /// "Polk" is returned.
        /// </summary>
        public String CountyAndState
        {
            get
            {
                if (str_OfficeState != "")
                    return str_CountyName + ", " + str_OfficeState;
                else
                    return str_CountyName;
            }
        }

        /// <summary>
        /// Properties link to a county by copying this name, and lookups such as
        /// GetPropertiesBySalesDate compare it exactly, so renaming a county does not carry over to
        /// properties already stored.
        /// </summary>
        private String str_CountyName = "";
        public String CountyName
        {
            get { return str_CountyName;  }
            set { str_CountyName = value; }
        }

        private String str_OfficeAddress1 = "";
        public String OfficeAddress1
        {
            get { return str_OfficeAddress1; }
            set { str_OfficeAddress1 = value; }
        }

        private String str_OfficeAddress2 = "";
        public String OfficeAddress2
        {
            get { return str_OfficeAddress2; }
            set { str_OfficeAddress2 = value; }
        }

        private String str_OfficeCity = "";
        public String OfficeCity
        {
            get { return str_OfficeCity; }
            set { str_OfficeCity = value; }
        }

        private String str_OfficeState = "";
        public String OfficeState
        {
            get { return str_OfficeState; }
            set { str_OfficeState = value; }
        }

        private String str_OfficeZip = "";
        public String OfficeZip
        {
            get { return str_OfficeZip; }
            set { str_OfficeZip = value; }
        }

        private String str_ContactName = "";
        public String ContactName
        {
            get { return str_ContactName; }
            set { str_ContactName = value; }
        }

        private String str_ContactPhone = "";
        public String ContactPhone
        {
            get { return str_ContactPhone; }
            set { str_ContactPhone = value; }
        }

        private String str_ContactEmail = "";
        public String ContactEmail
        {
            get { return str_ContactEmail; }
            set { str_ContactEmail = value; }
        }

        private String str_SaleLocation = "";
        public String SaleLocation
        {
            get { return str_SaleLocation; }
            set { str_SaleLocation = value; }
        }

        private String str_NewspaperAd = "";
        public String NewspaperAd
        {
            get { return str_NewspaperAd; }
            set { str_NewspaperAd = value; }
        }

        private String str_WebSite = "";
        public String WebSite
        {
            get { return str_WebSite; }
            set { str_WebSite = value; }
        }

        private Boolean bln_RegistrationRequired = false;
        public Boolean RegistrationRequired
        {
            get { return bln_RegistrationRequired; }
            set { bln_RegistrationRequired = value; }
        }

        private Boolean bln_OTCSales = false;
        public Boolean OTCSales
        {
            get { return bln_OTCSales; }
            set { bln_OTCSales = value; }
        }

        private String str_BidMethod = "";
        public String BidMethod
        {
            get { return str_BidMethod; }
            set { str_BidMethod = value; }
        }

        private String str_PaymentType = "";
        public String PaymentType
        {
            get { return str_PaymentType; }
            set { str_PaymentType = value; }
        }

        private String str_MakeCheckTo = "";
        public String MakeCheckTo
        {
            get { return str_MakeCheckTo; }
            set { str_MakeCheckTo = value; }
        }

        private String str_OTCContact = "";
        public String OTCContact
        {
            get { return str_OTCContact; }
            set { str_OTCContact = value; }
        }

        private String str_Notes = "";
        public String Notes
        {
            get { return str_Notes; }
            set { str_Notes = value; }
        }

        /// <summary>
        /// The setter swaps the whole list, and SalesDate always reads the list currently held.
        /// </summary>
        private List<SalesDate> arr_SalesDates = new List<SalesDate>();
        public List<SalesDate> SalesDates
        {
            get { return arr_SalesDates; }
            set { arr_SalesDates = value; }
        }

        /// <summary>
        /// Returns the latest CurrentSalesDate in the list, starting from a value one hundred years
        /// before now, so an empty list gives that far-past date rather than throwing. Example:
        /// dates of 3 March and 10 June yield 10 June.
        /// </summary>
        public DateTime SalesDate
        {
            get 
            {
                DateTime date = DateTime.Now.AddYears(-100);
                foreach (SalesDate obj_SalesDate in arr_SalesDates)
                {
                    // Using <= 0 means an equal date just replaces the current one with the same
                    // value, and a date older than the starting value is never picked.
                    if (DateTime.Compare(date, obj_SalesDate.CurrentSalesDate) <= 0)
                        date = obj_SalesDate.CurrentSalesDate;
                }
                return date;
            }
        }
    }
}
