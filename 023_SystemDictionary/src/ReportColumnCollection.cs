/*
 * Holds ReportColumn objects, finds them by position or by name ignoring case, and can reorder
 * them by their OrderBy values.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ReportColumnCollection.
	/// </summary>
	public class ReportColumnCollection : CollectionBase
	{
		public ReportColumnCollection()
		{
			
		}
		
		public void Add(ReportColumn column)
        {
            List.Add(column);
        }

        public ReportColumn this[int index]
        {
            get
            {
                return (ReportColumn)List[index];
            }
        }

        public ReportColumn this[string name]
        {
            get
            {
                if (IndexOf(name) != -1)
                {
                    return (ReportColumn)List[IndexOf(name)];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Both names are upper-cased before comparing, so "amount" finds "Amount". A null name, or
        /// a column with a null Name, throws NullReferenceException.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name.ToUpper() == name.ToUpper())
                {
                    return i;
                }
            }

            return -1;

        }

		/// <summary>
		/// Uses each column's Equals, so what counts as the same column depends on ReportColumn.
		/// </summary>
		public bool Contains(ReportColumn column) 
		{
			foreach(ReportColumn col in this)
			{
				if(col.Equals(column))
				{
					return true;
				}
			}
			return false;
		}

		public void Sort()
		{
			IComparer myComparer = new ReportColumnOrderSorter();
			// ArrayList.Sort is not stable, so columns with equal OrderBy may end up in any
			// relative order; sorting InnerList also bypasses CollectionBase's change hooks.
			InnerList.Sort(myComparer);
		}
	}
}
