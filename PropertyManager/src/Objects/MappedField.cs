/*
 * Pairs one internal field name with the list of import headers mapped to it, plus a flag, as
 * plain get/set properties with no logic.
 */
using System;
using System.Collections.Generic;

namespace PropertyManager.Objects
{
    /// <summary>
    /// An internal field and the import headers mapped to it
    /// </summary>
    public class MappedField
    {
        private string str_InternalField = "";
        public string InternalField
        {
            get { return str_InternalField; }
            set { str_InternalField = value; }
        }

        /// <summary>
        /// The list starts empty rather than null, so headers can be added at once; the setter
        /// replaces the whole list.
        /// </summary>
        private List<string> arr_MappedFields = new List<string>();
        public List<string> MappedFields
        {
            get { return arr_MappedFields; }
            set { arr_MappedFields = value; }
        }

        private bool bln_ConsolodatedField = false;
        public bool ConsolodatedField
        {
            get { return bln_ConsolodatedField; }
            set { bln_ConsolodatedField = value; }
        }

        public MappedField()
        {
        }

        /// <summary>
        /// Only the internal name is set; the header list and the flag keep their defaults.
        /// </summary>
        public MappedField(string InternalField)
        {
            str_InternalField = InternalField;
        }
    }
}
