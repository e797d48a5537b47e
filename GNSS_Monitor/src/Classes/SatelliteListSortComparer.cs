/*
 * Orders list rows, given as integer row indexes, by one satellite column. It reads its values
 * through a SatelliteListValue snapshot that SetNmea must install before any Compare call. Rows
 * without a satellite always sort after rows with one, in either direction. Equal values are
 * broken by row index, so the order is deterministic. Order Descending flips only the value-based
 * result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GNSS_Monitor.Classes
{
    public class SatelliteListSortComparer : IComparer<int>
    {
        SatelliteListValue sateListValue;

        public SatelliteListSortComparer()
        {
            // With NONE, GetSortValue falls to its default branch and returns the index, so rows
            // sort by position.
            this.Colume = SatelliteListValue.Columns.NONE;
        }

        public SatelliteListValue.Columns Colume
        {
            get;
            set;
        }
        public SortOrder Order
        {
            get;
            set;
        }


        public void SetNmea(NMEA_Parser.Parser nmea, bool isCustomer)
        {
            this.sateListValue = new SatelliteListValue(nmea, isCustomer);
        }

        /// <summary>
        /// Compares two row indexes. It returns a negative value when index1 should come first.
        /// </summary>
        public int Compare(int index1, int index2)
        {
            bool hasSatellite1 = !this.sateListValue.IsNull(index1);
            bool hasSatellite2 = !this.sateListValue.IsNull(index2);
            if (!hasSatellite1 && !hasSatellite2)
            {
                // Both rows are empty, so they keep index order and are not affected by
                // Descending.
                return index1 - index2;
            }
            else if (hasSatellite1 && !hasSatellite2)
            {
                // The empty-row cases return before the Descending flip, which keeps empty rows at
                // the bottom in both directions.
                return -1;
            }
            else if (!hasSatellite1 && hasSatellite2)
            {
                return 1;
            }

            var val1 = this.sateListValue.GetSortValue(index1, this.Colume);
            var val2 = this.sateListValue.GetSortValue(index2, this.Colume);
            int ret = 0;
            // Both values come from the same column, so they have the same type. For example,
            // elevations 30 and 45 give -15, and index1 comes first when ascending.
            if (val1 is int)
            {
                ret = (int)val1 - (int)val2;
            }
            else if (val1 is string)
            {
                // This is a case-sensitive string comparison.
                ret = String.Compare((string)val1, (string)val2, false);
            }
            if (ret == 0)
            {
                ret = index1 - index2;
            }
            // An Order of None or Ascending leaves the result as it is.
            if (this.Order == SortOrder.Descending)
            {
                ret *= -1;
            }

            return ret;
        }

    }
}
