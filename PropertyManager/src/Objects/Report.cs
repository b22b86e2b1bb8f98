using System;
using System.Collections.Generic;

namespace PropertyManager.Objects
{
	/// <summary>
	/// Manages all reports
	/// </summary>
	public class Report
	{
		/// <summary>
		/// Gets or sets the report type
		/// </summary>
		public string ReportType
		{
			get { return str_ReportType; }
			set { str_ReportType = value; }
		}
		/// <summary>
		/// Gets or seths the report items
		/// </summary>
		public List<PropertyManager.Objects.ReportItem> ReportItems
		{
			get { return arr_ReportItems; }
			set { arr_ReportItems = value; }
		}
		/// <summary>
		/// Gets or sets the total bought
		/// </summary>
		public decimal BoughtTotal
		{
			get { return dbl_BoughtTotal; }
			set { dbl_BoughtTotal = value; }
		}
		/// <summary>
		/// Gets or sets the total redeemed
		/// </summary>
		public decimal RedeemedTotal
		{
			get { return dbl_RedeemedTotal; }
			set { dbl_RedeemedTotal = value; }
		}
		/// <summary>
		/// Gets or sets the net profit
		/// </summary>
		public decimal NetProfitTotal
		{
			get { return dbl_NetProfitTotal; }
			set { dbl_NetProfitTotal = value; }
		}
		/// <summary>
		/// Gets or sets the county filter
		/// </summary>
		public string CountyFilter
		{
			get { return str_CountyFilter; }
			set { str_CountyFilter = value; }
		}
		/// <summary>
		/// Gets or sets the date start filter
		/// </summary>
		public string DateStartFilter
		{
			get { return str_DateStartFilter; }
			set { str_DateStartFilter = value; }
		}
		/// <summary>
		/// Gets or sets the date end filter
		/// </summary>
		public string DateEndFilter
		{
			get {return str_DateEndFilter;}
			set {str_DateEndFilter = value;}
		}
		/// <summary>
		/// Generates the report items
		/// </summary>
		public void GenerateReport()
		{
			PropertyManager.Objects.ReportItem obj_ReportItem;
			// With no usable filter the range runs 100 years either side of now, which in effect
			// matches every date.
			DateTime dt_StartDate = DateTime.Now.AddYears(-100),dt_EndDate = DateTime.Now.AddYears(100);
			arr_ReportItems = new List<ReportItem>();
			//Convert start filter to dt
			if (PropertyManager.Utilities.Globals.IsDateTime(str_DateStartFilter))
			{
				DateTime dt_Date = Convert.ToDateTime(str_DateStartFilter);
				// The start filter is moved to midnight and the end filter to 23:59:59, so both
				// days are included in full; for example 1/5 to 1/5 covers the whole of that day.
				dt_StartDate = new DateTime(dt_Date.Year, dt_Date.Month, dt_Date.Day, 0, 0, 0);
			}
			//Convert end filter to dt
			if (PropertyManager.Utilities.Globals.IsDateTime(str_DateEndFilter))
			{
				DateTime dt_Date = Convert.ToDateTime(str_DateEndFilter);
				dt_EndDate = new DateTime(dt_Date.Year, dt_Date.Month, dt_Date.Day, 23, 59, 59);
			}
			bool bln_FilterMatched = false;

			// Totals start again from zero with the item list, so a second run on one instance
			// gives the same sums as a first.
			dbl_BoughtTotal = 0;
			dbl_RedeemedTotal = 0;
			dbl_NetProfitTotal = 0;
			foreach (PropertyManager.Objects.Property obj_Property in PropertyManager.Utilities.Globals.obj_PropertyList.Properties)
			{
				//This could be more clean, but this is clearer
				bln_FilterMatched = false;
				//--PORFOLIO,ALL PROPERTIES FILTER--//
				if (str_ReportType == "Portfolio" || str_ReportType == "All Properties")
				{
					//check to make sure all of the main requirements are true
					//Date Criteria: Properties must lie wtihing the start and end date
					//County Criteria: Property must lie within the selected county
					if (dt_StartDate.CompareTo(obj_Property.SalesDate) <= 0 
						&& dt_EndDate.CompareTo(obj_Property.SalesDate) >= 0
						&& (obj_Property.CountyName == str_CountyFilter || str_CountyFilter == "All"))
					{
						if (str_ReportType == "Portfolio")
                        {
                            // Portfolio keeps only properties that are still open, meaning not
                            // redeemed and not taken as capital gains, and that had money paid on
                            // them.
                            if (obj_Property.RedeemedType != "Redeemed" && obj_Property.RedeemedType != "Capital Gains")
                            {
                                if (obj_Property.Bought > 0)
                                    bln_FilterMatched = true;
                            }
                        }
						else if (str_ReportType == "All Properties")
						{
							bln_FilterMatched = true;
						}
					}
				}
				else
				{
					//--REDEEM,CAPITAL GAINS FILTER--//
					//check to make sure all of the main requirements are true
					//Date Criteria: Properties must lie wtihing the start and end date
					//County Criteria: Property must lie within the selected county
					if (dt_StartDate.CompareTo(obj_Property.RedeemedDate) <= 0
						&& dt_EndDate.CompareTo(obj_Property.RedeemedDate) >= 0
						&& (obj_Property.CountyName == str_CountyFilter || str_CountyFilter == "All"))
					{
						if (str_ReportType == "Redeemed")
						{
							if(obj_Property.Bought > 0 && obj_Property.RedeemedType == "Redeemed")
								bln_FilterMatched = true;
						}
						else if (str_ReportType == "Capital Gains")
						{
							if(obj_Property.Bought > 0 && obj_Property.RedeemedType == "Capital Gains")
								bln_FilterMatched = true;
						}
					}
				}
				//If all of the above criteria has been met, add it to the report items
				if (bln_FilterMatched)
				{
					obj_ReportItem = new ReportItem();
					obj_ReportItem.ID = obj_Property.GUID;
					obj_ReportItem.County = obj_Property.CountyName;
					obj_ReportItem.SalesDate = obj_Property.SalesDate;
					obj_ReportItem.ParcelNumber = obj_Property.MapNumber;
					obj_ReportItem.Bought = obj_Property.Bought;
					obj_ReportItem.Redeemed = obj_Property.RedeemedAmount;
					obj_ReportItem.RedeemedDate = obj_Property.RedeemedDate;
					obj_ReportItem.SoldDate = obj_Property.SalesDate;
					// Net profit is the redeemed amount minus the amount bought; for example,
					// redeemed 1,150 minus bought 1,000 gives 150, and an unredeemed property
					// comes out negative.
					obj_ReportItem.NetProfit = obj_Property.RedeemedAmount - obj_Property.Bought;

					this.dbl_BoughtTotal += obj_ReportItem.Bought;
					this.dbl_RedeemedTotal += obj_ReportItem.Redeemed;
					this.dbl_NetProfitTotal += obj_ReportItem.NetProfit;

					arr_ReportItems.Add(obj_ReportItem);
				}
			}
        }

        private string str_ReportType = "";
        private List<PropertyManager.Objects.ReportItem> arr_ReportItems = new List<ReportItem>();
        private decimal dbl_BoughtTotal = 0;
        private decimal dbl_RedeemedTotal = 0;
        private decimal dbl_NetProfitTotal = 0;
        private string str_CountyFilter = "";
        private string str_DateStartFilter = "";
        private string str_DateEndFilter = "";
    }
}
