/*
 * Carries one sales date record with a generated identifier and a set of milestone dates, each
 * paired with a Done flag. Every date starts as 1 January 1900, which callers such as the sales
 * date item treat as "not set" by checking for year 1900.
 */
using System;

namespace PropertyManager.Objects
{
    public class SalesDate
    {
        /// <summary>
        /// A fresh identifier comes from Globals.GetNewGUID when the object is created; the setter
        /// lets a loaded record overwrite it.
        /// </summary>
        private string str_GUID = Utilities.Globals.GetNewGUID();
        public string GUID
        {
            get { return str_GUID; }
            set { str_GUID = value; }
        }
        
        /// <summary>
        /// The year 1900 default acts as the unset marker, so a real date in 1900 would be shown as
        /// missing by the tooltip code.
        /// </summary>
        private DateTime dt_Sales = new DateTime( 1900, 1, 1 );
        public DateTime CurrentSalesDate
        {
            get { return dt_Sales; }
            set { dt_Sales = value; }
        }

        /// <summary>
        /// Each Done flag defaults to false and is stored separately from its date; nothing here
        /// ties the flag to whether the date is set.
        /// </summary>
        private bool bln_Sales = false;
        public bool CurrentSalesDateDone
        {
            get { return bln_Sales; }
            set { bln_Sales = value; }
        }

        /// <summary>
        /// Redemption, tax due, deed application, foreclosure, file deed, next sales and
        /// registration dates all follow the same pattern of a 1900 default plus a Done flag.
        /// </summary>
        private DateTime dt_RedemptionDate = new DateTime( 1900, 1, 1 );
		public DateTime RedemptionDate
		{
			get { return dt_RedemptionDate; }
			set { dt_RedemptionDate = value; }
		}
		
		private bool bln_RedemptionDate = false;
        public bool RedemptionDateDone
        {
            get { return bln_RedemptionDate; }
            set { bln_RedemptionDate = value; }
        }
		
		/// <summary>
		/// PurchaseDate follows the same pattern, but the sales date tooltip does not list it.
		/// </summary>
		private DateTime dt_PurchaseDate = new DateTime( 1900, 1, 1 );
        public DateTime PurchaseDate
		{
			get { return dt_PurchaseDate; }
			set { dt_PurchaseDate = value; }
		}
		
		private bool bln_PurchaseDate = false;
        public bool PurchaseDateDone
        {
            get { return bln_PurchaseDate; }
            set { bln_PurchaseDate = value; }
        }
		
		private DateTime dt_TaxDueDate = new DateTime( 1900, 1, 1 );
        public DateTime TaxDueDate
		{
			get { return dt_TaxDueDate; }
			set { dt_TaxDueDate = value; }
		}
		
		private bool bln_TaxDueDate = false;
        public bool TaxDueDateDone
        {
            get { return bln_TaxDueDate; }
            set { bln_TaxDueDate = value; }
        }
		
		private DateTime dt_DeedApplication = new DateTime( 1900, 1, 1 );
        public DateTime DeedApplication
		{
			get { return dt_DeedApplication; }
			set { dt_DeedApplication = value; }
		}
		
		private bool bln_DeedApplication = false;
        public bool DeedApplicationDone
        {
            get { return bln_DeedApplication; }
            set { bln_DeedApplication = value; }
        }
		
		private DateTime dt_ForeclosureDate = new DateTime( 1900, 1, 1 );
        public DateTime ForeclosureDate
		{
			get { return dt_ForeclosureDate; }
			set { dt_ForeclosureDate = value; }
		}
		
		private bool bln_ForeclosureDate = false;
        public bool ForeclosureDateDone
        {
            get { return bln_ForeclosureDate; }
            set { bln_ForeclosureDate = value; }
        }
		
		private DateTime dt_FileDeed = new DateTime( 1900, 1, 1 );
        public DateTime FileDeed
		{
			get { return dt_FileDeed; }
			set { dt_FileDeed = value; }
		}
		
		private bool bln_FileDeed = false;
        public bool FileDeedDone
        {
            get { return bln_FileDeed; }
            set { bln_FileDeed = value; }
        }
		
		private DateTime dt_NextSalesDate = new DateTime( 1900, 1, 1 );
        public DateTime NextSalesDate
		{
			get { return dt_NextSalesDate; }
			set { dt_NextSalesDate = value; }
		}
		
		private bool bln_NextSalesDate = false;
        public bool NextSalesDateDone
        {
            get { return bln_NextSalesDate; }
            set { bln_NextSalesDate = value; }
        }
		
		/// <summary>
		/// Like the other dates, RegistrationDate reads as unset while its year is 1900.
		/// </summary>
		private DateTime dt_RegistrationDate = new DateTime( 1900, 1, 1 );
        public DateTime RegistrationDate
		{
			get { return dt_RegistrationDate; }
			set { dt_RegistrationDate = value; }
		}
		
		private bool bln_RegistrationDate = false;
        public bool RegistrationDateDone
        {
            get { return bln_RegistrationDate; }
            set { bln_RegistrationDate = value; }
        }


    }
}
