/*
 * Holds LinkMapping objects in insertion order, reachable only by position, with no name lookup.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for LinkMappingCollection.
	/// </summary>
	public class LinkMappingCollection : CollectionBase
	{
		public LinkMappingCollection()
		{
			
		}

		/// <summary>
		/// CollectionBase rejects a null mapping with ArgumentNullException.
		/// </summary>
		public void Add(LinkMapping aLinkMapping)
        {
            List.Add(aLinkMapping);
        }

        public void Remove(int index)
        {
        }
		public LinkMapping this[int index]
		{
			get
			{
				return (LinkMapping)List[index];
			}
		}
	}
}
