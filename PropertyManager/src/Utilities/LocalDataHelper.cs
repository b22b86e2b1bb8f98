/*
 * Reads and writes the program's shared data (the property list, the field mapping and the zipcode
 * list) as XML files, keeping each in a static Globals field. Each load first replaces its Globals
 * field with a new empty object, then, if the file exists, reads it into an XmlDocument and passes
 * its OuterXml to DeserializeObject. Each save runs SerializeObject on the Globals object, parses
 * the text into an XmlDocument and writes that to disk, so it writes whatever the Globals field
 * holds at that moment. The rest fills in default field mappings, deletes photo files that match
 * no property's MapNumber, and builds the zipcode list from a CSV file.
 */
using System;
using System.Collections.Generic;
using PropertyManager.Objects;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Windows.Forms;
using PropertyManager.Forms;

namespace PropertyManager.Utilities
{
    public static class LocalDataHelper
    {
        /// <summary>
        /// Serializes by the runtime type from obj.GetType(), so a derived instance is written with
        /// its own members, and a null obj throws before anything is written. The XML is built in
        /// memory and returned as a string.
        /// </summary>
        public static string SerializeObject(object obj)
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(writer, obj);

            return writer.ToString();
        }

        /// <summary>
        /// ObjectType must match the type that produced the XML. The result is returned as object,
        /// so callers cast it back to that type.
        /// </summary>
        public static object DeserializeObject(string SerializedXML, Type ObjectType)
        {
            StringReader reader = new StringReader(SerializedXML);
            XmlSerializer serializer = new XmlSerializer(ObjectType);
            return serializer.Deserialize(reader);
        }

        /// <summary>
        /// Loads the property list into Globals.obj_PropertyList. If the file is missing, the list
        /// stays empty rather than keeping what was loaded before.
        /// </summary>
        public static void LoadPropertyList(string PropertyListFile)
        {
            Globals.obj_PropertyList = new PropertyList();
            if (File.Exists(PropertyListFile))
            {                
                XmlDocument xml = new XmlDocument();
                xml.Load(PropertyListFile);
                // The empty instance created above only supplies the target type; it is replaced
                // by the deserialized list.
                Globals.obj_PropertyList = (PropertyList)LocalDataHelper.DeserializeObject(xml.OuterXml, Globals.obj_PropertyList.GetType());

                // When the Registered setting is false and more than five properties were loaded,
                // the list is cut to its first five after the dialog closes. Example: with 8
                // properties, indexes 0 to 4 are kept and 5 to 7 are dropped. With exactly 5, no
                // dialog is shown. The cut is made only in memory, and the file changes only when
                // SavePropertyList runs.
                if (!PropertyManager.Properties.Settings.Default.Registered)
                {
                    if (Globals.obj_PropertyList.Properties.Count > 5)
                    {
                        PurchaseNotificationForm notifyForm = new PurchaseNotificationForm();
                        notifyForm.StartPosition = FormStartPosition.CenterScreen;
                        
                        // The trim below runs whatever result the dialog returns.
                        if (notifyForm.ShowDialog() == DialogResult.OK)
                        {
                        }
                        List<Property> properties = new List<Property>();
                        for (int i = 0; i < 5; i++)
                        {
                            properties.Add(Globals.obj_PropertyList.Properties[i]);
                        }

                        Globals.obj_PropertyList.Properties = properties;
                    }
                }
            }
        }

        /// <summary>
        /// Writes Globals.obj_PropertyList to PropertyFile. The directory that is created is the
        /// DatabaseDirectory setting, not the folder of PropertyFile, so the save works only if
        /// PropertyFile lies in that folder or its own folder already exists.
        /// </summary>
        public static void SavePropertyList(string PropertyFile)
        {            
            XmlDocument xml = new XmlDocument();
            string strXML = SerializeObject(Globals.obj_PropertyList);

            if(!Directory.Exists(PropertyManager.Properties.Settings.Default.DatabaseDirectory))
                Directory.CreateDirectory(PropertyManager.Properties.Settings.Default.DatabaseDirectory);

            xml.LoadXml(strXML);
            xml.Save(PropertyFile);
        }

