using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for PageCollection.
	/// </summary>

	// A collection of elements of type Page 
	public class PageCollection : System.Collections.CollectionBase
	{
		public PageCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(PageInterface Page)
		{
			List.Add(Page);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public PageInterface  this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0..Count-1, and InvalidCastException
				// if another type was added through IList.
				return (PageInterface) (List[index]);
			}
		}

		/// <summary>
		/// Reference equality, as PageInterface does not override Equals; a null entry would throw.
		/// </summary>
		public bool Contains(PageInterface Page)
		{
			// If value is not of type Page, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(Page)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new PageAscendingNameSorter();
			// ArrayList.Sort is unstable, so equal names may swap order.
			InnerList.Sort(iComparer);  
		}

		public void SortByDescription()
		{
			System.Collections.IComparer iComparer = new PageAscendingDescriptionSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class PageAscendingDescriptionSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			PageInterface PageOne = (PageInterface)x;
			System.IComparable Description = PageOne.Description;

			PageInterface PageTwo = (PageInterface)y;
			System.IComparable description = PageTwo.Description;

			// Culture-sensitive string order; a null Description on x throws, a null on y sorts y
			// first. The name sorter behaves alike.
			return Description.CompareTo(description);
		}
	} // PageAscendingDescriptionSorter

	public class PageAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			PageInterface PageOne = (PageInterface)x;
			System.IComparable name = PageOne.Name;

			PageInterface PageTwo = (PageInterface)y;
			System.IComparable name2 = PageTwo.Name;

			return name.CompareTo(name2);
		}
	} // PageAscendingNameSorter
	}
