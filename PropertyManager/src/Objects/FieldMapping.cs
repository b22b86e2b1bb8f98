using System;
using System.Collections.Generic;

namespace PropertyManager.Objects
{
    public class FieldMapping
    {
        // internal list of all the name/field combos
        private List<MappedField> arr_Fields = new List<MappedField>();
        // public property to get a list of all the mapped fields
        public List<MappedField> MappedFields
        {
            get { return arr_Fields; }
            set { arr_Fields = value; }
        }
        /// <summary>
        /// given a header, return the internal field names mapped to it
        /// </summary>
        public List<string> GetFieldByHeader(string str_Header)
        {
            List<string> arr_Temp = new List<string>();
            foreach (MappedField obj_Temp in this.arr_Fields)
            {
                // A header listed under several mapped fields returns every matching internal
                // field, and duplicates are kept.
                foreach (string str_Check in obj_Temp.MappedFields)
                {
                    // Matching ignores case and surrounding spaces on both sides, so " Owner "
                    // matches "owner".
                    if (str_Header.ToLower().Trim() == str_Check.ToLower().Trim()) arr_Temp.Add(obj_Temp.InternalField);
                }
            }
            // Empty when no mapping matches; never null.
            return arr_Temp;
        }
    }
}
