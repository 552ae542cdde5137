/*
 * Holds View objects in insertion order and finds them by position or by exact Name, with a
 * membership test by identity.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ViewsCollection.
	/// </summary>
	public class ViewsCollection : CollectionBase
	{
		public ViewsCollection()
		{
	
		}

		public void Add(View aView)
        {
            List.Add(aView);
        }

        public void Remove(int index)
        {
        }

        public View this[int index]
        {
            get
            {
                return (View)List[index];
            }
        }

        /// <summary>
        /// Returns null when no view has the name.
        /// </summary>
        public View this[string name]
        {
            get
            {
                if (IndexOf(name) != -1)
                {
                    return (View)List[IndexOf(name)];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison in which the first matching view wins; an empty
        /// collection gives -1.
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
		/// View does not override Equals, so this is a reference check that is true only for the
		/// very same View object.
		/// </summary>
		public bool Contains(View view) 
		{
			foreach(View aView in this)
			{
				if(aView.Equals(view))
				{
					return true;
				}
			}
			return false;
		}
	}
}
