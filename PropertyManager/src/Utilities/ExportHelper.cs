/*
 * Writes a list of properties to a CSV file using reflection. The settable public properties of
 * Property become the columns, with their names as an unquoted header row. Each property then
 * gives one row with every value quoted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PropertyManager.Objects;

namespace PropertyManager.Utilities
{
    public static class ExportHelper
    {
        //Writes one CSV row per property, with a header row of the stored (settable) fields
        public static void ExportPropertyList(List<Property> arr_Properties, string FileName)
        {
            List<PropertyInfo> arr_Fields = new List<PropertyInfo>();
            // Read-only properties are left out, so computed values are not exported; reflection
            // gives no guaranteed property order, so the column order is not fixed.
            foreach (PropertyInfo obj_Field in typeof(Property).GetProperties())
            {
                if (obj_Field.CanWrite)
                    arr_Fields.Add(obj_Field);
            }

            // The file is created or overwritten as UTF-8 and closed even if reading a value
            // throws.
            using (StreamWriter obj_Writer = new StreamWriter(FileName))
            {
                List<string> arr_Cells = new List<string>();
                foreach (PropertyInfo obj_Field in arr_Fields)
                    arr_Cells.Add(obj_Field.Name);
                obj_Writer.WriteLine(string.Join(",", arr_Cells.ToArray()));

                foreach (Property obj_Property in arr_Properties)
                {
                    // One cell list is reused for every row, so it must be cleared before each row
                    // is built.
                    arr_Cells.Clear();
                    foreach (PropertyInfo obj_Field in arr_Fields)
                        arr_Cells.Add("\"" + Convert.ToString(obj_Field.GetValue(obj_Property, null)).Replace("\"", "\"\"") + "\"");
                    obj_Writer.WriteLine(string.Join(",", arr_Cells.ToArray()));
                }
            }
        }
    }
}
