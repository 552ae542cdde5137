using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
/// <summary>
/// Orders ReportColumn objects by ascending OrderBy, for use by ReportColumnCollection.Sort.
/// </summary>
public class ReportColumnOrderSorter : IComparer 
{
    /// <summary>
    /// Columns with OrderBy 2 and 5 give -1, so 2 sorts first; equal values give 0; anything that
    /// is not a ReportColumn throws InvalidCastException.
    /// </summary>
    public int Compare(object x, object y) 
    {
		ReportColumn column1 = ((ReportColumn)x);
		ReportColumn column2 = ((ReportColumn)y);
		
		if (column1.OrderBy > column2.OrderBy)
		{
			return 1;
		}
		else
		{
			if (column1.OrderBy < column2.OrderBy)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}
	}
}
}
