/*
 * Holds one report row as auto-properties with no logic; until set, strings are null, dates are
 * DateTime.MinValue and amounts are zero.
 */
using System;

namespace PropertyManager.Objects
{
    /// <summary>
    /// One row of a report
    /// </summary>
    public class ReportItem
    {
        public string ID { get; set; }
        public string County { get; set; }
        public string ParcelNumber { get; set; }
        public DateTime SalesDate { get; set; }
        public DateTime RedeemedDate { get; set; }
        public DateTime SoldDate { get; set; }
        public decimal Bought { get; set; }
        public decimal Redeemed { get; set; }
        public decimal NetProfit { get; set; }
    }
}
