/*
 * Reads property records from a .xls workbook or a comma-separated .csv file into a list of
 * Property objects, then saves that list and can mark unmatched stored properties as struck. A
 * caller sets FileName, County, SalesDate, OverwriteFields and Strike. It then calls LoadData,
 * which fills PropertyData and HeaderFields while CurrentProgress and TotalProgress advance, and
 * then calls ImportData on the same list. The loaders read a header row, map each header through
 * Globals.obj_FieldMapping to field names, require sale-date and map-number columns, and copy
 * mapped cells into one Property per row. Unregistered installs stop at five properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExcelLibrary.BinaryFileFormat;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary.CompoundDocumentFormat;
using System.IO;
using System.Windows.Forms;
using PropertyManager.Forms;
using PropertyManager.Objects;

namespace PropertyManager.Utilities
{
    /// <summary>
    /// Holds the import settings and the loaded rows as shared state. The loaders write arr_Return,
    /// arr_Headers and the progress counters, and ImportData reads arr_Return, str_County and
    /// bln_Strike and rebuilds str_Status. Nothing resets arr_Return between loads, so a second
    /// LoadData on the same instance appends to the first result unless PropertyData is replaced
    /// first.
    /// </summary>
    public class ImportHelper
    { 
        /// <summary>
        /// Rows handled so far in the current load. Each loader sets it to 0 before its row loop
        /// and adds 1 at the start of every row, before the row is parsed, so it also counts rows
        /// that end up dropped.
        /// </summary>
        private int int_CurrentProgress = 0;
        /// <summary>
        /// Row total for the current load. The CSV loader stores the file's full line count, header
        /// included, so with 11 lines and the header on the first line the current count ends at 10
        /// of 11. The Excel loaders store only the data rows their row scan found.
        /// </summary>
        private int int_TotalProgress = 0;
        /// <summary>
        /// The loaded properties, in file order. Loaders only append to it, and ImportData walks it
        /// in that order. The five-property limit for unregistered installs adds its Count to the
        /// size of the global property list.
        /// </summary>
        private List<Property> arr_Return = new List<Property>();
        /// <summary>
        /// Path of the file to load. LoadData picks the loader from its extension and does nothing
        /// at all when no file exists at this path.
        /// </summary>
        private string str_FileName = "";
        /// <summary>
        /// Running log of the load and import. Each entry is added with a leading \r\n, so the text
        /// begins with a line break. ImportData clears it on entry, which drops any column errors
        /// the load logged.
        /// </summary>
        public string str_Status = "";
        /// <summary>
        /// When true, ImportData marks as struck the stored properties of the same county and sale
        /// days that this import did not save.
        /// </summary>
        public bool bln_Strike = false;
        private string str_State = "";
        /// <summary>
        /// County name given to every loaded row as its default CountyName. It is also looked up to
        /// supply a default physical state, to register sale dates in ImportData, and to limit the
        /// strike pass to one county.
        /// </summary>
        private string str_County = "";
        /// <summary>
        /// Sale date given to every row before its cells are read; a row whose sale-date cell is
        /// empty keeps this value.
        /// </summary>
        private DateTime dt_SalesDate = new DateTime();
        /// <summary>
        /// Header texts of the last load, lowercased and trimmed, one entry per column in column
        /// order. Each load assigns a new list, so a reference obtained through HeaderFields before
        /// a load keeps the old headers.
        /// </summary>
        private List<string> arr_Headers = new List<string>();
        /// <summary>
        /// Controls what happens when several columns of one row map to the same field. When false,
        /// a text field takes the first non-blank value and a money field the first positive one.
        /// When true, each later column replaces the earlier value. ImportData also passes it to
        /// UpsertPropertyWithSalesDate.
        /// </summary>
        private bool bln_Overwrite = false;
        /// <summary>
        /// Set to true only when the user answers OK in the purchase dialog shown at the
        /// five-property limit; the loaders and ImportData never clear it.
        /// </summary>
        private bool bln_Upgrade = false;
        /// <summary>
        /// Set from another thread to stop a running load before its next row.
        /// </summary>
        private volatile bool bln_Cancel = false;

        /// <summary>
        /// Read by the caller to show progress; the loaders write the backing field directly, not
        /// through this setter.
        /// </summary>
        public int CurrentProgress
        {
            get
            {
                return int_CurrentProgress;
            }

            set
            {
                int_CurrentProgress = value;
            }
        }

        public int TotalProgress
        {
            get
            {
                return int_TotalProgress;
            }

            set
            {
                int_TotalProgress = value;
            }
        }

        /// <summary>
        /// Setting this replaces the list that loads append to and that ImportData saves; the
        /// getter hands out the live list, not a copy.
        /// </summary>
        public List<Property> PropertyData
        {
            get
            {
                return arr_Return;
            }

            set
            {
                arr_Return = value;
            }
        }

        public string FileName
        {
            get
            {
                return str_FileName;
            }

            set
            {
                str_FileName = value;
            }
        }

        public string StatusText
        {
            get
            {
                return str_Status;
            }

            set
            {
                str_Status = value;
            }
        }

        public bool Strike
        {
            get
            {
                return bln_Strike;
            }

            set
            {
                bln_Strike = value;
            }
        }

        public string State
        {
            get
            {
                return str_State;
            }

            set
            {
                str_State = value;
            }
        }

        public string County
        {
            get
            {
                return str_County;
            }

            set
            {
                str_County = value;
            }
        }

        public DateTime SalesDate
        {
            get
            {
                return dt_SalesDate;
            }

            set
            {
                dt_SalesDate = value;
            }
        }

        /// <summary>
        /// Read-only, but it returns the list of the latest load itself, so edits by a caller
        /// change that list until the next load assigns a new one.
        /// </summary>
        public List<string> HeaderFields
        {
            get
            {
                return arr_Headers;
            }
        }

        public bool OverwriteFields
        {
            get
            {
                return bln_Overwrite;
            }

            set
            {
                bln_Overwrite = value;
            }
        }

        public bool Upgrade
        {
            get
            {
                return bln_Upgrade;
            }

            set
            {
                bln_Upgrade = value;
            }
        }

        /// <summary>
        /// Backed by a volatile field, so a value set on another thread is seen by the row loops at
        /// their next check. LoadCSVData and LoadExcelData test it before each row; LoadData_Old
        /// does not.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return bln_Cancel;
            }

            set
            {
                bln_Cancel = value;
            }
        }

        /// <summary>
        /// Chooses the loader by extension. FileInfo.Extension keeps the dot and the comparison is
        /// case-sensitive, so data.xls loads while DATA.XLS throws the unknown-format exception.
        /// That exception, unlike loader errors, reaches the caller instead of a message box. A
        /// missing file returns without any message.
        /// </summary>
        public void LoadData()
        {
            if (File.Exists(str_FileName))
            {
                FileInfo file = new FileInfo(str_FileName);
                if (file.Extension == ".xls") LoadExcelData();
                else if (file.Extension == ".csv") LoadCSVData();
                else throw new Exception("Unknown file format for file: " + str_FileName);
            }
        }

        /// <summary>
        /// Loads a CSV by splitting each line on commas. It copies the file, reads all lines,
        /// builds the header list, checks for sale-date and map-number mappings, then turns each
        /// later line into a Property. Every problem ends in a message box or a status line; the
        /// outer catch takes every exception, so none reaches the caller.
        /// </summary>
        private void LoadCSVData()
        {
            try
            {
                if (File.Exists(str_FileName))
                {
                    // Read once per load; it decides whether the five-property limit applies.
                    bool registered = Properties.Settings.Default.Registered;

                    // Filled on the first row that lacks a physical state and then reused for the
                    // rest of the load, so the county is looked up at most once per load.
                    PropertyManager.Objects.County currentCounty = null;

                    // The file is copied to a fixed name in the local application data folder and
                    // only the copy is read. An older copy is deleted first, because File.Copy
                    // without the overwrite flag throws when the target exists.
                    string newDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\import.csv";

                    if (File.Exists(newDocumentPath)) 
                        File.Delete(newDocumentPath);
                    // If the source is locked or cannot be read, File.Copy throws here and the
                    // outer catch picks the message by the exception text.
                    File.Copy(str_FileName, newDocumentPath);

                    // Open file
                    string[] lines = File.ReadAllLines(newDocumentPath);

                    int totalCells = 0;
                    // Index in lines of the header row: 0, or 1 when the first line is empty.
                    int headerIndex = 0;

                    arr_Headers = new List<string>();

                    // Determine if top line is blank
                    if (lines.Length > 1)
                    {
                        // Only a completely empty first line moves the header to line two; a line
                        // of spaces or commas is taken as the header. A file of zero or one line
                        // is refused here, so a header with no data rows never gets past this
                        // point.
                        if (lines[0] == "")
                            headerIndex = 1;
                        else
                            headerIndex = 0;
                    }
                    else
                    {
                        MessageBox.Show("There does not appear to be any data in this file.");
                        return;
                    }

                    char[] splitChar = new char[1];
                    // Cells are split on every comma, and quotes get no special handling. A quoted
                    // "Smith, John" becomes two cells with the quote marks kept, and every later
                    // cell of that line moves one column right.
                    splitChar[0] = Convert.ToChar(",");                    

                    // Get headers to decide how to map columns
                    string current = lines[headerIndex];
                    string[] columns = current.Split(splitChar);
                    // Every piece counts, empty ones too, so totalCells equals the number of
                    // header cells, and a header line ending in a comma adds an empty header at
                    // the end.
                    foreach (string column in columns)
                    {
                        arr_Headers.Add(column.ToLower().Trim());
                        totalCells++;
                    }

                    if (arr_Headers.Count == 0)
                    {
                        MessageBox.Show("Could not find header row in the file - the header row must be in the top 2 lines. This is required for the import process. Please check the file and try again.");
                    }

                    // Validation
                    bool bln_SalesDate = false; bool bln_Map = false;

                    // Validation only asks whether some header maps to the field name Sales Date
                    // and some header maps to Map Number, matched exactly. A header may map to
                    // several fields. If either is missing, a message is shown and nothing is
                    // added to arr_Return.
                    foreach (string s in arr_Headers)
                    {
                        List<string> fields = Globals.obj_FieldMapping.GetFieldByHeader(s);

                        foreach (string field in fields)
                        {
                            if (field == "Sales Date")
                                bln_SalesDate = true;
                            else if (field == "Map Number")
                                bln_Map = true;
                        }
                    }

                    // Only the first missing requirement is reported; when both are missing the
                    // user sees the sale-date message alone.
                    if (!bln_SalesDate)
                    {
                        MessageBox.Show("Could not find column sale date. This is a required field for the import process. Please check the file and try again.");
                    }
                    else if (!bln_Map)
                    {
                        MessageBox.Show("Could not find column mapped to map number. This is a required field for the import process. Please check the file and try again.");
                    }
                    else
                    {
                        bool bln_ValidProperty = false;
                        int_CurrentProgress = 0;

                        int_TotalProgress = lines.Length;

                        // Data starts on the line after the header. Cancel is checked before each
                        // line; rows already added stay in arr_Return, and the method returns
                        // normally.
                        for (int i = (headerIndex + 1); i < int_TotalProgress && !bln_Cancel; i++)
                        {                            
                            // Set only by a bad sale date; it makes both the column loop and this
                            // row loop stop, which ends the whole load.
                            bool bln_DateError = false;

                            int_CurrentProgress++;

                            // Each row starts from County and SalesDate; columns mapped to the
                            // county or to a sale date can then replace them.
                            Property current_property = new Property();
                            current_property.CountyName = County;
                            current_property.SalesDate = SalesDate;

                            // A line with fewer cells than headers reads the missing ones as
                            // empty, and cells past the last header are ignored. A blank line
                            // yields only empty cells, so it has no map number and is dropped,
                            // though empty money cells in it still log conversion errors.
                            string[] cells = lines[i].Split(splitChar);

                            for (int j = 0; j < totalCells; j++)
                            {
                                string header = arr_Headers[j];
                                header = header.ToLower();
                                // The header is matched in this form. Replace collapses double
                                // spaces pairwise, so owner name with two spaces between the words
                                // becomes owner name with one, while three spaces shrink only to
                                // two.
                                header = header.Replace("  ", " ").Trim();
                                
                                if (cells.Length > j)
                                    current = cells[j];
                                else
                                    current = "";

                                // One try per column. If any step for this column throws, such as
                                // Convert.ToDecimal on n/a, the field names mapped after the
                                // failing one are skipped, a status line is added, and the next
                                // column is read.
                                try
                                {
                                    // The same header can map to several field names, and each is
                                    // applied in the order returned.
                                    List<string> fields = Globals.obj_FieldMapping.GetFieldByHeader(header);

                                    foreach (string entryField in fields)
                                    {
                                        // Text fields follow one rule: fill when still blank, or
                                        // always when bln_Overwrite is set. Sequence is compared
                                        // without Trim, so a Sequence holding only spaces counts
                                        // as filled.
                                        if (entryField == "Sequence")
                                        {
                                            if (current_property.Sequence == "" || bln_Overwrite) current_property.Sequence = current;
                                        }
                                        else if (entryField == "Owner Name")
                                        {
                                            if (current_property.OwnerName.Trim() == "" || bln_Overwrite) current_property.OwnerName = current;
                                        }
                                        else if (entryField == "Map Number")
                                        {
                                            if (current_property.MapNumber.Trim() == "" || bln_Overwrite) current_property.MapNumber = current;
                                        }
                                        else if (entryField == "Physical Address Street 1")
                                        {
                                            if (current_property.PhysicalAddressStreet1.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressStreet1 = current;
                                        }
                                        else if (entryField == "Physical Address Street 2")
                                        {
                                            if (current_property.PhysicalAddressStreet2.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressStreet2 = current;
                                        }
                                        else if (entryField == "Physical Address City")
                                        {
                                            if (current_property.PhysicalAddressCity.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressCity = current;
                                        }
                                        else if (entryField == "Owner Address Street 1")
                                        {
                                            if (current_property.OwnerAddressStreet1.Trim() == "" || bln_Overwrite) current_property.OwnerAddressStreet1 = current;
                                        }
                                        else if (entryField == "Owner Address Street 2")
                                        {
                                            if (current_property.OwnerAddressStreet2.Trim() == "" || bln_Overwrite) current_property.OwnerAddressStreet2 = current;
                                        }
                                        else if (entryField == "Owner Address City")
                                        {
                                            if (current_property.OwnerAddressCity.Trim() == "" || bln_Overwrite) current_property.OwnerAddressCity = current;
                                        }
                                        else if (entryField == "Owner Address State")
                                        {
                                            if (current_property.OwnerAddressState.Trim() == "" || bln_Overwrite) current_property.OwnerAddressState = current;
                                        }
                                        else if (entryField == "Owner Address Zip")
                                        {
                                            if (current_property.OwnerAddressZip.Trim() == "" || bln_Overwrite) current_property.OwnerAddressZip = current;
                                        }
                                        else if (entryField == "Physical Address Zip")
                                        {
                                            if (current_property.PhysicalAddressZip.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressZip = current;
                                        }
                                        else if (entryField == "Minimum Bid")
                                        {
                                            // Minimum Bid is taken only when Globals.IsNumeric
                                            // accepts the whole cell. Anything it rejects is
                                            // skipped without a status line, unlike the money
                                            // fields below, which strip $ and throw on bad text.
                                            if (Globals.IsNumeric(current) && (current_property.MinimumBid <= 0 || bln_Overwrite)) 
                                                current_property.MinimumBid = Convert.ToDecimal(current);
                                        }
                                        else if (entryField == "Property Type")
                                        {
                                            if (current_property.PropertyType.Trim() == "" || bln_Overwrite) current_property.PropertyType = current;
                                        }
                                        else if (entryField == "Owner Address City and State")
                                        {
                                            // Splits city, state and zip text from the right at
                                            // spaces. Take Springfield, IL 62704: if IsNumeric
                                            // accepts the last four characters 2704, then 62704
                                            // becomes the owner zip, IL the state, and
                                            // Springfield, loses its comma to give the city.
                                            // Otherwise the whole cell goes to
                                            // OwnerAddressStreet2. Text under four characters, an
                                            // empty cell included, throws in Substring and is
                                            // logged. These assignments ignore the first-value
                                            // rule.
                                            if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                            {
                                                // LastIndexOf finds the space before the last word;
                                                // the Substring keeps that space and Trim removes
                                                // it.
                                                current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                // With no space left, the remainder has no separate
                                                // state and is used whole as the city.
                                                if (current.Contains(" "))
                                                {
                                                    current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                    current = current.Replace(",", "").Trim();
                                                }

                                                current_property.OwnerAddressCity = current;
                                            }
                                            else
                                                current_property.OwnerAddressStreet2 = current;
                                        }
                                        else if (entryField == "Owner Address City, State and Zip")
                                        {
                                            // Like the branch above, but a second run of four
                                            // trailing digits is read as a split ZIP+4. For Austin
                                            // TX 78701 1234, 1234 is taken first, then 78701 is
                                            // found and the zip becomes 78701-1234, leaving TX as
                                            // the state and Austin as the city. When the cell does
                                            // not end in four digits, the whole text becomes the
                                            // city.
                                            if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                            {
                                                current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                // Checked again on the shortened text. For TX 78701
                                                // the remainder TX is under four characters, so
                                                // Substring throws and the column catch logs it,
                                                // leaving only the zip 78701 set.
                                                if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                                {
                                                    current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim() + "-" + current_property.OwnerAddressZip;
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                }

                                                if (current.Contains(" "))
                                                {
                                                    current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                    current = current.Replace(",", "").Trim();
                                                }
                                            }

                                            current_property.OwnerAddressCity = current;
                                        }
                                        else if (entryField == "Physical Address State and Zip")
                                        {
                                            // Takes the last word as the physical zip and
                                            // everything before it as the state: FL 33101 gives
                                            // state FL and zip 33101. A cell without a space sets
                                            // neither.
                                            if (current.Contains(" "))
                                            {
                                                current_property.PhysicalAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                current_property.PhysicalAddressState = current;
                                            }
                                        }
                                        else if (entryField.Contains("Acres"))
                                        {
                                            // Any field name containing Acres lands here, so each
                                            // of them fills the same Acres value.
                                            if (current_property.Acres.Trim() == "" || bln_Overwrite) current_property.Acres = current;
                                        }
                                        else if (entryField == "Legal Description")
                                        {
                                            // Legal text is joined with a space. Without
                                            // overwrite, only the first non-blank column is kept.
                                            // With overwrite, each later column is appended, so
                                            // Lot 4 followed by Block 2 gives Lot 4 Block 2.
                                            if (current_property.Legal.Trim() == "" || bln_Overwrite) current_property.Legal = (current_property.Legal + " " + current).Trim();
                                        }
                                        else if (entryField == "Land Value")
                                        {
                                            // Money cells lose every $ and are parsed by
                                            // Convert.ToDecimal with the current culture. Under US
                                            // settings $1,250.00 gives 1250.00, while an empty or
                                            // non-numeric cell throws and is logged. A stored
                                            // value of zero or less counts as unset, so a later
                                            // column can still fill it.
                                            if (current_property.LandValue <= 0 || bln_Overwrite) current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Improvement Value")
                                        {
                                            if (current_property.ImprovementValue <= 0 || bln_Overwrite) current_property.ImprovementValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Bought For")
                                        {
                                            if (current_property.Bought <= 0 || bln_Overwrite) current_property.Bought = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Accessory Value")
                                        {
                                            if (current_property.AccessoryValue <= 0 || bln_Overwrite) current_property.AccessoryValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Total Value")
                                        {
                                            if (current_property.TotalValue <= 0 || bln_Overwrite) current_property.TotalValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Land Value")
                                        {
                                            if (current_property.LandValue <= 0 || bln_Overwrite) current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Market Value")
                                        {
                                            if (current_property.MarketValue <= 0 || bln_Overwrite) current_property.MarketValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Mortgage Holder")
                                        {
                                            if (current_property.Holder.Trim() == "" || bln_Overwrite) current_property.Holder = current;
                                        }
                                        else if (entryField == "Mimimum Bid")
                                        {
                                            // This field name parses after removing $ with no
                                            // IsNumeric check, so text Convert.ToDecimal cannot
                                            // read throws and is logged.
                                            if (current_property.MinimumBid <= 0 || bln_Overwrite) current_property.MinimumBid = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Interested")
                                        {
                                            // Any value containing a y in either case is stored as
                                            // Yes, so y and YES both become Yes; other text, No
                                            // for example, is kept as written.
                                            if (current_property.Interested.Trim() == "" || bln_Overwrite)
                                            {
                                                if (current.ToLower().Contains("y"))
                                                    current_property.Interested = "Yes";
                                                else
                                                    current_property.Interested = current;
                                            }
                                        }
                                        else if (entryField == "Description")
                                        {
                                            if (current_property.Description.Trim() == "" || bln_Overwrite) current_property.Description = current;
                                        }
                                        else if (entryField == "Notes")
                                        {
                                            if (current_property.Notes.Trim() == "" || bln_Overwrite) current_property.Notes = current;
                                        }
                                        else if (entryField == "Interested")
                                        {
                                            if (current_property.Interested.Trim() == "" || bln_Overwrite) current_property.Interested = current;
                                        }
                                        else if (entryField == "Sales Date")
                                        {
                                            // A successful parse overrides the SalesDate default,
                                            // and an empty cell keeps it. bln_ValidProperty is
                                            // declared outside the row loop and never reset, so
                                            // once any row has a good sale date, every later row
                                            // counts as valid.
                                            try
                                            {
                                                if (current.Trim() != "")
                                                    current_property.SalesDate = Convert.ToDateTime(current);
                                                bln_ValidProperty = true;
                                            }
                                            catch (Exception exc)
                                            {
                                                if (i > 0) // Not first line
                                                {
                                                    bln_DateError = true;

                                                    MessageBox.Show("Invalid Sales Date for property record on line " + (i + 1).ToString() + ".", "Invalid Sales Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                    throw exc;
                                                }
                                            }
                                        }
                                        else if (entryField == "Subdivision Name")
                                        {
                                            if (current_property.SubdivisionName.Trim() == "" || bln_Overwrite) current_property.SubdivisionName = current;
                                        }
                                        else if (entryField == "Neighborhood")
                                        {
                                            if (current_property.Neighborhood.Trim() == "" || bln_Overwrite) current_property.Neighborhood = current;
                                        }
                                        else if (entryField == "Section Township Range")
                                        {
                                            if (current_property.SecTwnRng.Trim() == "" || bln_Overwrite) current_property.SecTwnRng = current;
                                        }
                                        else if (entryField == "County") 
                                        { 
                                            if (current_property.CountyName.Trim() == "" || bln_Overwrite) 
                                                current_property.CountyName = current; 
                                        }
                                        else if (entryField == "Taxable Value")
                                        {
                                            if (current_property.TaxableValue <= 0 || bln_Overwrite) current_property.TaxableValue = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Taxes")
                                        {
                                            if (current_property.Taxes <= 0 || bln_Overwrite) current_property.Taxes = Convert.ToDecimal(current.Replace("$", ""));
                                        }
                                        else if (entryField == "Property Use Code")
                                        {
                                            if (current_property.PropertyUseCode.Trim() == "" || bln_Overwrite) current_property.PropertyUseCode = current;
                                        }
                                        else if (entryField == "Deed Number")
                                        {
                                            if (current_property.DeedNumber.Trim() == "" || bln_Overwrite) current_property.DeedNumber = current;
                                        }
                                        else if (entryField == "Last Year Taxes Paid")
                                        {
                                            // This loader does not store the value; continue moves
                                            // on to the next field name mapped to the same header.
                                            continue;
                                        }
                                        else if (entryField == "Homestead Exception")
                                        {
                                            // Same y rule as Interested, writing
                                            // HomesteadExemption; the blank test here has no Trim.
                                            if (current_property.HomesteadExemption == "" || bln_Overwrite)
                                            {
                                                if (current.ToLower().Contains("y"))
                                                    current_property.HomesteadExemption = "Yes";
                                                else
                                                    current_property.HomesteadExemption = current;
                                            }
                                        }
                                        else if (entryField == "Struck")
                                        {
                                            // Same y rule, applied to Struck; the blank test here
                                            // has no Trim.
                                            if (current_property.Struck == "" || bln_Overwrite)
                                            {
                                                if (current.ToLower().Contains("y"))
                                                    current_property.Struck = "Yes";
                                                else
                                                    current_property.Struck = current;
                                            }
                                        }
                                        else if (entryField == "Deed Date")
                                        {
                                            // Deed Date is parsed with the current culture and
                                            // written every time, without the first-value rule; an
                                            // empty or unparsable cell throws and is logged.
                                            current_property.DeedDate = Convert.ToDateTime(current);
                                        }
                                        else if (entryField == "Owner Resident")
                                        {
                                            // Only a value containing y sets both flags; any other
                                            // value leaves them as the new Property has them.
                                            if (current.ToLower().Contains("y"))
                                            {
                                                current_property.OwnerLivesAtPropertyOverride = true;
                                                current_property.OwnerLivesAtProperty = true;
                                            }
                                        }
                                        else if (entryField == "Death")
                                        {
                                            if (current_property.OwnerDeath.Trim() == "" || bln_Overwrite) current_property.OwnerDeath = current;
                                        }
                                        else if (header == "Notes")
                                        {
                                            if (current_property.Notes.Trim() == "" || bln_Overwrite) current_property.Notes = current;
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // A date error has already shown its warning, so no status
                                    // line is added; the break leaves the column loop at once.
                                    if (bln_DateError)
                                    {
                                        break;
                                    }

                                    // Other errors are logged and parsing goes on with the next
                                    // column, so one bad cell does not lose the row.
                                    str_Status += "\r\nError reading column: '" + exc.Message + "'...";
                                }
                            }

                            // Stops the load after a bad sale date; the current row is not added.
                            if (bln_DateError)
                            {
                                break;
                            }

                            // No column gave a physical state, so the county's OfficeState is
                            // used.
                            if (current_property.PhysicalAddressState.Trim() == "")
                            {
                                // The county is looked up by str_County, not by the row's own
                                // CountyName, even when a County column changed that name.
                                if (currentCounty == null)
                                    currentCounty = DatabaseHelper.GetCountyByName(str_County);

                                current_property.PhysicalAddressState = currentCounty.OfficeState;
                            }

                            // A row is kept only when it has a non-blank map number and
                            // bln_ValidProperty is already true.
                            if (current_property.MapNumber.Trim() != "" && bln_ValidProperty)
                            {
                                // For unregistered installs, the loaded rows plus the properties
                                // already in the global list may not reach five. With 3 stored and
                                // 2 loaded, the next kept row finds 2 + 3 = 5. The dialog opens,
                                // that row is not added, and loading stops.
                                if (!registered && (arr_Return.Count + Globals.obj_PropertyList.Properties.Count >= 5))
                                {
                                    PurchaseNotificationForm purchaseNotification = new PurchaseNotificationForm();
                                    purchaseNotification.StartPosition = FormStartPosition.CenterScreen;
                                    // OK sets Upgrade for the caller; any answer ends the load
                                    // with the rows read so far.
                                    if (purchaseNotification.ShowDialog() == DialogResult.OK)
                                        bln_Upgrade = true;
                                    break;
                                }

                                arr_Return.Add(current_property);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The outer catch tells failures apart by message text: a sharing violation, then
                // a refused path, then everything else under one generic message. Nothing is
                // rethrown, so the caller learns the outcome only from arr_Return and the status
                // text.
                if (exc.Message.Contains("The process cannot access the file"))
                {
                    MessageBox.Show("The import file is currently being used by another program. Please close the file before importing.");
                }
                else if (exc.Message.Contains("Access to the path"))
                {
                    MessageBox.Show("Unable to access the file in the current directory. Please move the file to a more accessible location, such as C:\\temp");
                }
                else
                {
                    MessageBox.Show("Error opening excel spreadsheet.  Please click \"Available Fields\" for acceptable column names.", "Error Opening Document", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Loads the first worksheet of a .xls workbook. The file is copied, its Workbook stream is
        /// read from the compound document and decoded with ExcelLibrary, and a header row of up to
        /// 200 columns is read. A row scan counts the data rows, and then each row becomes a
        /// Property under the same field rules as the CSV loader. Errors end in message boxes or
        /// status lines, as there.
        /// </summary>
        private void LoadExcelData()
        {
            try
            {
                if (File.Exists(str_FileName))
                {
                    bool registered = Properties.Settings.Default.Registered;

                    PropertyManager.Objects.County currentCounty = null;

                    // Same copy step as the CSV loader, under the name import.xls; after the copy,
                    // only the copy is opened.
                    string newDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\import.xls";

                    if (File.Exists(newDocumentPath)) File.Delete(newDocumentPath);
                    File.Copy(str_FileName, newDocumentPath);

                    // Opens the copy as a compound document, the container format that binary .xls
                    // files use.
                    CompoundDocument doc = CompoundDocument.Open(newDocumentPath);

                    // Open stream
                    byte[] b = doc.GetStreamData("Workbook");

                    // A null stream means no Workbook entry was found; the document is closed and
                    // the load ends after the message.
                    if (b == null)
                    {
                        MessageBox.Show("Unabled to open document. Please recreate spreadsheet or attempt opening from a different location.");
                        doc.Close();
                        return;
                    }

                    // The workbook is decoded from an in-memory copy of the stream, so the
                    // document is closed first, even when the decoder then throws.
                    doc.Close();

                    Workbook book = WorkbookDecoder.Decode(new MemoryStream(b));

                    // Only the first worksheet is read; any other sheets are ignored.
                    Worksheet sheet = book.Worksheets[0];

                    // totalCells only steps through the 200-column header scan; the row loop later
                    // runs to arr_Headers.Count instead.
                    int totalCells = 0;
                    int headerIndex = 0;
                    arr_Headers = new List<string>();

                    // Determine if top line is blank
                    if (sheet.Cells[headerIndex, 0].Value == null || sheet.Cells[headerIndex, 1].Value == null)
                    {
                        // Row 1 holds the headers when either of the first two cells of row 0 is
                        // empty, so a title typed only in A1 leaves the headers on row 1.
                        headerIndex = 1;
                    }

                    // Get headers to decide how to map columns
                    string current = "1";

                    // Scans a fixed 200 columns. An empty header cell between filled ones is kept
                    // as "", so each header stays at its column's index.
                    for (int column = 0; column < 200; column++)
                    {
                        // totalCells and column are equal on every pass.
                        if (sheet.Cells[headerIndex, totalCells].Value != null)
                        {
                            current = sheet.Cells[headerIndex, totalCells].Value.ToString().Trim();

                            arr_Headers.Add(current.ToLower().Trim());
                        }
                        else
                            arr_Headers.Add("");

                        totalCells++;
                    }
                    // Trailing empty headers are removed. With headers in A through F, the 200
                    // entries shrink to 6, while an empty header between filled ones stays as an
                    // empty entry.
                    while (arr_Headers.Count > 0 && arr_Headers[arr_Headers.Count - 1] == "")
                        arr_Headers.RemoveAt(arr_Headers.Count - 1);

                    // An empty header row shows this message and then also fails the sale-date
                    // check below, so the user sees two messages.
                    if (arr_Headers.Count == 0)
                    {
                        MessageBox.Show("Could not find header row in the file - the header row must be in the top 2 lines. This is required for the import process. Please check the file and try again.");
                    }

                    // Validation
                    bool bln_SalesDate = false; bool bln_Map = false;

                    // Same check as in the CSV loader; the empty entries kept for gaps are looked
                    // up too.
                    foreach (string s in arr_Headers)
                    {
                        List<string> fields = Globals.obj_FieldMapping.GetFieldByHeader(s); 

                        foreach (string field in fields)
                        {
                            if (field == "Sales Date")
                                bln_SalesDate = true;
                            else if (field == "Map Number")
                                bln_Map = true;
                        }
                    }

                    if (!bln_SalesDate)
                    {
                        MessageBox.Show("Could not find column sale date. This is a required field for the import process. Please check the file and try again.");
                    }
                    else if (!bln_Map)
                    {
                        MessageBox.Show("Could not find column mapped to map number. This is a required field for the import process. Please check the file and try again.");
                    }
                    else
                    {
                        // Loop until we hit nothing
                        bool bln_ContinueRead = true;
                        bool bln_ValidProperty = false;
                        int_CurrentProgress = 0;

                        int_TotalProgress = 0;

                        // Counts data rows before reading them. A row counts when any of its cells
                        // in columns 1 to 9, B to J, has non-blank text, and the first row where
                        // all nine are empty ends the count. Column A is not looked at, so a row
                        // with text only in A ends the data. Headers on row 0, data on rows 1 to
                        // 40 and nothing in B to J on row 41 give TotalProgress 40.
                        while (bln_ContinueRead)
                        {
                            for (int i = 1; i < 10; i++)
                            {
                                current = "";
                                // A null cell and a blank one both count as empty; the inner loop
                                // ends at the first non-empty cell.
                                if (sheet.Cells[int_TotalProgress + headerIndex + 1, i].Value == null) bln_ContinueRead = false;
                                else current = sheet.Cells[int_TotalProgress + headerIndex + 1, i].Value.ToString();

                                if (current.Trim() == "") bln_ContinueRead = false;
                                else
                                {
                                    bln_ContinueRead = true;
                                    break;
                                }
                            }

                            // int_TotalProgress doubles as the scan position, so the next pass
                            // looks one row lower.
                            if (bln_ContinueRead) int_TotalProgress++;
                        }


                        // i is the 0-based data row, and its sheet row is i + headerIndex + 1.
                        // Cancel is checked before each row, as in the CSV loader.
                        for (int i = 0; i < int_TotalProgress && !bln_Cancel; i++)
                        {
                            bool bln_DateError = false;

                            int_CurrentProgress++;

                            Property current_property = new Property();
                            current_property.CountyName = County;
                            current_property.SalesDate = SalesDate;

                            // Columns run to the trimmed header count, so cells right of the last
                            // non-empty header are never read.
                            for (int j = 0; j < arr_Headers.Count; j++)
                            {
                                string header = arr_Headers[j];
                                header = header.ToLower();
                                header = header.Replace("  ", " ").Trim();
                                // StringValue is read and trimmed here; the sale-date branch below
                                // reads the cell's DateTimeValue instead.
                                if (sheet.Cells[i + headerIndex + 1, j].Value == null) current = ""; else current = sheet.Cells[i + headerIndex + 1, j].StringValue.Trim();

                                // Columns under an empty header are skipped without a lookup.
                                if (header != "")
                                {
                                    try
                                    {
                                        List<string> fields = Globals.obj_FieldMapping.GetFieldByHeader(header);

                                        foreach (string entryField in fields)
                                        {
                                            // From here the field rules match the CSV loader
                                            // branch for branch: the first value wins unless
                                            // bln_Overwrite is set.
                                            if (entryField == "Sequence")
                                            {
                                                if (current_property.Sequence == "" || bln_Overwrite) current_property.Sequence = current;
                                            }
                                            else if (entryField == "Owner Name")
                                            {
                                                if (current_property.OwnerName.Trim() == "" || bln_Overwrite) current_property.OwnerName = current;
                                            }
                                            else if (entryField == "Map Number")
                                            {
                                                if (current_property.MapNumber.Trim() == "" || bln_Overwrite) current_property.MapNumber = current;
                                            }
                                            else if (entryField == "Physical Address Street 1")
                                            {
                                                if (current_property.PhysicalAddressStreet1.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressStreet1 = current;
                                            }
                                            else if (entryField == "Physical Address Street 2")
                                            {
                                                if (current_property.PhysicalAddressStreet2.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressStreet2 = current;
                                            }
                                            else if (entryField == "Physical Address City")
                                            {
                                                if (current_property.PhysicalAddressCity.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressCity = current;
                                            }
                                            else if (entryField == "Owner Address Street 1")
                                            {
                                                if (current_property.OwnerAddressStreet1.Trim() == "" || bln_Overwrite) current_property.OwnerAddressStreet1 = current;
                                            }
                                            else if (entryField == "Owner Address Street 2")
                                            {
                                                if (current_property.OwnerAddressStreet2.Trim() == "" || bln_Overwrite) current_property.OwnerAddressStreet2 = current;
                                            }
                                            else if (entryField == "Owner Address City")
                                            {
                                                if (current_property.OwnerAddressCity.Trim() == "" || bln_Overwrite) current_property.OwnerAddressCity = current;
                                            }
                                            else if (entryField == "Owner Address State")
                                            {
                                                if (current_property.OwnerAddressState.Trim() == "" || bln_Overwrite) current_property.OwnerAddressState = current;
                                            }
                                            else if (entryField == "Owner Address Zip")
                                            {
                                                if (current_property.OwnerAddressZip.Trim() == "" || bln_Overwrite) current_property.OwnerAddressZip = current;
                                            }
                                            else if (entryField == "Physical Address Zip")
                                            {
                                                if (current_property.PhysicalAddressZip.Trim() == "" || bln_Overwrite) current_property.PhysicalAddressZip = current;
                                            }
                                            else if (entryField == "Minimum Bid")
                                            {
                                                if (Globals.IsNumeric(current) && (current_property.MinimumBid <= 0 || bln_Overwrite))
                                                    current_property.MinimumBid = Convert.ToDecimal(current);
                                            }
                                            else if (entryField == "Property Type")
                                            {
                                                if (current_property.PropertyType.Trim() == "" || bln_Overwrite) current_property.PropertyType = current;
                                            }
                                            else if (entryField == "Owner Address City and State")
                                            {
                                                // Same right-to-left split as in the CSV loader; a
                                                // cell under four characters throws in Substring
                                                // here and is logged.
                                                if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                                {
                                                    current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                    if (current.Contains(" "))
                                                    {
                                                        current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                        current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                        current = current.Replace(",", "").Trim();
                                                    }

                                                    current_property.OwnerAddressCity = current;
                                                }
                                                else
                                                    current_property.OwnerAddressStreet2 = current;
                                            }
                                            else if (entryField == "Owner Address City, State and Zip")
                                            {
                                                // Same ZIP+4 handling as in the CSV loader, with the
                                                // same result for Austin TX 78701 1234.
                                                if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                                {
                                                    current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                    if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                                    {
                                                        current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim() + "-" + current_property.OwnerAddressZip;
                                                        current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                    }

                                                    if (current.Contains(" "))
                                                    {
                                                        current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                        current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                        current = current.Replace(",", "").Trim();
                                                    }
                                                }

                                                current_property.OwnerAddressCity = current;
                                            }
                                            else if (entryField == "Physical Address State and Zip")
                                            {
                                                if (current.Contains(" "))
                                                {
                                                    current_property.PhysicalAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                    current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                                    current_property.PhysicalAddressState = current;
                                                }
                                            }
                                            else if (entryField.Contains("Acres"))
                                            {
                                                if (current_property.Acres.Trim() == "" || bln_Overwrite) current_property.Acres = current;
                                            }
                                            else if (entryField == "Legal Description")
                                            {
                                                if (current_property.Legal.Trim() == "" || bln_Overwrite) current_property.Legal = (current_property.Legal + " " + current).Trim();
                                            }
                                            else if (entryField == "Land Value")
                                            {
                                                if (current_property.LandValue <= 0 || bln_Overwrite) current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Improvement Value")
                                            {
                                                if (current_property.ImprovementValue <= 0 || bln_Overwrite) current_property.ImprovementValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Bought For")
                                            {
                                                if (current_property.Bought <= 0 || bln_Overwrite) current_property.Bought = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Accessory Value")
                                            {
                                                if (current_property.AccessoryValue <= 0 || bln_Overwrite) current_property.AccessoryValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Total Value")
                                            {
                                                if (current_property.TotalValue <= 0 || bln_Overwrite) current_property.TotalValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Land Value")
                                            {
                                                if (current_property.LandValue <= 0 || bln_Overwrite) current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Market Value")
                                            {
                                                if (current_property.MarketValue <= 0 || bln_Overwrite) current_property.MarketValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Mortgage Holder")
                                            {
                                                if (current_property.Holder.Trim() == "" || bln_Overwrite) current_property.Holder = current;
                                            }
                                            else if (entryField == "Mimimum Bid")
                                            {
                                                if (current_property.MinimumBid <= 0 || bln_Overwrite) current_property.MinimumBid = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Interested")
                                            {
                                                if (current_property.Interested.Trim() == "" || bln_Overwrite)
                                                {
                                                    if (current.ToLower().Contains("y"))
                                                        current_property.Interested = "Yes";
                                                    else
                                                        current_property.Interested = current;
                                                }
                                            }
                                            else if (entryField == "Description")
                                            {
                                                if (current_property.Description.Trim() == "" || bln_Overwrite) current_property.Description = current;
                                            }
                                            else if (entryField == "Notes")
                                            {
                                                if (current_property.Notes.Trim() == "" || bln_Overwrite) current_property.Notes = current;
                                            }
                                            else if (entryField == "Interested")
                                            {
                                                if (current_property.Interested.Trim() == "" || bln_Overwrite) current_property.Interested = current;
                                            }
                                            else if (entryField == "Sales Date")
                                            {
                                                try
                                                {
                                                    // The date comes from the cell's own date value, not
                                                    // from the trimmed text. An empty cell keeps the
                                                    // SalesDate default.
                                                    if (current != "")
                                                        current_property.SalesDate = sheet.Cells[i + headerIndex + 1, j].DateTimeValue;
                                                    bln_ValidProperty = true;
                                                }
                                                catch (Exception exc)
                                                {
                                                    // Here i starts at 0, so a failing date on the first
                                                    // data row is swallowed. That row keeps SalesDate,
                                                    // bln_ValidProperty is not set by it, and loading
                                                    // goes on. From the second data row on, the warning
                                                    // names the 1-based data-row number i + 1, and the
                                                    // load stops as in the CSV loader.
                                                    if (i > 0) // Not first line
                                                    {
                                                        bln_DateError = true;

                                                        MessageBox.Show("Invalid Sales Date for property record on line " + (i + 1).ToString() + ".", "Invalid Sales Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                        throw exc;
                                                    }
                                                }
                                            }
                                            else if (entryField == "Subdivision Name")
                                            {
                                                if (current_property.SubdivisionName.Trim() == "" || bln_Overwrite) current_property.SubdivisionName = current;
                                            }
                                            else if (entryField == "Neighborhood")
                                            {
                                                if (current_property.Neighborhood.Trim() == "" || bln_Overwrite) current_property.Neighborhood = current;
                                            }
                                            else if (entryField == "Section Township Range")
                                            {
                                                if (current_property.SecTwnRng.Trim() == "" || bln_Overwrite) current_property.SecTwnRng = current;
                                            }
                                            else if (entryField == "County")
                                            {
                                                if (current_property.CountyName.Trim() == "" || bln_Overwrite) current_property.CountyName = current;
                                            }
                                            else if (entryField == "Taxable Value")
                                            {
                                                if (current_property.TaxableValue <= 0 || bln_Overwrite) current_property.TaxableValue = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Taxes")
                                            {
                                                if (current_property.Taxes <= 0 || bln_Overwrite) current_property.Taxes = Convert.ToDecimal(current.Replace("$", ""));
                                            }
                                            else if (entryField == "Property Use Code")
                                            {
                                                if (current_property.PropertyUseCode.Trim() == "" || bln_Overwrite) current_property.PropertyUseCode = current;
                                            }
                                            else if (entryField == "Deed Number")
                                            {
                                                if (current_property.DeedNumber.Trim() == "" || bln_Overwrite) current_property.DeedNumber = current;
                                            }
                                            else if (entryField == "Last Year Taxes Paid")
                                            {
                                                continue;
                                            }
                                            else if (entryField == "Homestead Exception")
                                            {
                                                if (current_property.HomesteadExemption == "" || bln_Overwrite)
                                                {
                                                    if (current.ToLower().Contains("y"))
                                                        current_property.HomesteadExemption = "Yes";
                                                    else
                                                        current_property.HomesteadExemption = current;
                                                }
                                            }
                                            else if (entryField == "Struck")
                                            {
                                                if (current_property.Struck == "" || bln_Overwrite)
                                                {
                                                    if (current.ToLower().Contains("y"))
                                                        current_property.Struck = "Yes";
                                                    else
                                                        current_property.Struck = current;
                                                }
                                            }
                                            else if (entryField == "Deed Date")
                                            {
                                                // As in the CSV loader, this parses the trimmed
                                                // text, not the cell's date value, and ignores the
                                                // first-value rule.
                                                current_property.DeedDate = Convert.ToDateTime(current);
                                            }
                                            else if (entryField == "Owner Resident")
                                            {
                                                if (current.ToLower().Contains("y"))
                                                {
                                                    current_property.OwnerLivesAtPropertyOverride = true;
                                                    current_property.OwnerLivesAtProperty = true;
                                                }
                                            }
                                            else if (entryField == "Death")
                                            {
                                                if (current_property.OwnerDeath.Trim() == "" || bln_Overwrite) current_property.OwnerDeath = current;
                                            }
                                            else if (header == "Notes")
                                            {
                                                if (current_property.Notes.Trim() == "" || bln_Overwrite) current_property.Notes = current;
                                            }
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        if (bln_DateError)
                                        {
                                            break;
                                        }

                                        str_Status += "\r\nError reading column: '" + exc.Message + "'...";
                                    }
                                }
                            }

                            // Ends the load after a bad sale date; rows added earlier remain.
                            if (bln_DateError)
                            {
                                break;
                            }

                            // Default state and the cached county lookup work as in the CSV
                            // loader.
                            if (current_property.PhysicalAddressState.Trim() == "")
                            {
                                if (currentCounty == null)
                                    currentCounty = DatabaseHelper.GetCountyByName(str_County);

                                current_property.PhysicalAddressState = currentCounty.OfficeState;
                            }

                            if (current_property.MapNumber.Trim() != "" && bln_ValidProperty)
                            {
                                // Same five-property limit as the CSV loader.
                                if (!registered && (arr_Return.Count + Globals.obj_PropertyList.Properties.Count >= 5))
                                {
                                    PurchaseNotificationForm purchaseNotification = new PurchaseNotificationForm();
                                    purchaseNotification.StartPosition = FormStartPosition.CenterScreen;
                                    if (purchaseNotification.ShowDialog() == DialogResult.OK)
                                        bln_Upgrade = true;
                                    break;
                                }

                                arr_Return.Add(current_property);
                            }
                        }
                    }

                    // Drops the decoded workbook once all rows are read.
                    book = null;
                }
            }
            catch (Exception exc)
            {
                // Same message selection as the CSV loader.
                if (exc.Message.Contains("The process cannot access the file"))
                {
                    MessageBox.Show("The import file is currently being used by another program. Please close the file before importing.");
                }
                else if (exc.Message.Contains("Access to the path"))
                {
                    MessageBox.Show("Unable to access the file in the current directory. Please move the file to a more accessible location, such as C:\\temp");
                }
                else
                {
                    MessageBox.Show("Error opening excel spreadsheet.  Please click \"Available Fields\" for acceptable column names.", "Error Opening Document", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Loads the first worksheet of a .xls file by matching header text directly rather than
        /// through the field mapping. It opens the given file in place, with no copy, and writes
        /// fields with no first-value rule, so for most fields the rightmost matching column wins.
        /// It does not check Cancel. Row count, the five-property limit and the error messages
        /// follow LoadExcelData.
        /// </summary>
        public void LoadData_Old()
        {
            try
            {
                if (File.Exists(str_FileName))
                {
                    bool registered = Properties.Settings.Default.Registered;

                    PropertyManager.Objects.County currentCounty = null;

                    // The document is read straight from str_FileName, so a file locked by another
                    // program fails here and the outer catch reports it.
                    CompoundDocument doc = CompoundDocument.Open(str_FileName);
                    
                    // Open stream
                    byte[] b = doc.GetStreamData("Workbook");

                    // The stream is already in memory, so the document is closed before the null
                    // check; a missing stream ends the load with no message.
                    doc.Close();

                    if (b == null)
                        return;

                    Workbook book = WorkbookDecoder.Decode(new MemoryStream(b));

                    Worksheet sheet = book.Worksheets[0];

                    int totalCells = 0;
                    int headerIndex = 0;
                    arr_Headers = new List<string>();

                    // Determine if top line is blank
                    if (sheet.Cells[headerIndex, 0].Value == null || sheet.Cells[headerIndex, 1].Value == null)
                    {
                        headerIndex = 1;
                    }

                    // Get headers to decide how to map columns
                    string current = "1";

                    // Headers are read left to right until the first null cell, so an empty header
                    // cell ends the header row and the columns after it are ignored. Headers in A
                    // to E with F empty give five headers. A cell of only spaces is added as an
                    // empty entry and also ends the scan.
                    while (current.Trim() != "")
                    {
                        if (sheet.Cells[headerIndex, totalCells].Value == null)
                        {
                            break;
                        }
                        
                        current = sheet.Cells[headerIndex, totalCells].Value.ToString().Trim();
                        
                        arr_Headers.Add(current.ToLower().Trim());
                        
                        totalCells++;
                    }

                    // The required columns are literal header texts: sale date, and map number or
                    // parcel number.
                    if (arr_Headers.Count == 0)
                    {
                        MessageBox.Show("Could not find header row in the file - the header row must be in the top 2 lines. This is required for the import process. Please check the file and try again.");
                    }
                    else if (!arr_Headers.Contains("sale date"))
                    {
                        MessageBox.Show("Could not find column 'Sale Date'. This is a required field for the import process. Please check the file and try again.");
                    }
                    else if (!arr_Headers.Contains("map number") && !arr_Headers.Contains("parcel number"))
                    {
                        MessageBox.Show("Could not find column 'Map Number' or 'Parcel Number'. This is a required field for the import process. Please check the file and try again.");
                    }
                    else
                    {
                        // Loop until we hit nothing
                        bool bln_ContinueRead = true;
                        bool bln_ValidProperty = false;
                        int_CurrentProgress = 0;

                        int_TotalProgress = 0;

                        // Same row count as in LoadExcelData: columns B to J decide where the data
                        // ends.
                        while (bln_ContinueRead)
                        {
                            for (int i = 1; i < 10; i++)
                            {
                                current = "";
                                if (sheet.Cells[int_TotalProgress + headerIndex + 1, i].Value == null) bln_ContinueRead = false;
                                else current = sheet.Cells[int_TotalProgress + headerIndex + 1, i].Value.ToString();

                                if (current.Trim() == "") bln_ContinueRead = false;
                                else
                                {
                                    bln_ContinueRead = true;
                                    break;
                                }
                            }

                            if (bln_ContinueRead) int_TotalProgress++;
                        }
                        
                        
                        // With no Cancel check, the loop runs to the counted end unless the
                        // five-property limit or an exception outside the column catch stops it.
                        for (int i = 0; i < int_TotalProgress; i++)
                        {
                            int_CurrentProgress++;

                            Property current_property = new Property();
                            current_property.CountyName = County;
                            current_property.SalesDate = SalesDate;

                            // totalCells equals arr_Headers.Count here, because the header scan
                            // stops at the first gap.
                            for (int j = 0; j < totalCells; j++)
                            {
                                string header = arr_Headers[j];
                                header = header.ToLower();
                                header = header.Replace("  ", " ").Trim();
                                if (sheet.Cells[i + headerIndex + 1, j].Value == null) current = ""; else current = sheet.Cells[i + headerIndex + 1, j].StringValue.Trim();
                                
                                try
                                {
                                    // Headers are tested top to bottom, mixing exact text with
                                    // Contains tests, and only the first matching branch runs, so
                                    // a header that fits several tests is decided by the earliest.
                                    // For example, town alone means the physical city, while a
                                    // header containing both owner and town means the owner's
                                    // city.
                                    if (header == "sequence" || header == "seq" || header == "seq no")
                                        current_property.Sequence = current;
                                    else if (header == "owner name" || header == "owner")
                                    {
                                        // Owner name is the one field in this loader that keeps
                                        // its first non-blank value.
                                        if (current_property.OwnerName.Trim() == "")
                                            current_property.OwnerName = current;
                                    }
                                    else if (header == "parcel number" || header == "map number")
                                        current_property.MapNumber = current;
                                    else if (header == "street address/location" || header.Contains("street address") || header.Contains("property address"))
                                        current_property.PhysicalAddressStreet1 = current;
                                    else if (header == "town")
                                        current_property.PhysicalAddressCity = current;
                                    else if (header == "state")
                                        current_property.OwnerAddressState = current;
                                    else if (header == "zip")
                                        current_property.OwnerAddressZip = current;
                                    else if (header == "zip code" || header == "zipcode")
                                        current_property.PhysicalAddressZip = current;
                                    else if (header == "minimum bid")
                                    {
                                        // Minimum bid is stored only when IsNumeric accepts the
                                        // text; other text is skipped without a status line.
                                        if (Globals.IsNumeric(current)) current_property.MinimumBid = Convert.ToDecimal(current);
                                    }
                                    else if (header == "property type")
                                        current_property.PropertyType = current;
                                    else if (header == "owner address 1" || header == "mailing address 1" || header == "mailing address" || header == "owner address")
                                        current_property.OwnerAddressStreet1 = current;
                                    else if (header == "owner address 2" || header == "mailing address 2")
                                    {
                                        // Same right-to-left split as the Owner Address City and
                                        // State branch of LoadCSVData, including the fallback to
                                        // OwnerAddressStreet2.
                                        if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                        {
                                            current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                            current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                            if (current.Contains(" "))
                                            {
                                                current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                current = current.Replace(",", "").Trim();
                                            }

                                            current_property.OwnerAddressCity = current;
                                        }
                                        else
                                            current_property.OwnerAddressStreet2 = current;
                                    }
                                    else if (header == "city/state/zip 1" || header == "mailing city" || header == "city, state and zip code" || header == "owner city/state/zip")
                                    {
                                        // Same as the Owner Address City, State and Zip branch of
                                        // LoadCSVData, including ZIP+4 joining and the whole text
                                        // becoming the city when no trailing digits are found.
                                        if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                        {
                                            current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                            current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                            if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                            {
                                                current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim() + "-" + current_property.OwnerAddressZip;
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                            }

                                            if (current.Contains(" "))
                                            {
                                                current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                current = current.Replace(",", "").Trim();
                                            }
                                        }

                                        current_property.OwnerAddressCity = current;
                                    }
                                    else if (header == "city/state/zip 2")
                                    {
                                        // Like the branch above but without the ZIP+4 step; when
                                        // the text does not end in four digits, it becomes the
                                        // owner city unchanged.
                                        if (Globals.IsNumeric(current.Substring(current.Length - 4, 4)) && current.Contains(" "))
                                        {
                                            current_property.OwnerAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                            current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                            if (current.Contains(" "))
                                            {
                                                current_property.OwnerAddressState = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                                current = current.Substring(0, current.LastIndexOf(" ")).Trim();
                                                current = current.Replace(",", "").Trim();
                                            }
                                        }

                                        current_property.OwnerAddressCity = current;
                                    }
                                    else if (header == "address 1")
                                    {
                                        // In this loader address 1 and address 2 are the physical
                                        // street lines, while city alone, below, is the owner's
                                        // city.
                                        current_property.PhysicalAddressStreet1 = current;
                                    }
                                    else if (header == "address 2")
                                    {
                                        current_property.PhysicalAddressStreet2 = current;
                                    }
                                    else if (header == "city")
                                    {
                                        current_property.OwnerAddressCity = current;
                                    }
                                    else if (header == "state/zip")
                                    {
                                        // Same state-and-zip split as the Physical Address State
                                        // and Zip branch of LoadCSVData.
                                        if (current.Contains(" "))
                                        {
                                            current_property.PhysicalAddressZip = current.Substring(current.LastIndexOf(" "), current.Length - current.LastIndexOf(" ")).Trim();
                                            current = current.Substring(0, current.LastIndexOf(" ")).Trim();

                                            current_property.PhysicalAddressState = current;
                                        }
                                    }
                                    else if (header == "mailing address city" || header == "mailing city" || (header.Contains("owner") && header.Contains("town")))
                                        current_property.OwnerAddressCity = current;
                                    else if (header == "mailing address state" || header == "mailing state" || (header.Contains("owner") && header.Contains("state")))
                                        current_property.OwnerAddressState = current;
                                    else if (header == "mailing address zip" || header == "mailing zip" || header == "mailing zip code" || (header.Contains("owner") && header.Contains("zip")))
                                        current_property.OwnerAddressZip = current;
                                    else if (header.Contains("acreage"))
                                        current_property.Acres = current;
                                    else if (header.Contains("legal description") || header == "legal")
                                        current_property.Legal = (current_property.Legal + " " + current).Trim();
                                    else if (header.Contains("land value"))
                                        current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header.Contains("improvement"))
                                        current_property.ImprovementValue = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header == "total assessed" || header == "assessed value total")
                                        current_property.TotalValue = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header == "assessed land value" || header.Contains("value land"))
                                        current_property.LandValue = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header.Contains("market value"))
                                        current_property.MarketValue = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header == "notes")
                                        current_property.Notes = current;
                                    else if (header == "holder")
                                        current_property.Holder = current;
                                    else if (header == "mimimum bid")
                                        current_property.MinimumBid = Convert.ToDecimal(current.Replace("$", ""));
                                    else if (header == "interested")
                                        current_property.Interested = current;
                                    else if (header == "description")
                                        current_property.Description = current;
                                    else if (header == "notes")
                                        current_property.Notes = current;
                                    else if (header == "acres" || header.Contains("acreage"))
                                        current_property.Acres = current;
                                    else if (header == "interested")
                                        current_property.Interested = current;
                                    else if (header == "sale date")
                                    {
                                        // DateTimeValue is read even for an empty cell; if it
                                        // throws, the column catch logs it and the row keeps
                                        // SalesDate. bln_ValidProperty is set only after a read
                                        // that did not throw and is never reset for later rows.
                                        current_property.SalesDate = sheet.Cells[i + headerIndex + 1, j].DateTimeValue;
                                        bln_ValidProperty = true;
                                    }
                                    else if (header == "subdivision name")
                                    {
                                        current_property.SubdivisionName = current;
                                    }
                                    else if (header == "neighborhood")
                                    {
                                        current_property.Neighborhood = current;
                                    }
                                    else if (header == "sec-twn-rng")
                                    {
                                        current_property.SecTwnRng = current;
                                    }
                                    else if (header == "taxable value")
                                    {
                                        current_property.TaxableValue = Convert.ToDecimal(current.Replace("$", ""));
                                    }
                                    else if (header == "taxes")
                                    {
                                        current_property.Taxes = Convert.ToDecimal(current.Replace("$", ""));
                                    }
                                    else if (header == "property use code")
                                    {
                                        current_property.PropertyUseCode = current;
                                    }
                                    else if (header == "deed #")
                                    {
                                        current_property.DeedNumber = current;
                                    }
                                    else if (header == "last year taxes paid")
                                    {
                                        // Unlike the other two loaders, this one stores the
                                        // last-year-taxes-paid text.
                                        current_property.LastYearTaxesPaid = current;
                                    }
                                    else if (header == "deed date")
                                    {
                                        current_property.DeedDate = Convert.ToDateTime(current);
                                    }
                                    else if(header=="death"){
                                        current_property.OwnerDeath = current;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    str_Status += "\r\nError reading column: '" + exc.Message + "'...";
                                }
                            }

                            // Default state, the map-number filter and the five-property limit
                            // below work as in LoadCSVData.
                            if (current_property.PhysicalAddressState.Trim() == "")
                            {
                                if (currentCounty == null)
                                    currentCounty = DatabaseHelper.GetCountyByName(str_County);

                                current_property.PhysicalAddressState = currentCounty.OfficeState;
                            }

                            if (current_property.MapNumber.Trim() != "" && bln_ValidProperty)
                            {
                                if (!registered && (arr_Return.Count + Globals.obj_PropertyList.Properties.Count >= 5)) 
                                {
                                    PurchaseNotificationForm purchaseNotification = new PurchaseNotificationForm();
                                    purchaseNotification.StartPosition = FormStartPosition.CenterScreen;
                                    if (purchaseNotification.ShowDialog() == DialogResult.OK)
                                        bln_Upgrade = true;
                                    break;
                                }

                                arr_Return.Add(current_property);
                            }
                        }
                    }

                    book = null;
                }
            }
            catch (Exception exc)
            {
                if(exc.Message.Contains("The process cannot access the file"))
                {
                    MessageBox.Show("The import file is currently being used by another program. Please close the file before importing.");
                }
                else if(exc.Message.Contains("Access to the path"))
                {
                    MessageBox.Show("Unable to access the file in the current directory. Please move the file to a more accessible location, such as C:\\temp");
                }
                else
                {
                    MessageBox.Show("Error opening excel spreadsheet.  Please click \"Available Fields\" for acceptable column names.", "Error Opening Document", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        
        /// <summary>
        /// Saves every loaded property in arr_Return. For each one it first makes sure the county
        /// has an entry for its sale date. It then looks for a stored property with the same map
        /// number, sale date and county and, when one is found, asks whether to replace it. A final
        /// pass can mark the county's other properties on the seen dates as struck, and str_Status
        /// collects one line per property plus errors.
        /// </summary>
        public void ImportData()
        {           
            // Sale days already handled, kept as ToShortDateString text, so dates are compared by
            // calendar day in the current culture's short format and times of day are ignored.
            List<string> arr_TaxDays = new List<string>();
            // Map numbers that were saved; the strike pass treats only these as present in the
            // import.
            List<string> arr_MapNumbers = new List<string>();
            str_Status = "";

            // Set by the do-for-all checkbox in the override dialog; once either is true, later
            // existing properties are handled without asking.
            bool bln_For_All = false;
            bool bln_For_None = false;
            bool bln_Add = true;

            bool registered = Properties.Settings.Default.Registered;
            
            foreach (Property prop in arr_Return)
            {
                // Written before the attempt, so a failing property shows both this line and its
                // error line.
                str_Status += "\r\nImporting property '" + prop.MapNumber + "'...";
                
                try
                {
                    // Runs once per distinct sale day. With 30 properties on two sale dates, the
                    // county is looked up and its SalesDates checked only twice.
                    if(!arr_TaxDays.Contains(prop.SalesDate.ToShortDateString()))
                    {
                        bool bln_Exists = false;

                        // The county is fetched again for each new sale day instead of being
                        // cached as in the loaders.
                        County currentCounty = DatabaseHelper.GetCountyByName(str_County);

                        // The loop checks every entry without stopping early; only whether any
                        // entry has the same day matters.
                        foreach (SalesDate sd in currentCounty.SalesDates)
                        {
                            if (sd.CurrentSalesDate.ToShortDateString() == prop.SalesDate.ToShortDateString())
                            {
                                bln_Exists = true;
                            }
                        }

                        if (!bln_Exists)
                        {
                            // A new SalesDate is added to the fetched county's list when no entry
                            // has this day.
                            SalesDate sd = new SalesDate();
                            sd.CurrentSalesDate = prop.SalesDate;
                            currentCounty.SalesDates.Add(sd);
                        }
                       
                        // The day is recorded whether or not an entry was added, and before the
                        // property is saved, so it counts for the strike pass even if this
                        // property fails or is skipped.
                        arr_TaxDays.Add(prop.SalesDate.ToShortDateString());

                    }

                    // An existing property is one with the same map number, sale date and county
                    // name; its position in the global list decides whether to ask.
                    Property match = DatabaseHelper.GetPropertyByMapNumberTaxDateAndCounty(prop.MapNumber, prop.SalesDate, prop.CountyName);
                    // index is -1 when the global list holds no such item, and the property is
                    // then saved without asking.
                    int index = Globals.obj_PropertyList.Properties.IndexOf(match);
                    // Reset for each property so an earlier refusal does not carry over.
                    bln_Add = true;
                    if (index >= 0)
                    {
                        // For an existing property, a stored none skips it, a stored all saves it,
                        // and otherwise the dialog decides. Yes saves and Cancel skips, each
                        // remembered when the checkbox is ticked. Any other way of closing leaves
                        // bln_Add true, so the property is saved.
                        if (bln_For_None) bln_Add = false;
                        else if (bln_For_All) bln_Add = true;
                        else
                        {
                            PropertyOverrideForm propForm = new PropertyOverrideForm();
                            propForm.StartPosition = FormStartPosition.CenterScreen;
                            // The dialog's message text holds a <MAPNUMBER> marker that is
                            // replaced with this property's map number.
                            propForm.lbl_Message.Text = propForm.lbl_Message.Text.Replace("<MAPNUMBER>", prop.MapNumber);
                            propForm.ShowDialog();

                            if (propForm.DialogResult == DialogResult.Yes)
                            {
                                bln_Add = true;
                                if (propForm.chk_DoForAll.Checked) bln_For_All = true;
                            }
                            else if (propForm.DialogResult == DialogResult.Cancel)
                            {
                                bln_Add = false;
                                if (propForm.chk_DoForAll.Checked) bln_For_None = true;
                            }
                        }
                    }

                    if (bln_Add)
                    {
                        // For unregistered installs the global list may not reach five. At five
                        // the purchase dialog opens and the loop ends, so this property and all
                        // after it are not saved; OK sets Upgrade.
                        if (!registered && (Globals.obj_PropertyList.Properties.Count >= 5))
                        {
                            PurchaseNotificationForm purchaseNotification = new PurchaseNotificationForm();
                            purchaseNotification.StartPosition = FormStartPosition.CenterScreen;
                            if (purchaseNotification.ShowDialog() == DialogResult.OK)
                                bln_Upgrade = true;
                            break;
                        }

                        // The map number is recorded only after a successful save. A property that
                        // throws is skipped with an error line in the status and does not count for
                        // striking.
                        DatabaseHelper.UpsertPropertyWithSalesDate(prop, true, bln_Overwrite);
                        arr_MapNumbers.Add(prop.MapNumber);
                    }
                }
                catch (Exception exc)
                {
                    // A failure is logged with its map number and the loop moves on; that map
                    // number stays out of arr_MapNumbers.
                    str_Status += "\r\nError importing property '" + prop.MapNumber + "': '" + exc.Message + "'...";
                }
            }

            // The strike pass runs only when Strike is set and at least one property was saved.
            if (bln_Strike && arr_MapNumbers.Count > 0)
            {
                foreach (Property prop in Globals.obj_PropertyList.Properties)
                {
                    // A property is marked when its map number was not saved in this import, its
                    // sale day is one of the days seen, and its county matches str_County ignoring
                    // case and outer spaces. For example, if A, B and C of this county share an
                    // imported day and only A and B were saved, C gets Struck set to Yes.
                    if (!arr_MapNumbers.Contains(prop.MapNumber) && arr_TaxDays.Contains(prop.SalesDate.ToShortDateString()))
                    {
                        if (prop.CountyName.ToLower().Trim() == str_County.ToLower().Trim()) prop.Struck = "Yes";
                    }
                }
            }
            // IMPORT COMPLETE is added only when something was saved; otherwise the status ends
            // with the per-property lines.
            if(arr_MapNumbers.Count>0)
                str_Status += "\r\nIMPORT COMPLETE";

        }

    }
}
