/*
 * Holds Link objects in insertion order, reachable only by position; it has the same shape as
 * DestinationLinksCollection but is a separate type.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for SourceLinksCollection.
	/// </summary>
	public class SourceLinksCollection : CollectionBase
	{
		public SourceLinksCollection()
		{
			
		}

		/// <summary>
		/// CollectionBase rejects a null link with ArgumentNullException.
		/// </summary>
		public void Add(Link aLink)
        {
            List.Add(aLink);
        }

        public void Remove(int index)
        {
        }
		public Link this[int index]
		{
			get
			{
				return (Link)List[index];
			}
		}
	}
}
