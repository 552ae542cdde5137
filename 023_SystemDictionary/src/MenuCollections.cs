/*
 * Holds child Menu entries in insertion order and finds them by position or by Name.
 */
using System.Collections;
using System.Windows.Forms;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for MenuCollections.
	/// </summary>
	public class MenuCollections : CollectionBase
	{
		public MenuCollections()
		{			
		}

		public void Add(Menu aMenu)
        {
            List.Add(aMenu);
        }

        public void Remove(int index)
        {
        }
		/// <summary>
		/// Menu here is this namespace's Menu class rather than the Windows Forms Menu, because
		/// types in the enclosing namespace take precedence over the using directive.
		/// </summary>
		public Menu this[int index]
		{
			get
			{
				return (Menu)List[index];
			}
		}

		public Menu this[string name]
		{
			get
			{
				if ( IndexOf( name) != -1 )
				{
					return (Menu)(List[IndexOf(name)]);
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Exact, case-sensitive match on Name that returns the first hit or -1; only this level is
		/// searched, not submenus.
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
	}
}
