/*
 * Extends BindingList so a bound grid can sort by a column. ApplySortCore stores the chosen
 * property and direction, then reorders the backing list in place. Its comparison reads each
 * item's property value, puts nulls first and hands other pairs to GetSortValue. IsSortedCore
 * applies the same ordering rules to adjacent pairs, and RemoveSortCore only clears the stored
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PropertyManager.Objects
{
    /// <summary>
    /// The unsorted binding list is where we get our data from
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Set together by ApplySortCore and reset by RemoveSortCore; before any sort the direction
        /// is Ascending and the property null.
        /// </summary>
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        // get the sort values, used to compare values
        private int GetSortValue(object value1, object value2)
        {
            // Cases are tried in order. An empty text on either side compares the texts reversed,
            // so ascending puts empties last ("" vs "12" gives Compare("12","") > 0). Two numeric
            // texts compare as decimals, so "9" precedes "10". Two strings compare as text, then
            // two parseable dates as DateTime, and anything else as text.
            if (value1.ToString() == "" || value2.ToString() == "")
                return System.Collections.Generic.Comparer<string>.Default.Compare(value2.ToString(), value1.ToString());
            else if (PropertyManager.Utilities.Globals.IsNumeric(value1.ToString()) && PropertyManager.Utilities.Globals.IsNumeric(value2.ToString()))
                return System.Collections.Generic.Comparer<decimal>.Default.Compare(Convert.ToDecimal(value1), Convert.ToDecimal(value2));
            else if (value1.GetType() == typeof(string) && value2.GetType() == typeof(string))
                return System.Collections.Generic.Comparer<string>.Default.Compare(value1.ToString(), value2.ToString());
            else if (PropertyManager.Utilities.Globals.IsDateTime(value1) && PropertyManager.Utilities.Globals.IsDateTime(value2))
                    return System.Collections.Generic.Comparer<DateTime>.Default.Compare(Convert.ToDateTime(value1), Convert.ToDateTime(value2));
            else
                return System.Collections.Generic.Comparer<string>.Default.Compare(value1.ToString(), value2.ToString());
        }

        protected override bool IsSortedCore
        {
            get
            {
                // Stops at the first adjacent pair out of order; lists of zero or one item, or
                // with no sort property, count as sorted.
                for (int i = 0; i < Items.Count - 1; i++)
                {
                    T current = Items[i];
                    T next = Items[i + 1];
                    PropertyDescriptor prop = SortPropertyCore;
                    if (prop != null)
                    {
                        object value1 = current == null ? null : prop.GetValue(current);
                        object value2 = next == null ? null : prop.GetValue(next);
                        int result;
                        // A null value counts as smaller than any other value, and two nulls
                        // compare equal.
                        if (value1 == null) { result = value2 == null ? 0 : -1; }
                        else if (value2 == null) { result = 1; }
                        else
                        {
                            result = GetSortValue(value1, value2);
                        }
                        if (SortDirectionCore == ListSortDirection.Descending)
                        {
                            // Negating flips the ordering, so one pairwise test serves both
                            // directions.
                            result = -result;
                        }
                        if (result > 0)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            // Sorting the backing list in place reorders what the binding list exposes.
            List<T> list = (List<T>)this.Items;

            list.Sort(delegate(T lhs, T rhs)
            {
                if (sortProperty != null)
                {
                    object value1 = lhs == null ? null : sortProperty.GetValue(lhs);
                    object value2 = rhs == null ? null : sortProperty.GetValue(rhs);
                    int result;
                    // Nulls compare below any value, so they lead an ascending sort and trail a
                    // descending one after negation; a null item counts as a null value.
                    if (value1 == null) { result = value2 == null ? 0 : -1; }
                    else if (value2 == null) { result = 1; }
                    else
                    {
                        result = GetSortValue(value1, value2);
                    }
                    if (sortDirection == ListSortDirection.Descending)
                    {
                        result = -result;
                    }
                    return result;
                }
                else
                {
                    return 0;
                }
            });
        }

        protected override void RemoveSortCore()
        {
            // Only the stored settings are cleared; the items keep the order the last sort left.
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
        }
    }
}
