/*
 * Holds ViewField objects in insertion order and finds them by position or by exact Name, with a
 * membership test by identity.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ViewFieldsCollection.
	/// </summary>
	public class ViewFieldsCollection : CollectionBase
	{
		public ViewFieldsCollection()
		{
			
		}
		
		public void Add(ViewField aField)
        {
            List.Add(aField);
        }

        public void Remove(int index)
        {
        }

        public ViewField this[int index]
        {
            get
            {
                return (ViewField)List[index];
            }
        }

        /// <summary>
        /// Returns null for an unknown name, where the integer indexer throws for an index out of
        /// range.
        /// </summary>
        public ViewField this[string name]
        {
            get
            {
                if (IndexOf(name) != -1)
                {
                    return (ViewField)List[IndexOf(name)];
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Case-sensitive scan that returns the first field with the name when names repeat.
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
		/// ViewField does not override Equals, so only the same instance matches; a separate
		/// ViewField with identical values is not found.
		/// </summary>
		public bool Contains(ViewField viewField) 
		{
			foreach(ViewField field in this)
			{
				if(field.Equals(viewField))
				{
					return true;
				}
			}
			return false;
		}
	}
}
