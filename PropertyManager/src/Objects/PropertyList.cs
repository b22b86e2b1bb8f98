/*
 * Groups the properties, counties, alerts and phone entries with the list column layout, the
 * visible columns and a budget total in one object. Every collection is created empty, so a fresh
 * instance never yields null lists. The setters replace whole lists, and nothing here keeps the
 * lists consistent with each other.
 */
using System;
using System.Collections.Generic;

namespace PropertyManager.Objects
{
    /// <summary>
    /// The root of the project's data; XmlSerializer saves it as PropertyData.xml
    /// </summary>
    public class PropertyList
    {
        private List<Property> arr_Properties = new List<Property>();
        public List<Property> Properties
        {
            get { return arr_Properties; }
            set { arr_Properties = value; }
        }

        private List<County> arr_Counties = new List<County>();
        public List<County> Counties
        {
            get { return arr_Counties; }
            set { arr_Counties = value; }
        }

        private List<Alert> arr_Alerts = new List<Alert>();
        public List<Alert> Alerts
        {
            get { return arr_Alerts; }
            set { arr_Alerts = value; }
        }

        private List<PhoneEntry> arr_PhoneList = new List<PhoneEntry>();
        public List<PhoneEntry> PhoneList
        {
            get { return arr_PhoneList; }
            set { arr_PhoneList = value; }
        }

        /// <summary>
        /// Nothing in this class ties the number of widths to any column count, so code applying
        /// them must check the length first.
        /// </summary>
        private List<int> arr_ColumnWidths = new List<int>();
        public List<int> ColumnWidths
        {
            get { return arr_ColumnWidths; }
            set { arr_ColumnWidths = value; }
        }

        /// <summary>
        /// Kept as a separate list from ColumnWidths, so the two can differ in length; readers must
        /// check both.
        /// </summary>
        private List<int> arr_ColumnDisplayIndecies = new List<int>();
        public List<int> ColumnDisplayIndecies
        {
            get { return arr_ColumnDisplayIndecies; }
            set { arr_ColumnDisplayIndecies = value; }
        }

        /// <summary>
        /// Stored apart from VisiblePrintColumns, so changing which columns the list shows leaves
        /// the print selection as it was.
        /// </summary>
        private List<string> arr_VisibleListColumns = new List<string>();
        public List<string> VisibleListColumns
        {
            get { return arr_VisibleListColumns; }
            set { arr_VisibleListColumns = value; }
        }

        private List<string> arr_VisiblePrintColumns = new List<string>();
        public List<string> VisiblePrintColumns
        {
            get { return arr_VisiblePrintColumns; }
            set { arr_VisiblePrintColumns = value; }
        }

        /// <summary>
        /// Stored as decimal, so budget sums add exactly in base ten, e.g. 0.10 + 0.20 gives
        /// exactly 0.30.
        /// </summary>
        private decimal dbl_TotalBudgeted = 0;
        public decimal TotalBudgeted
        {
            get { return dbl_TotalBudgeted; }
            set { dbl_TotalBudgeted = value; }
        }
    }
}
