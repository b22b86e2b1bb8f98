/*
 * Keeps two lists of Zipcode records, one for zip codes and one for states, and finds a zip code
 * record by a linear search of the first list.
 */
using System.Collections.Generic;

namespace PropertyManager.Objects
{
    public class ZipcodeList
    {
        private List<Zipcode> arr_Zips = new List<Zipcode>();
        public List<Zipcode> Zipcodes
        {
            get { return arr_Zips; }
            set { arr_Zips = value; }
        }

        /// <summary>
        /// States reuses the Zipcode type, so a state entry carries the same four string fields.
        /// </summary>
        private List<Zipcode> arr_States = new List<Zipcode>();
        public List<Zipcode> States
        {
            get { return arr_States; }
            set { arr_States = value; }
        }

        /// <summary>
        /// Walks Zipcodes in order and returns the first record whose Zip matches exactly (ordinal,
        /// case-sensitive), or null when none match, so callers must check for null.
        /// </summary>
        public Zipcode GetRecordByZip( string Zip )
        {
            foreach ( Zipcode obj in arr_Zips )
            {
                if ( obj.Zip == Zip )
                    return obj;
            }
            return null;
        }

    }

    /// <summary>
    /// Plain record of a zip code with its city, state name and state abbreviation; every field
    /// defaults to an empty string rather than null.
    /// </summary>
    public class Zipcode
    {
        private string str_Zip = "";
        public string Zip
        {
            get { return str_Zip; }
            set { str_Zip = value; }
        }

        private string str_City = "";
        public string City
        {
            get { return str_City; }
            set { str_City = value; }
        }

        private string str_State = "";
        public string State
        {
            get { return str_State; }
            set { str_State = value; }
        }
        
        private string str_StateAbbrev = "";
        public string StateAbbreviation
        {
            get { return str_StateAbbrev; }
            set { str_StateAbbrev = value; }
        }
    }
}
