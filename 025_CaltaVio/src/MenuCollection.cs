/*
 * Keeps MenuInterface items in a CollectionBase list and reorders them in place. Add and the
 * indexer cast through the base list. Sort, SortByDisplayName and SortByUrl each pass InnerList to
 * ArrayList.Sort with a comparer that reads Name, DisplayName or Url from both items and compares
 * them with string.CompareTo. A new sort replaces the previous order, and items with equal keys
 * are not kept in their earlier order.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for MenuCollection.
	/// </summary>

	// A collection of elements of type Menu 
	public class MenuCollection : System.Collections.CollectionBase
	{
		public MenuCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(MenuInterface Menu)
		{
			List.Add(Menu);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public MenuInterface  this[int index]
		{
			get
			{
				return (MenuInterface) (List[index]);
			}
		}

		/// <summary>
		/// Scans from index 0 and returns true at the first item whose Equals matches. An empty
		/// collection returns false.
		/// </summary>
		public bool Contains(MenuInterface Menu)
		{
			// If value is not of type Menu, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(Menu)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new MenuAscendingNameSorter();
			InnerList.Sort(iComparer);  
		}

		public void SortByDisplayName()
		{
			System.Collections.IComparer iComparer = new MenuAscendingDisplayNameSorter();
			InnerList.Sort(iComparer);  
		}
		public void SortByUrl()
		{
			System.Collections.IComparer iComparer = new MenuAscendingUrlSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class MenuAscendingDisplayNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			// A non-MenuInterface item throws InvalidCastException here. The comparison follows
			// the current culture. A null DisplayName on x throws NullReferenceException, while a
			// null on y sorts y first.
			MenuInterface MenuOne = (MenuInterface)x;
			System.IComparable DisplayName = MenuOne.DisplayName;

			MenuInterface MenuTwo = (MenuInterface)y;
			System.IComparable displayname = MenuTwo.DisplayName;

			return DisplayName.CompareTo(displayname);
		}
	} // MenuAscendingDisplayNameSorter
	public class MenuAscendingUrlSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			MenuInterface MenuOne = (MenuInterface)x;
			System.IComparable Url = MenuOne.Url;

			MenuInterface MenuTwo = (MenuInterface)y;
			System.IComparable url = MenuTwo.Url;

			return Url.CompareTo(url);
		}
	} // MenuAscendingUrlSorter

	public class MenuAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			MenuInterface MenuOne = (MenuInterface)x;
			System.IComparable name = MenuOne.Name;

			MenuInterface MenuTwo = (MenuInterface)y;
			System.IComparable name2 = MenuTwo.Name;

			return name.CompareTo(name2);
		}
	} // MenuAscendingNameSorter
	}
