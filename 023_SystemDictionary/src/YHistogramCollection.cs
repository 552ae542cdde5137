/*
 * Holds YHistogram series in insertion order, reachable by position, with a membership test.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for YHistogramCollection.
	/// </summary>
	public class YHistogramCollection : CollectionBase
	{
		public YHistogramCollection()
		{
			
		}
		
		public void Add(YHistogram Y)
        {
            List.Add(Y);
        }

        public YHistogram this[int index]
        {
            get
            {
                return (YHistogram)List[index];
            }
        }

		/// <summary>
		/// YHistogram does not override Equals, so only the same instance counts; a new YHistogram
		/// with the same axis and label is not contained.
		/// </summary>
		public bool Contains(YHistogram YHistogram) 
		{
			foreach(YHistogram myYHistogram in this)
			{
				if(myYHistogram.Equals(YHistogram))
				{
					return true;
				}
			}
			return false;
		}
	}
}
