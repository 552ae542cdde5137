/*
 * Holds BizEntity objects in insertion order and finds them by position, by Name or by ID, using
 * linear scans that return the first match.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for BizEntityCollection.
	/// </summary>
	public class BizEntityCollection : CollectionBase
	{
		/// <summary>
		/// CollectionBase validation rejects a null entity with ArgumentNullException before it is
		/// stored.
		/// </summary>
		public void Add(BizEntity aBizEntity)
        {
            List.Add(aBizEntity);
        }

        public void Remove(int index)
        {
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException instead of returning
        /// null.
        /// </summary>
        public BizEntity this[int index]
        {
            get
            {
                return (BizEntity)List[index];
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no entity has this name; the match is
        /// case-sensitive, so "order" does not find "Order".
        /// </summary>
        public BizEntity this[string name]
        {
            get
            {
                if (IndexOf(name) != -1)
                {
                    return (BizEntity)List[IndexOf(name)];
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// Returns the index of the first entity whose Name matches exactly, or -1; with duplicate
		/// names, later entries are never reached.
		/// </summary>
		public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }

            return -1;

        }

		/// <summary>
		/// Same scan keyed on ID; an empty collection gives -1 at once.
		/// </summary>
		public int IndexOf(long id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].ID == id)
                {
                    return i;
                }
            }

            return -1;

        }
		/// <summary>
		/// Calls Equals on each stored entity in turn, so the result depends on how BizEntity
		/// defines equality.
		/// </summary>
		public bool Contains(BizEntity bizEntity) 
		{
			for(int i = 0; i < Count; i++)
			{
				if(this[i].Equals(bizEntity))
				{
					return true;
				}
			}
			return false;
		}
	}
}