        /// <summary>
        /// Fills Globals.obj_FieldMapping. A true ResetToDefault skips the file and builds the
        /// defaults. A missing file, or a file that deserializes to zero mappings, also falls back
        /// to the defaults. Assigning ResetToDefault changes only the local copy, not the caller's
        /// value.
        /// </summary>
        public static void LoadMappedFields(string FieldMappingFile, bool ResetToDefault)
        {
            Globals.obj_FieldMapping = new FieldMapping();
            if (File.Exists(FieldMappingFile) && !ResetToDefault)
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(FieldMappingFile);
                Globals.obj_FieldMapping = (FieldMapping)LocalDataHelper.DeserializeObject(xml.OuterXml, Globals.obj_FieldMapping.GetType());

                // Here the defaults are added to the deserialized object that has no entries, not
                // to a new one.
                if (Globals.obj_FieldMapping.MappedFields.Count == 0)
                    ResetToDefault = true;
            }
            else
            {
                ResetToDefault = true;
            }

            // Adds 41 default maps. Each is named by its target field and lists lowercase source
            // names that belong to it. Some source names appear under more than one map ("owner
            // address 2", "mailing city", "description"), so each of those names is listed in two
            // places.
            if (ResetToDefault)
            {
                //Create sequence mappping
                MappedField map = new MappedField("Sequence");
                map.MappedFields.Add("sequence");
                map.MappedFields.Add("seq");
                map.MappedFields.Add("seq no");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create map number mapping
                map = new MappedField("Map Number");
                map.MappedFields.Add("parcel number");
                map.MappedFields.Add("map number");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Physical Address One
                map = new MappedField("Physical Address Street 1");
                map.MappedFields.Add("street address");
                map.MappedFields.Add("address 1");
                map.MappedFields.Add("street address/location");
                map.MappedFields.Add("property address");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Physical Address Two
                map = new MappedField("Physical Address Street 2");
                map.MappedFields.Add("address 2");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Physical City
                map = new MappedField("Physical Address City");
                map.MappedFields.Add("town");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Physical Address Zip
                map = new MappedField("Physical Address Zip");
                map.MappedFields.Add("zip code");
                map.MappedFields.Add("zipcode");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Physical Address State and Zip
                map = new MappedField("Physical Address State and Zip");
                // This is one of three defaults with ConsolodatedField set; the others are Owner
                // Address City and State, and Owner Address City, State and Zip.
                map.ConsolodatedField = true;
                map.MappedFields.Add("state/zip");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Name mapping
                map = new MappedField("Owner Name");
                map.MappedFields.Add("owner name");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address One
                map = new MappedField("Owner Address Street 1");
                map.MappedFields.Add("owner address 1");
                map.MappedFields.Add("mailing address 1");
                map.MappedFields.Add("mailing address");
                map.MappedFields.Add("owner address");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address Two
                map = new MappedField("Owner Address Street 2");
                map.MappedFields.Add("owner address 2");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address City
                map = new MappedField("Owner Address City");
                // Plain "city" goes to the owner's city, while the physical city is listed only as
                // "town".
                map.MappedFields.Add("city");
                map.MappedFields.Add("mailing address city");
                map.MappedFields.Add("mailing city");
                map.MappedFields.Add("owner town");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address State
                map = new MappedField("Owner Address State");
                map.MappedFields.Add("state");
                map.MappedFields.Add("mailing address state");
                map.MappedFields.Add("mailing state");
                map.MappedFields.Add("owner state");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address Zip
                map = new MappedField("Owner Address Zip");
                map.MappedFields.Add("zip");
                map.MappedFields.Add("mailing address zip");
                map.MappedFields.Add("mailing zip");
                map.MappedFields.Add("mailing zip code");
                map.MappedFields.Add("owner zip");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Property Type mapping
                map = new MappedField("Property Type");
                map.MappedFields.Add("property type");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address City and State
                map = new MappedField("Owner Address City and State");
                map.ConsolodatedField = true;
                // "owner address 2" is also listed under Owner Address Street 2.
                map.MappedFields.Add("owner address 2");
                map.MappedFields.Add("mailing address 2");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Address City, State and Zip
                map = new MappedField("Owner Address City, State and Zip");
                map.ConsolodatedField = true;
                map.MappedFields.Add("city/state/zip 1");
                map.MappedFields.Add("city/state/zip 2");
                // "mailing city" is also listed under Owner Address City.
                map.MappedFields.Add("mailing city");
                map.MappedFields.Add("city, state and zip code");
                map.MappedFields.Add("owner city/state/zip");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Legal Description mapping
                map = new MappedField("Legal Description");
                map.MappedFields.Add("legal description");
                map.MappedFields.Add("legal");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Improvement Value mapping
                map = new MappedField("Improvement Value");
                map.MappedFields.Add("improvement");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Land Value mapping
                map = new MappedField("Land Value");
                map.MappedFields.Add("value land");
                map.MappedFields.Add("assessed land value");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Market Value mapping
                map = new MappedField("Market Value");
                map.MappedFields.Add("market value");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Mortgage Holder mapping
                map = new MappedField("Mortgage Holder");
                map.MappedFields.Add("holder");
                map.MappedFields.Add("mortgage holder");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Minimum Bid mapping
                map = new MappedField("Minimum Bid");
                map.MappedFields.Add("minimum bid");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Interested mapping
                map = new MappedField("Interested");
                map.MappedFields.Add("interested");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Description mapping
                map = new MappedField("Description");
                map.MappedFields.Add("description");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Acres mapping
                map = new MappedField("Acres");
                map.MappedFields.Add("acres");
                map.MappedFields.Add("acreage");
                map.MappedFields.Add("land area");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Struck mapping
                map = new MappedField("Struck");
                map.MappedFields.Add("struck");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Bought For mapping
                map = new MappedField("Bought For");
                map.MappedFields.Add("bought for");
                map.MappedFields.Add("bought");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Creat Accessory Value mapping
                map = new MappedField("Accessory Value");
                map.MappedFields.Add("accessory value");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Sales Date mapping
                map = new MappedField("Sales Date");
                map.MappedFields.Add("sales date");
                map.MappedFields.Add("sale date");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Subdivision Name mapping
                map = new MappedField("Subdivision Name");
                map.MappedFields.Add("subdivision name");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Neighborhood mapping
                map = new MappedField("Neighborhood");
                map.MappedFields.Add("neighborhood");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Sec-Twn-Rng mapping
                map = new MappedField("Section Township Range");
                map.MappedFields.Add("sec-twn-rng");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create taxable value mapping
                map = new MappedField("Taxable Value");
                map.MappedFields.Add("taxable value");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create taxes mapping
                map = new MappedField("Taxes");
                map.MappedFields.Add("taxes");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create use code mapping
                map = new MappedField("Property Use Code");
                map.MappedFields.Add("property use code");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create deed number mapping
                map = new MappedField("Deed Number");
                map.MappedFields.Add("deed #");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create last year taxes paid mapping
                map = new MappedField("Last Year Taxes Paid");
                map.MappedFields.Add("last year taxes paid");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Owner Resident mapping
                map = new MappedField("Owner Resident");
                map.MappedFields.Add("owner resident");
                Globals.obj_FieldMapping.MappedFields.Add(map);
                               
                //Create Homestead mapping
                map = new MappedField("Homestead Exception");
                map.MappedFields.Add("homestead");
                map.MappedFields.Add("homestead exemption");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Death mapping
                map = new MappedField("Death");
                map.MappedFields.Add("death");
                map.MappedFields.Add("owner death");
                Globals.obj_FieldMapping.MappedFields.Add(map);

                //Create Notes mapping
                map = new MappedField("Notes");
                map.MappedFields.Add("notes");
                // "description" is also listed under the Description map.
                map.MappedFields.Add("description");
                Globals.obj_FieldMapping.MappedFields.Add(map);
            }
        }

        /// <summary>
        /// Saves the same way as SavePropertyList, with the same rule that only the
        /// DatabaseDirectory folder is created.
        /// </summary>
        public static void SaveMappedFields(string FieldMappingFile)
        {
            XmlDocument xml = new XmlDocument();
            string strXML = SerializeObject(Globals.obj_FieldMapping);

            if (!Directory.Exists(PropertyManager.Properties.Settings.Default.DatabaseDirectory))
                Directory.CreateDirectory(PropertyManager.Properties.Settings.Default.DatabaseDirectory);

            xml.LoadXml(strXML);
            xml.Save(FieldMappingFile);
        }

        /// <summary>
        /// Reads from the fixed Globals.str_ZipcodeFile path. If the file is absent,
        /// Globals.obj_ZipcodeList is left as an empty list.
        /// </summary>
        public static void LoadZipcodes()
        {
            Globals.obj_ZipcodeList = new ZipcodeList();
            if (File.Exists(Globals.str_ZipcodeFile))
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(Globals.str_ZipcodeFile);
                Globals.obj_ZipcodeList = (ZipcodeList)LocalDataHelper.DeserializeObject(xml.OuterXml, Globals.obj_ZipcodeList.GetType());

            }
        }

        /// <summary>
        /// Unlike the other save methods, this creates no directory, so the folder of
        /// str_ZipcodeFile must already exist.
        /// </summary>
        public static void SaveZipcodes()
        {
            XmlDocument xml = new XmlDocument();
            string strXML = SerializeObject(Globals.obj_ZipcodeList);

            xml.LoadXml(strXML);
            xml.Save(Globals.str_ZipcodeFile);
        }

        /// <summary>
        /// Deletes files in the photo folder whose names contain a hyphen and whose name without
        /// its extension equals no property's MapNumber. Files without a hyphen are never touched.
        /// It relies on whatever list is loaded at that moment, so after LoadPropertyList has cut
        /// the list to five, photos of the dropped properties are deleted.
        /// </summary>
        public static void PurgePhotos()
        {
            if (Directory.Exists(PropertyManager.Properties.Settings.Default.PhotoDirectory))
            {
                List<string> maplist = new List<string>();                
                List<string> purge = new List<string>();
                foreach (Property property in Globals.obj_PropertyList.Properties)
                {
                    // The map numbers are gathered once so each file is checked against the same
                    // list.
                    maplist.Add(property.MapNumber);
                }

                DirectoryInfo info = new DirectoryInfo(PropertyManager.Properties.Settings.Default.PhotoDirectory);
                foreach (FileInfo finfo in info.GetFiles())
                {
                    if (finfo.Name.Contains("-"))
                    {
                        // Example: "12-34.jpg" becomes "12-34", and the file is kept only if some
                        // property has MapNumber "12-34" exactly, since List.Contains compares
                        // strings case-sensitively.
                        string strName = finfo.Name.Replace(finfo.Extension, "");

                        if (!maplist.Contains(strName))
                            purge.Add(finfo.FullName);
                    }
                }

                // Paths are collected in full before any file is deleted.
                foreach (string strPath in purge)
                {
                    File.Delete(strPath);                    
                }
            }
        }
                        

        /// <summary>
        /// Rebuilds Globals.obj_ZipcodeList from a fixed CSV path and saves the result over
        /// str_ZipcodeFile.
        /// </summary>
        public static void LoadZipcodesFromExcel()
        {
            Globals.obj_ZipcodeList = new ZipcodeList();
            string[] lines = File.ReadAllLines("c:\\temp\\zips.csv");
            
            // Starting at 1 skips the first line as a header.
            for (int i = 1; i < lines.Length; i++)
            {
                string strLine = lines[i];

                // The line is split on every comma. Columns are read as 0 zip, 1 state
                // abbreviation, 4 city and 5 state, with quote marks removed and whitespace
                // trimmed. A row with fewer than six fields throws IndexOutOfRangeException.
                string[] fields = strLine.Split(Convert.ToChar(","));
                Zipcode zipcode = new Zipcode();
                zipcode.Zip = fields[0].Replace("\"", "").Trim();                
                zipcode.City = fields[4].Replace("\"", "").Trim();
                zipcode.State = fields[5].Replace("\"", "").Trim();
                zipcode.StateAbbreviation = fields[1].Replace("\"", "").Trim();

                Globals.obj_ZipcodeList.Zipcodes.Add(zipcode);
            }

            // A second pass adds one Zipcode to States for each distinct abbreviation, and the
            // first row seen for an abbreviation supplies its state name. Example: three rows with
            // abbreviation AL produce one States entry.
            List<string> abbreviations = new List<string>();
            foreach (Zipcode zipcode in Globals.obj_ZipcodeList.Zipcodes)
            {
                if (!abbreviations.Contains(zipcode.StateAbbreviation))
                {
                    abbreviations.Add(zipcode.StateAbbreviation);
                    Zipcode state = new Zipcode();
                    state.StateAbbreviation = zipcode.StateAbbreviation;
                    state.State = zipcode.State;
                    Globals.obj_ZipcodeList.States.Add(state);
                }
            }

            // Saves the new list straight away, replacing the existing zipcode file.
            SaveZipcodes();
        }
    }
}
