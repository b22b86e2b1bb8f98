/*
 * Reads and edits the in-memory collections held in Globals.obj_PropertyList: properties,
 * counties, alerts and the phone list. No method here runs a database command; most walk their
 * list in order, and the lookups return the first match by GUID, map number, name or sale date.
 * GetFilteredPropertyList also rebuilds summary fields in Globals (totals, remaining-property text
 * and distinct sale dates), so anything showing those reads them after the filter has run. The
 * field-based upserts change a found object in place or add a new one, while the object-based
 * property upserts put the new object at the old one's index, optionally after merging the old
 * values into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using PropertyManager.Objects;

namespace PropertyManager.Utilities
{
    public static class DatabaseHelper
    {
        #region Get Properties
 		
		/// <summary>
		/// Returns the properties that pass every active filter, in list order. Text filters are
		/// case-insensitive substring tests, so an empty string matches every value. The county
		/// text comes from ListCountyFilter when it is non-empty and otherwise from
		/// FormCountyFilter. The Boolean filters only narrow the result when true, and with both
		/// Struck and NotStruck true nothing can pass.
		/// </summary>
		public static SortableBindingList<Property> GetFilteredPropertyList(String PropertyDate, String ListCountyFilter, String FormCountyFilter, string MapNumber, string OwnerName, string Description, String Interested, Boolean Struck, Boolean NotStruck, Boolean OwnerAtProperty, Boolean ImprovementValue, Boolean BoughtFor)
        {
            // The shared summary fields are reset on each call, so after the loop they describe
            // only this filter's result.
            Globals.arr_CurrentSalesDates = new List<String>();
            Globals.dbl_TotalBought = 0;
            Globals.dbl_TotalBudgeted = 0;
            Globals.int_RemainingProperties = 0;
            Globals.str_TotalBudgetText = "";
            Globals.str_TotalBoughtText = "";
            Globals.str_RemainingPropertiesText = "";
            SortableBindingList<Objects.Property> obj_List = new SortableBindingList<Objects.Property>();
            Boolean boolAdd = false;

            foreach (Objects.Property obj_Property in Globals.obj_PropertyList.Properties)
            {
                boolAdd = false;
                // A non-empty ListCountyFilter wins and FormCountyFilter is then ignored; the map,
                // owner and description tests are the same in both branches.
                if (ListCountyFilter != "")
                {
                    if ((obj_Property.CountyName.ToLower().Contains(ListCountyFilter.ToLower())) && (obj_Property.MapNumber.ToLower().Contains(MapNumber.ToLower())) && (obj_Property.OwnerName.ToLower().Contains(OwnerName.ToLower())) && (obj_Property.Description.ToLower().Contains(Description.ToLower())))
                    {
                        boolAdd = true;
                    }
                }
                else
                {
                    if ((obj_Property.CountyName.ToLower().Contains(FormCountyFilter.ToLower())) && (obj_Property.MapNumber.ToLower().Contains(MapNumber.ToLower())) && (obj_Property.OwnerName.ToLower().Contains(OwnerName.ToLower())) && (obj_Property.Description.ToLower().Contains(Description.ToLower())))
                    {
                        boolAdd = true;
                    }
                }

                // Matching runs on the culture's short date text, so a fragment such as "2023"
                // keeps every property whose sale date contains that year.
                if (PropertyDate != "")
                {
                    if (!(obj_Property.SalesDate.ToShortDateString().ToLower().Contains(PropertyDate.ToLower())))
                        boolAdd = false;
                }
                if (Interested != "")
                {
                    // The value "any interest" keeps properties whose Interested text contains
                    // "interest" anywhere; any other value needs an exact match, ignoring case.
                    if (Interested.ToLower() == "any interest")
                    {
                        if (!(obj_Property.Interested.ToLower().Contains("interest")))
                            boolAdd = false;
                    }
                    else
                    {
                        if (obj_Property.Interested.ToLower() != Interested.ToLower())
                            boolAdd = false;
                    }
                }
                if (Struck)
                {
                    // Only the text "yes", in any case, counts as struck; empty or other text
                    // counts as not struck.
                    if (obj_Property.Struck.ToLower() != "yes")
                        boolAdd = false;
                }
                if (NotStruck)
                {
                    if (obj_Property.Struck.ToLower() == "yes")
                        boolAdd = false;
                }
                if (OwnerAtProperty)
                {
                    if (! obj_Property.OwnerLivesAtProperty)
                        boolAdd = false;
                }
                if (ImprovementValue)
                {
                    // Zero and negative amounts both fail this test and the Bought test below.
                    if (obj_Property.ImprovementValue <= 0)
                        boolAdd = false;
                }
                if (BoughtFor)
                {
                    if (obj_Property.Bought <= 0)
                        boolAdd = false;
                }
                // Dates are gathered from every property, including ones filtered out, so
                // arr_CurrentSalesDates ends up holding every distinct sale day in the collection
                // as yyyy-MM-dd, in first-seen order.
                string str_TempDate = obj_Property.SalesDate.ToString("yyyy-MM-dd");
                if (!(Globals.arr_CurrentSalesDates.Contains(str_TempDate)))
                    Globals.arr_CurrentSalesDates.Add(str_TempDate);

                if (boolAdd == true)
                {
                    // Only properties that pass feed the totals. Each text line is appended after
                    // CR LF, so the text begins with a line break. For example, map "12-3" bought
                    // for 1500 adds the line "12-3: $1,500" where the culture groups digits with
                    // commas.
                    if (obj_Property.Bought > 0)
                    {
                        Globals.dbl_TotalBought += obj_Property.Bought;
                        Globals.str_TotalBoughtText = Globals.str_TotalBoughtText + "\r\n" + obj_Property.MapNumber + ": " + obj_Property.Bought.ToString("$#,##0");
                    }
                    if (obj_Property.Budgeted > 0)
                    {
                        Globals.dbl_TotalBudgeted += obj_Property.Budgeted;
                        Globals.str_TotalBudgetText = Globals.str_TotalBudgetText + "\r\n" + obj_Property.MapNumber + ": " + obj_Property.Budgeted.ToString("$#,##0");
                    }
                    // Remaining means budgeted but not yet bought: Budgeted 2000 with Bought 0
                    // adds one to int_RemainingProperties and adds the map number to its text,
                    // while Bought 1800 does not.
                    if ((obj_Property.Budgeted > 0) && (obj_Property.Bought <= 0))
                    {
                        Globals.int_RemainingProperties++;
                        Globals.str_RemainingPropertiesText = Globals.str_RemainingPropertiesText + "\r\n" + obj_Property.MapNumber;
                    }
                    obj_List.Add(obj_Property);
                }
            }
            return obj_List;
        }

        /// <summary>
        /// Matches the exact county name and the sale day, compared as short date strings so the
        /// time of day is ignored. The returned list is new, but its Property objects are the
        /// stored ones, so changing them changes the collection.
        /// </summary>
        public static List<Property> GetPropertiesBySalesDate(County obj_County, SalesDate obj_SalesDate)
        {
            List<Property> arr_Properties = new List<Property>();
            foreach (Property obj_Property in Globals.obj_PropertyList.Properties)
            {
                if ((obj_Property.CountyName == obj_County.CountyName) && (obj_Property.SalesDate.ToShortDateString() == obj_SalesDate.CurrentSalesDate.ToShortDateString()))
                {
                    arr_Properties.Add(obj_Property);
                }
            }
            return arr_Properties;
        }

        #endregion

        /// <summary>
        /// Builds a new binding list from Counties in stored order; the County objects themselves
        /// are shared with the collection.
        /// </summary>
        public static SortableBindingList<County> GetAllCounties()
        {
            SortableBindingList<Objects.County> obj_List = new SortableBindingList<Objects.County>();
            foreach (Objects.County obj_County in Globals.obj_PropertyList.Counties)
                obj_List.Add(obj_County);
            return obj_List;
        }
        #region Upsert Methods
        
        /// <summary>
        /// Finds the property by GUID, creating and appending one with that GUID when absent, then
        /// overwrites the listed fields from the arguments. Only the county's name is stored, and
        /// if CountyId matches no county, the property keeps whatever county name it already had.
        /// Fields not passed in, such as Bought, Budgeted or the sale date, are left unchanged.
        /// </summary>
        public static void UpsertProperty(string PropertyID, string CountyId, string MapNumber, string OwnerName, string OwnerAddressStreet1, string OwnerAddressStreet2, string OwnerAddressCity, string OwnerAddressState, string OwnerAddressZip, string PhysicalAddressStreet1, string PhysicalAddressStreet2, string PhysicalAddressCity, string PhysicalAddressState, string PhysicalAddressZip, string PropertyType, decimal LandArea, String Interested, decimal LandValue, decimal ImprovementValue, decimal AccessoryValue, decimal TotalValue, decimal MarketValue, String HomesteadExemption, String Struck, String Notes)
        {
            Objects.Property prop = GetPropertyByID(PropertyID);
            if (prop == null)
            {
                prop = new Objects.Property();
                prop.GUID = PropertyID;
                Globals.obj_PropertyList.Properties.Add(prop);
            }
            Objects.County cty = GetCountyByID(CountyId);
            if (cty != null)
                prop.CountyName = cty.CountyName;
            prop.MapNumber = MapNumber;
            prop.OwnerName = OwnerName;
            prop.PhysicalAddressStreet1 = PhysicalAddressStreet1;
            prop.PhysicalAddressStreet2 = PhysicalAddressStreet2;
            prop.PhysicalAddressCity = PhysicalAddressCity;
            prop.PhysicalAddressState = PhysicalAddressState;
            prop.PhysicalAddressZip = PhysicalAddressZip;
            prop.OwnerAddressStreet1 = OwnerAddressStreet1;
            prop.OwnerAddressStreet2 = OwnerAddressStreet2;
            prop.OwnerAddressCity = OwnerAddressCity;
            prop.OwnerAddressState = OwnerAddressState;
            prop.OwnerAddressZip = OwnerAddressZip;
            prop.PropertyType = PropertyType;
            prop.LandArea = LandArea;
            prop.Interested = Interested;
            prop.LandValue = LandValue;
            prop.ImprovementValue = ImprovementValue;
            prop.AccessoryValue = AccessoryValue;
            prop.MarketValue = MarketValue;
            prop.TotalValue = TotalValue;
            prop.HomesteadExemption = HomesteadExemption;
            prop.Notes = Notes;
            prop.Struck = Struck;
        }

        /// <summary>
        /// Fills blanks in obj_Prop2 from obj_Prop1 and returns obj_Prop2 itself, changed in place.
        /// A numeric field is copied only when obj_Prop2 holds 0, and a text field only when it
        /// holds an empty string, so a null string stays null. Example: a new Bought of 0 and an
        /// old Bought of 1200 give 1200, while a new Bought of 900 stays 900.
        /// </summary>
        public static Property MergeProperties(Property obj_Prop1, Property obj_Prop2, Boolean bln_Overwrite)
        {
            // These two are copied without a test, so obj_Prop1's override and redeemed date
            // always replace whatever obj_Prop2 had.
            obj_Prop2.OwnerLivesAtPropertyOverride = obj_Prop1.OwnerLivesAtPropertyOverride;
            obj_Prop2.RedeemedDate = obj_Prop1.RedeemedDate;
            if (obj_Prop2.AccessoryValue == 0)
                obj_Prop2.AccessoryValue = obj_Prop1.AccessoryValue;
            if (obj_Prop2.Bought == 0)
                obj_Prop2.Bought = obj_Prop1.Bought;
            if (obj_Prop2.ImprovementValue == 0)
                obj_Prop2.ImprovementValue = obj_Prop1.ImprovementValue;
            if (obj_Prop2.LandArea == 0)
                obj_Prop2.LandArea = obj_Prop1.LandArea;
            if (obj_Prop2.LandValue == 0)
                obj_Prop2.LandValue = obj_Prop1.LandValue;
            if (obj_Prop2.LastYearTaxesPaid == "")
                obj_Prop2.LastYearTaxesPaid = obj_Prop1.LastYearTaxesPaid;
            if (obj_Prop2.MarketValue == 0)
                obj_Prop2.MarketValue = obj_Prop1.MarketValue;
            if (obj_Prop2.MinimumBid == 0)
                obj_Prop2.MinimumBid = obj_Prop1.MinimumBid;
            if (obj_Prop2.RedeemedAmount == 0)
                obj_Prop2.RedeemedAmount = obj_Prop1.RedeemedAmount;
            if (obj_Prop2.TaxableValue == 0)
                obj_Prop2.TaxableValue = obj_Prop1.TaxableValue;
            if (obj_Prop2.Taxes == 0)
                obj_Prop2.Taxes = obj_Prop1.Taxes;
            if (obj_Prop2.TotalValue == 0)
                obj_Prop2.TotalValue = obj_Prop1.TotalValue;
            if (obj_Prop2.Acres == "")
                obj_Prop2.Acres = obj_Prop1.Acres;
            if (obj_Prop2.CountyName == "")
                obj_Prop2.CountyName = obj_Prop1.CountyName;
            if (obj_Prop2.DeedNumber == "")
                obj_Prop2.DeedNumber = obj_Prop1.DeedNumber;
            if (obj_Prop2.Description == "")
                obj_Prop2.Description = obj_Prop1.Description;
            if (obj_Prop2.Holder == "")
                obj_Prop2.Holder = obj_Prop1.Holder;
            if (obj_Prop2.HomesteadExemption == "")
                obj_Prop2.HomesteadExemption = obj_Prop1.HomesteadExemption;
            if (obj_Prop2.Interested == "")
                obj_Prop2.Interested = obj_Prop1.Interested;
            if (obj_Prop2.LandType == "")
                obj_Prop2.LandType = obj_Prop1.LandType;
            if (obj_Prop2.Legal == "")
                obj_Prop2.Legal = obj_Prop1.Legal;
            if (obj_Prop2.MapNumber == "")
                obj_Prop2.MapNumber = obj_Prop1.MapNumber;
            if (obj_Prop2.Neighborhood == "")
                obj_Prop2.Neighborhood = obj_Prop1.Neighborhood;
            if (obj_Prop2.Notes == "")
                obj_Prop2.Notes = obj_Prop1.Notes;
            if (obj_Prop2.OwnerAddressCity == "")
                obj_Prop2.OwnerAddressCity = obj_Prop1.OwnerAddressCity;
            if (obj_Prop2.OwnerAddressState == "")
                obj_Prop2.OwnerAddressState = obj_Prop1.OwnerAddressState;
            if (obj_Prop2.OwnerAddressStreet1 == "")
                obj_Prop2.OwnerAddressStreet1 = obj_Prop1.OwnerAddressStreet1;
            if (obj_Prop2.OwnerAddressStreet2 == "")
                obj_Prop2.OwnerAddressStreet2 = obj_Prop1.OwnerAddressStreet2;
            if (obj_Prop2.OwnerAddressZip == "")
                obj_Prop2.OwnerAddressZip = obj_Prop1.OwnerAddressZip;
            if (obj_Prop2.OwnerName == "")
                obj_Prop2.OwnerName = obj_Prop1.OwnerName;
            if (obj_Prop2.PhysicalAddressCity == "")
                obj_Prop2.PhysicalAddressCity = obj_Prop1.PhysicalAddressCity;
            if (obj_Prop2.PhysicalAddressState == "")
                obj_Prop2.PhysicalAddressState = obj_Prop1.PhysicalAddressState;
            if (obj_Prop2.PhysicalAddressStreet1 == "")
                obj_Prop2.PhysicalAddressStreet1 = obj_Prop1.PhysicalAddressStreet1;
            if (obj_Prop2.PhysicalAddressStreet2 == "")
                obj_Prop2.PhysicalAddressStreet2 = obj_Prop1.PhysicalAddressStreet2;
            if (obj_Prop2.PhysicalAddressZip == "")
                obj_Prop2.PhysicalAddressZip = obj_Prop1.PhysicalAddressZip;
            if (obj_Prop2.Priority == "")
                obj_Prop2.Priority = obj_Prop1.Priority;
            if (obj_Prop2.PropertyType == "")
                obj_Prop2.PropertyType = obj_Prop1.PropertyType;
            if (obj_Prop2.PropertyUseCode == "")
                obj_Prop2.PropertyUseCode = obj_Prop1.PropertyUseCode;
            if (obj_Prop2.RedeemedType == "")
                obj_Prop2.RedeemedType = obj_Prop1.RedeemedType;
            if (obj_Prop2.SecTwnRng == "")
                obj_Prop2.SecTwnRng = obj_Prop1.SecTwnRng;
            if (obj_Prop2.Sequence == "")
                obj_Prop2.Sequence = obj_Prop1.Sequence;
            if (obj_Prop2.SubdivisionName == "")
                obj_Prop2.SubdivisionName = obj_Prop1.SubdivisionName;

            return obj_Prop2;
        }

        /// <summary>
        /// A match is sought by map number alone, ignoring county and sale date, so the first
        /// property with that map number is the one replaced, and with no match the new property is
        /// appended. With MergeIfDupe, blank fields of the new object are filled from the old one
        /// first. Either way the old object leaves the list rather than being updated, so other
        /// references to it no longer point into the collection.
        /// </summary>
        public static void UpsertProperty(Property obj_NewProperty, Boolean MergeIfDupe, Boolean bln_Overwrite)
        {
            Objects.Property obj_Property = GetPropertyByMapNumber(obj_NewProperty.MapNumber);
            int i = Globals.obj_PropertyList.Properties.IndexOf(obj_Property);
            if (i >= 0)
            {
                if (MergeIfDupe)
                    obj_NewProperty = MergeProperties(obj_Property, obj_NewProperty, bln_Overwrite);

                // Removing and then inserting at i keeps the list order: the replacement sits
                // exactly where the old object was.
                Globals.obj_PropertyList.Properties.Remove(obj_Property);
                Globals.obj_PropertyList.Properties.Insert(i, obj_NewProperty);
            }
            else
            {
                Globals.obj_PropertyList.Properties.Add(obj_NewProperty);
            }
        }

        /// <summary>
        /// Same replacement as the map-number overload, but a match also needs the same county name
        /// and a sale date that Globals.IsSameDay accepts. The same map number for another county
        /// or sale is therefore added as a separate property.
        /// </summary>
        public static void UpsertPropertyWithSalesDate(Property obj_NewProperty, Boolean MergeIfDupe, Boolean bln_Overwrite)
        {
            Property obj_Property = GetPropertyByMapNumberTaxDateAndCounty(obj_NewProperty.MapNumber, obj_NewProperty.SalesDate, obj_NewProperty.CountyName);
            int i = Globals.obj_PropertyList.Properties.IndexOf(obj_Property);
            if (i >= 0)
            {
                if (MergeIfDupe)
                    obj_NewProperty = MergeProperties(obj_Property, obj_NewProperty, bln_Overwrite);

                Globals.obj_PropertyList.Properties.Remove(obj_Property);
                Globals.obj_PropertyList.Properties.Insert(i, obj_NewProperty);
            }
            else
            {
                Globals.obj_PropertyList.Properties.Add(obj_NewProperty);
            }
        }

        /// <summary>
        /// An empty filter returns every entry. Otherwise an entry passes when any of its eight
        /// text fields, lowered, contains the filter as given, so callers pass the filter already
        /// in lower case: "smith" matches "Smith". Phone is tested in its formatted form, so
        /// "123-4567" matches a stored "5551234567" but "5551234" does not.
        /// </summary>
        public static SortableBindingList<PhoneEntry> GetPhoneList(String Filter)
        {
            SortableBindingList<PhoneEntry> obj_List = new SortableBindingList<PhoneEntry>();
            foreach (PhoneEntry obj_Entry in Globals.obj_PropertyList.PhoneList)
            {
                if (Filter == "")
                {
                    obj_List.Add(obj_Entry);
                }
                else
                {
                    if ((obj_Entry.FirstName.ToLower().Contains(Filter)) || (obj_Entry.LastName.ToLower().Contains(Filter)) || (obj_Entry.Phone.ToLower().Contains(Filter)) || (obj_Entry.Email.ToLower().Contains(Filter)) || (obj_Entry.Company.ToLower().Contains(Filter)) || (obj_Entry.Title.ToLower().Contains(Filter)) || (obj_Entry.County.ToLower().Contains(Filter)) || (obj_Entry.Comments.ToLower().Contains(Filter)))
                    {
                        obj_List.Add(obj_Entry);
                    }
                }
            }
            return obj_List;
        }

        /// <summary>
        /// Updates the county with CountyID or, when none has it, adds a new County whose GUID
        /// comes from Globals.GetNewGUID, not from CountyID. The returned GUID is the one to use
        /// for later lookups. The county's sale dates are never touched here.
        /// </summary>
        public static String UpsertCounty(String CountyID, String CountyName, String OfficeAddress1, String OfficeAddress2, String OfficeCity, String OfficeState, String OfficeZip, String ContactName, String ContactPhone, String ContactEmail, String SaleLocation, String NewspaperAd, String WebSite, Boolean RegistrationRequired, Boolean OTCSales, String BidMethod, String MakeCheckTo, String OTCContact, String Notes, String PaymentType)
        {
            County county = GetCountyByID(CountyID);
            if (county == null)
            {
                county = new County();
                Globals.obj_PropertyList.Counties.Add(county);
            }
            county.CountyName = CountyName;
            county.OfficeAddress1 = OfficeAddress1;
            county.OfficeAddress2 = OfficeAddress2;
            county.OfficeCity = OfficeCity;
            county.OfficeState = OfficeState;
            county.OfficeZip = OfficeZip;
            county.ContactName = ContactName;
            county.ContactPhone = ContactPhone;
            county.ContactEmail = ContactEmail;
            county.SaleLocation = SaleLocation;
            county.NewspaperAd = NewspaperAd;
            county.WebSite = WebSite;
            county.RegistrationRequired = RegistrationRequired;
            county.OTCSales = OTCSales;
            county.BidMethod = BidMethod;
            county.MakeCheckTo = MakeCheckTo;
            county.OTCContact = OTCContact;
            county.Notes = Notes;
            county.PaymentType = PaymentType;

            return county.GUID;
        }

        /// <summary>
        /// A new county is stored as the object passed in. An existing county takes every field
        /// that the string overload stores; its sale dates keep their old values.
        /// </summary>
        public static String UpsertCounty(County obj_SaveCounty)
        {
            County county = GetCountyByID(obj_SaveCounty.GUID);
            if (county == null)
            {
                // A new county is the caller's own object, so later changes the caller makes to it
                // show in the stored list; the copies below then assign its fields to itself.
                county = obj_SaveCounty;
                Globals.obj_PropertyList.Counties.Add(county);
            }
            county.CountyName = obj_SaveCounty.CountyName;
            county.OfficeAddress1 = obj_SaveCounty.OfficeAddress1;
            county.OfficeAddress2 = obj_SaveCounty.OfficeAddress2;
            county.OfficeCity = obj_SaveCounty.OfficeCity;
            county.OfficeState = obj_SaveCounty.OfficeState;
            county.OfficeZip = obj_SaveCounty.OfficeZip;
            county.ContactName = obj_SaveCounty.ContactName;
            county.ContactPhone = obj_SaveCounty.ContactPhone;
            county.ContactEmail = obj_SaveCounty.ContactEmail;
            county.SaleLocation = obj_SaveCounty.SaleLocation;
            county.NewspaperAd = obj_SaveCounty.NewspaperAd;
            county.WebSite = obj_SaveCounty.WebSite;
            county.RegistrationRequired = obj_SaveCounty.RegistrationRequired;
            county.OTCSales = obj_SaveCounty.OTCSales;
            county.BidMethod = obj_SaveCounty.BidMethod;
            county.MakeCheckTo = obj_SaveCounty.MakeCheckTo;
            county.OTCContact = obj_SaveCounty.OTCContact;
            county.Notes = obj_SaveCounty.Notes;
            county.PaymentType = obj_SaveCounty.PaymentType;

            return county.GUID;
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Swaps in a new empty list instead of clearing the old one, so a list reference taken
        /// earlier keeps its counties. Properties keep the county names they already hold.
        /// </summary>
        public static void DeleteAllCounties()
        {
            Globals.obj_PropertyList.Counties = new List<County>();
        }

        /// <summary>
        /// Swaps in a new empty list, so a reference to the old list keeps its properties.
        /// </summary>
        public static void DeleteAllProperties()
        {
            Globals.obj_PropertyList.Properties = new List<Property>();
        }

        /// <summary>
        /// Removes the first property with the GUID. The break right after Remove stops the
        /// foreach, whose enumerator throws once a List has changed. An unknown ID leaves the list
        /// as it was.
        /// </summary>
        public static void RemovePropertyByID(String ID)
        {
            foreach (Property prop in Globals.obj_PropertyList.Properties)
            {
                if (prop.GUID == ID)
                {
                    Globals.obj_PropertyList.Properties.Remove(prop);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first property whose GUID matches, or null, which UpsertProperty takes to
        /// mean the property is not stored yet.
        /// </summary>
        public static Property GetPropertyByID(String ID)
        {
            foreach (Property prop in Globals.obj_PropertyList.Properties)
            {
                if (prop.GUID == ID)
                    return prop;
            }
            return null;
        }

        /// <summary>
        /// Returns the first alert whose ID matches, or null when none does.
        /// </summary>
        public static Alert GetAlertByID(String ID)
        {
            foreach (Alert obj_Alert in Globals.obj_PropertyList.Alerts)
            {
                if (obj_Alert.ID == ID)
                    return obj_Alert;
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive match; when several properties share a map number, such as in
        /// different counties or sales, only the first in list order is returned.
        /// </summary>
        public static Property GetPropertyByMapNumber(String MapNumber)
        {
            foreach (Property prop in Globals.obj_PropertyList.Properties)
            {
                if (prop.MapNumber == MapNumber)
                    return prop;
            }
            return null;
        }

        /// <summary>
        /// All three must match, and the day comparison is left to Globals.IsSameDay. Returns the
        /// first match or null.
        /// </summary>
        public static Property GetPropertyByMapNumberTaxDateAndCounty(String MapNumber, DateTime SalesDate, string CountyName)
        {
            foreach (Property prop in Globals.obj_PropertyList.Properties)
            {
                if (prop.MapNumber == MapNumber && Globals.IsSameDay(prop.SalesDate, SalesDate) && prop.CountyName == CountyName)
                    return prop;
            }
            return null;
        }
        /// <summary>
        /// Returns the first county with the GUID, or null, which both UpsertCounty overloads treat
        /// as a new county.
        /// </summary>
        public static County GetCountyByID(String ID)
        {
            foreach (County county in Globals.obj_PropertyList.Counties)
            {
                if (county.GUID == ID)
                    return county;
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive match on CountyName; the first county in list order wins when
        /// names repeat, and null comes back when none match.
        /// </summary>
        public static County GetCountyByName(String Name)
        {
            foreach (County county in Globals.obj_PropertyList.Counties)
            {
                if (county.CountyName == Name)
                    return county;
            }
            return null;
        }

        /// <summary>
        /// Same single removal as RemovePropertyByID, by GUID, stopping at the first match.
        /// </summary>
        public static void DeletePropertyByID(String ID)
        {
            foreach (Property prop in Globals.obj_PropertyList.Properties)
            {
                if (prop.GUID == ID)
                {
                    Globals.obj_PropertyList.Properties.Remove(prop);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes only the first alert with the ID, breaking out before the enumeration resumes on
        /// the changed list.
        /// </summary>
        public static void DeleteAlertByID(String ID)
        {
            foreach (Alert obj_Alert in Globals.obj_PropertyList.Alerts)
            {
                if (obj_Alert.ID == ID)
                {
                    Globals.obj_PropertyList.Alerts.Remove(obj_Alert);
                    break;
                }
            }
        }


        /// <summary>
        /// Removes only the county record; properties holding its name keep it.
        /// </summary>
        public static void DeleteCountyByID(String ID)
        {
            foreach (County county in Globals.obj_PropertyList.Counties)
            {
                if (county.GUID == ID)
                {
                    Globals.obj_PropertyList.Counties.Remove(county);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the first phone entry with the GUID, breaking out right after the removal for
        /// the same reason as the other deletes.
        /// </summary>
        public static void DeleteContactByID(String ID)
        {
            foreach (PhoneEntry obj_Entry in Globals.obj_PropertyList.PhoneList)
            {
                if (obj_Entry.GUID == ID)
                {
                    Globals.obj_PropertyList.PhoneList.Remove(obj_Entry);
                    break;
                }
            }
        }
        #endregion
    }
}
