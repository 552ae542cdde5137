/*
 * Holds ReportFilter objects in insertion order, reachable by position, with a membership test.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ReportFiltersCollection.
	/// </summary>
	public class ReportFiltersCollection : CollectionBase
	{
		public ReportFiltersCollection()
		{
			
		}
		
		public void Add(ReportFilter aFilter)
        {
            List.Add(aFilter);
        }

        public ReportFilter this[int index]
        {
            get
            {
                return (ReportFilter)List[index];
            }
        }

		/// <summary>
		/// ReportFilter does not override Equals, so this finds only the very same instance, not a
		/// different filter with equal values.
		/// </summary>
		public bool Contains(ReportFilter filter) 
		{
			foreach(ReportFilter f in this)
			{
				if(f.Equals(filter))
				{
					return true;
				}
			}
			return false;
		}
	}
}
