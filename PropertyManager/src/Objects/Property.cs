/*
 * Holds one parcel record as plain get/set properties over private fields, covering owner and
 * physical addresses, valuation figures, sale, deed and redemption data, and free-form notes. A
 * few members derive their values instead: Interested rewrites two shorthand inputs,
 * OwnerLivesAtProperty compares street addresses unless an override flag is set, and
 * LastYearTaxesPaid and RedeemedDateString hide placeholder values. Photo members scan
 * Settings.Default.PhotoDirectory on every call and match files to the record by MapNumber.
 * Members marked XmlIgnore, and the read-only ones, stay out of XmlSerializer output, so the
 * serialized form carries only the stored data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using PropertyManager.Utilities;
using PropertyManager.Properties;
using System.Data.SqlClient;

namespace PropertyManager.Objects
{
    /// <summary>
    /// Each new instance gets its own GUID from Globals.GetNewGUID, and SalesDate starts as the
    /// creation time. Because every property has a public setter, XmlSerializer overwrites these
    /// defaults with any values present in the XML.
    /// </summary>
    public class Property
    {
        
        public string GUID
        {
            get { return str_GUID; }
            set { str_GUID = value; }
        }
        /// <summary>
        /// Set once per construction, so two records built in a row never share this field unless a
        /// caller assigns one.
        /// </summary>
        private string str_GUID = Globals.GetNewGUID();

        public DateTime SalesDate
        {
            get { return dt_SalesDate; }
            set { dt_SalesDate = value; }
        }
        /// <summary>
        /// This defaults to the moment of construction, not a real sale date, so an unset record
        /// still shows a plausible-looking date.
        /// </summary>
        private DateTime dt_SalesDate = DateTime.Now;

        public string CountyName
        {
            get { return str_CountyName; }
            set { str_CountyName = value; }
        }
        private string str_CountyName = "";

        public string Sequence
        {
            get { return str_Sequence; }
            set { str_Sequence = value; }
        }
        private string str_Sequence = "";

        public string MapNumber
        {
            get { return str_MapNumber; }
            set { str_MapNumber = value; }
        }
        private string str_MapNumber = "";

        public string OwnerName
        {
            get { return str_OwnerName; }
            set { str_OwnerName = value; }
        }
        private string str_OwnerName = "";

        public string OwnerAddressStreet1
        {
            get { return str_Street1; }
            set { str_Street1 = value; }
        }
        private string str_Street1 = "";

        public string OwnerAddressStreet2
        {
            get { return str_Street2; }
            set { str_Street2 = value; }
        }
        private string str_Street2 = "";

        public string OwnerAddressCity
        {
            get { return str_City; }
            set { str_City = value; }
        }
        private string str_City = "";

        public string OwnerAddressState
        {
            get { return str_State; }
            set { str_State = value; }
        }
        private string str_State = "";

        public string OwnerAddressZip
        {
            get { return str_Zip; }
            set { str_Zip = value; }
        }
        private string str_Zip = "";

        public string OwnerPhone
        {
            get { return str_Phone; }
            set { str_Phone = value; }
        }
        private string str_Phone = "";

        public string OwnerDeath
        {
            get { return str_OwnerDeath; }
            set { str_OwnerDeath = value; }
        }
        /// <summary>
        /// Unlike the other text fields, this one starts as "N/A" instead of an empty string.
        /// </summary>
        private string str_OwnerDeath = "N/A";

        public string PhysicalAddressStreet1
        {
            get { return str_PhysicalStreet1; }
            set { str_PhysicalStreet1 = value; }
        }
        private string str_PhysicalStreet1 = "";

        public string PhysicalAddressStreet2
        {
            get { return str_PhysicalStreet2; }
            set { str_PhysicalStreet2 = value; }
        }
        private string str_PhysicalStreet2 = "";

        public string PhysicalAddressCity
        {
            get { return str_PhysicalCity; }
            set { str_PhysicalCity = value; }
        }
        private string str_PhysicalCity = "";

        public string PhysicalAddressState
        {
            get { return str_PhysicalState; }
            set { str_PhysicalState = value; }
        }
        private string str_PhysicalState = "";

        public string PhysicalAddressZip
        {
            get { return str_PhysicalZip; }
            set { str_PhysicalZip = value; }
        }
        private string str_PhysicalZip = "";

        public string PropertyType
        {
            get { return str_PropertyType; }
            set { str_PropertyType = value; }
        }
        private string str_PropertyType = "";

        public string Holder
        {
            get { return str_Holder; }
            set { str_Holder = value; }
        }
        private string str_Holder = "";

        public string Description
        {
            get { return str_Description; }
            set { str_Description = value; }
        }
        private string str_Description = "";

        /// <summary>
        /// This area is a decimal, while Acres below is kept as free text; the two are separate
        /// fields and neither updates the other.
        /// </summary>
        public decimal LandArea
        {
            get { return dbl_LandArea; }
            set { dbl_LandArea = value; }
        }
        private decimal dbl_LandArea = (decimal)0.0;

        public decimal LandValue
        {
            get { return dbl_LandValue; }
            set { dbl_LandValue = value; }
        }
        private decimal dbl_LandValue = (decimal)0.0;

        public string Interested
        {
            get { return str_Interested; }
            // Matching is case-insensitive and exact, with no trimming. "YES" is stored as "Yes,
            // very interested", "Limited Interest" as "Yes, limited interest", and " yes" or "no"
            // are kept unchanged. A null value throws a NullReferenceException from ToLower.
            set
            {
                if (value.ToLower() == "yes")
                    str_Interested = "Yes, very interested";
                else if (value.ToLower() == "limited interest")
                    str_Interested = "Yes, limited interest";
                else
                    str_Interested = value;
            }
        }
        private string str_Interested = "";

        public string Legal
        {
            get { return str_Legal; }
            set { str_Legal = value; }
        }
        private string str_Legal = "";

        public decimal ImprovementValue
        {
            get { return dbl_ImprovementValue; }
            set { dbl_ImprovementValue = value; }
        }
        private decimal dbl_ImprovementValue = (decimal)0.0;

        public decimal AccessoryValue
        {
            get { return dbl_AccessoryValue; }
            set { dbl_AccessoryValue = value; }
        }
        private decimal dbl_AccessoryValue = (decimal)0.0;

        public decimal TotalValue
        {
            get { return dbl_TotalValue; }
            set { dbl_TotalValue = value; }
        }
        private decimal dbl_TotalValue = (decimal)0.0;

        public decimal MarketValue
        {
            get { return dbl_MarketValue; }
            set { dbl_MarketValue = value; }
        }
        private decimal dbl_MarketValue = (decimal)0.0;

        public decimal Budgeted
        {
            get { return dbl_Budgeted; }
            set { dbl_Budgeted = value; }
        }
        private decimal dbl_Budgeted = (decimal)0.0;

        public decimal MinimumBid
        {
            get { return dbl_MinimumBid; }
            set { dbl_MinimumBid = value; }
        }
        private decimal dbl_MinimumBid = (decimal)0.0;

        public decimal Bought
        {
            get { return dbl_Bought; }
            set { dbl_Bought = value; }
        }
        private decimal dbl_Bought = (decimal)0.0;

        public decimal BoughtPercentage
        {
            get { return dbl_BoughtPercentage; }
            set { dbl_BoughtPercentage = value; }
        }
        private decimal dbl_BoughtPercentage = (decimal)0.0;

        public string HomesteadExemption
        {
            get { return str_HomesteadExemption; }
            set { str_HomesteadExemption = value; }
        }
        private string str_HomesteadExemption = "";

        public string Acres
        {
            get { return str_Acres; }
            set { str_Acres = value; }
        }
        private string str_Acres = "";

        public string LandType
        {
            get { return str_LandType; }
            set { str_LandType = value; }
        }
        private string str_LandType = "";

        public string Struck
        {
            get { return str_Struck; }
            set { str_Struck = value; }
        }
        private string str_Struck = "";

        public string Priority
        {
            get { return str_Priority; }
            set { str_Priority = value; }
        }
        /// <summary>
        /// Defaults to the text "None" rather than an empty string.
        /// </summary>
        private string str_Priority = "None";

        public string Lot
        {
            get { return str_Lot; }
            set { str_Lot = value; }
        }
        private string str_Lot = "";

        public string Block
        {
            get { return str_Block; }
            set { str_Block = value; }
        }
        private string str_Block = "";

        public string MapBook
        {
            get { return str_MapBook; }
            set { str_MapBook = value; }
        }
        private string str_MapBook = "";

        public string Page
        {
            get { return str_Page; }
            set { str_Page = value; }
        }
        private string str_Page = "";

        public string Notes
        {
            get { return str_Notes; }
            set { str_Notes = value; }
        }
        private string str_Notes = "";

        /// <summary>
        /// While this is false, OwnerLivesAtProperty is computed from the addresses. While it is
        /// true, the value last assigned to OwnerLivesAtProperty is returned instead.
        /// </summary>
        public bool OwnerLivesAtPropertyOverride
        {
            get { return bln_OverrideLivesAtProperty; }
            set { bln_OverrideLivesAtProperty = value; }
        }
        private bool bln_OverrideLivesAtProperty = false;

        public bool OwnerLivesAtProperty
        {
            get 
            {
                if (!bln_OverrideLivesAtProperty)
                    return Globals.AreAddressesSame(str_PhysicalStreet1, str_Street1);
                else
                    return bln_OwnerLivesAtProperty;
            
            }
            // The assigned value is always stored but is only read back once the override flag is
            // true. Setting this alone has no visible effect.
            set { bln_OwnerLivesAtProperty = value; }
        }
        private bool bln_OwnerLivesAtProperty = false;

        public DateTime LastWebUpdateDate
        {
            get { return dt_LastWebUpdate; }
            set { dt_LastWebUpdate = value; }
        }
        /// <summary>
        /// January 1, 1900 serves as the "no date" marker for this field, DeedDate and
        /// RedeemedDate.
        /// </summary>
        private DateTime dt_LastWebUpdate = new DateTime(1900, 1, 1);

        public string LastWebUpdateStatus
        {
            get { return str_LastWebUpdateStatus; }
            set { str_LastWebUpdateStatus = value; }
        }
        private string str_LastWebUpdateStatus = "";

        public string SubdivisionName
        {
            get { return str_SubdivisionName; }
            set { str_SubdivisionName = value; }
        }
        private string str_SubdivisionName = "";

        public string Neighborhood
        {
            get { return str_Neighborhood; }
            set { str_Neighborhood = value; }
        }
        private string str_Neighborhood = "";

        public string SecTwnRng
        {
            get { return str_SecTwnRng; }
            set { str_SecTwnRng = value; }
        }
        private string str_SecTwnRng = "";

        public decimal TaxableValue
        {
            get { return dbl_TaxableValue; }
            set { dbl_TaxableValue = value; }
        }
        private decimal dbl_TaxableValue = (decimal)0.0;

        public decimal Taxes
        {
            get { return dbl_Taxes; }
            set { dbl_Taxes = value; }
        }
        private decimal dbl_Taxes = (decimal)0.0;

        public string PropertyUseCode
        {
            get { return str_PropertyUseCode; }
            set { str_PropertyUseCode = value; }
        }
        private string str_PropertyUseCode = "";

        public string DeedNumber
        {
            get { return str_DeedNumber; }
            set { str_DeedNumber = value; }
        }
        private string str_DeedNumber = "";

        public string LastYearTaxesPaid
        {
            get {
                // Only the exact strings "0.0" and "0.00" read back as empty. Forms such as "0" or
                // "0.000" pass through unchanged, and the field itself keeps whatever was set.
                if (str_LastYearTaxesPaid == "0.0" || str_LastYearTaxesPaid == "0.00") return ""; 
                    return str_LastYearTaxesPaid; 
                }
            set { str_LastYearTaxesPaid = value; }
        }
        private string str_LastYearTaxesPaid = "";

        public DateTime DeedDate
        {
            get { return dt_DeedDate; }
            set { dt_DeedDate = value; }
        }
        /// <summary>
        /// Shares the 1900 marker with RedeemedDate, but there is no string helper that blanks it.
        /// </summary>
        private DateTime dt_DeedDate = new DateTime(1900, 1, 1);

        public DateTime RedeemedDate
        {
            get { return dt_Redeemed; }
            set { dt_Redeemed = value; }
        }
        private DateTime dt_Redeemed = new DateTime(1900, 1, 1);

        public string RedeemedDateString
        {
            get {
                // Any date in the year 1900 reads as empty, not just January 1. Other dates use
                // the current culture's short date format, for example 3/5/2021 under en-US.
                if (dt_Redeemed.Year == 1900) return "";
                    return dt_Redeemed.ToShortDateString(); 
                }
        }

        public string RedeemedType
        {
            get { return str_RedeemedType; }
            set { str_RedeemedType = value; }
        }
        private string str_RedeemedType = "";

        public decimal RedeemedAmount
        {
            get { return dbl_RedeemedAmount; }
            set { dbl_RedeemedAmount = value; }
        }
        private decimal dbl_RedeemedAmount = (decimal)0.0;

        /// <summary>
        /// Each read calls HasPhoto, which scans the photo directory again. When there is no match,
        /// a new 1×1 bitmap stands in as a blank image instead of null.
        /// </summary>
        [XmlIgnore]
        public Image HasPhotoImage
        {
            get { 
                if (this.HasPhoto)
                    return global::PropertyManager.Properties.Resources.camera2;
                else
                    return new Bitmap(1, 1);
            }
        }

        [XmlIgnore]
        public Image HasNotesImage
        {
            get
            {
                // Trim is called on Notes directly, so a Notes value set to null makes this getter
                // throw. Whitespace-only notes count as having no notes.
                if (this.Notes.Trim() != "")
                    return global::PropertyManager.Properties.Resources.note;
                else
                    return new Bitmap(1, 1);
            }
        }

        [XmlIgnore]
        public bool HasPhoto
        {
            get
            {
                // A missing or unset directory simply yields false; no exception is raised here.
                if (System.IO.Directory.Exists(Settings.Default.PhotoDirectory))
                {
                    DirectoryInfo d = new DirectoryInfo(Settings.Default.PhotoDirectory);
                    // GetFiles lists only the top-level files, of every extension, so any file
                    // type can match.
                    foreach (FileInfo f in d.GetFiles())
                    {
                        // A file matches when the text before its last hyphen, trimmed, equals the
                        // trimmed MapNumber, compared case-sensitively. For example,
                        // "12-34-001-2.jpg" gives "12-34-001" and matches MapNumber "12-34-001".
                        // By contrast, "12-34-001.jpg" gives "12-34" and does not match. An empty
                        // MapNumber matches a file such as "-1.jpg".
                        if (f.Name.Contains("-"))
                        {
                            string str_PhotoMapNumber = f.Name.Substring(0, f.Name.LastIndexOf("-"));
                            if (str_PhotoMapNumber.Trim() == this.str_MapNumber.Trim())
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same name rule as HasPhoto and loads every matching file through
        /// DrawingHelper.GetImageCopy. The list is empty when the directory is missing or nothing
        /// matches. Its order follows GetFiles, which does not sort.
        /// </summary>
        public List<Image> GetAllImages()
        {
            List<Image> lst = new List<Image>();
            if (System.IO.Directory.Exists(Settings.Default.PhotoDirectory))
            {
                DirectoryInfo d = new DirectoryInfo(Settings.Default.PhotoDirectory);
                foreach (FileInfo f in d.GetFiles())
                {
                    if (f.Name.Contains("-"))
                    {
                        string str_PhotoMapNumber = f.Name.Substring(0, f.Name.LastIndexOf("-"));
                        if (str_PhotoMapNumber.Trim() == this.str_MapNumber.Trim())
                        {
                            // The list holds one image per matching file, so several photos of the
                            // same map number all appear.
                            lst.Add(DrawingHelper.GetImageCopy(f.FullName));
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Returns the first match in GetFiles order, which is not sorted, so "first" is not
        /// guaranteed to be the lowest-numbered photo.
        /// </summary>
        public Image GetFirstImage()
        {
            if (System.IO.Directory.Exists(Settings.Default.PhotoDirectory))
            {
                DirectoryInfo d = new DirectoryInfo(Settings.Default.PhotoDirectory);
                foreach (FileInfo f in d.GetFiles())
                {
                    if (f.Name.Contains("-"))
                    {
                        string str_PhotoMapNumber = f.Name.Substring(0, f.Name.LastIndexOf("-"));
                        if (str_PhotoMapNumber.Trim() == this.str_MapNumber.Trim())
                        {
                            return DrawingHelper.GetImageCopy(f.FullName);
                        }
                    }
                }
            }
            // A 1×1 bitmap is returned when nothing matches or the directory is missing, so
            // callers never receive null from this method.
            return new Bitmap(1, 1);
        }

        
    }

   
}
