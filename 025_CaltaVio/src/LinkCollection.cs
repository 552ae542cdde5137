/*
 * Keeps LinkInterface items in a CollectionBase list and reorders them in place. Add and the
 * indexer cast through the base list. Sort, SortByDisplayName and SortByUrl pass InnerList to
 * ArrayList.Sort with a comparer that reads Name, DisplayName or Url from both items and compares
 * them with string.CompareTo. Each call discards the previous order, and equal keys may come out
 * in any order.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for LinkCollection.
	/// </summary>

	// A collection of elements of type Link 
	public class LinkCollection : System.Collections.CollectionBase
	{
		public LinkCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(LinkInterface Link)
		{
			List.Add(Link);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public LinkInterface  this[int index]
		{
			get
			{
				return (LinkInterface) (List[index]);
			}
		}

		/// <summary>
		/// Checks items from index 0 and stops at the first one whose Equals matches. An empty
		/// collection returns false.
		/// </summary>
		public bool Contains(LinkInterface Link)
		{
			// If value is not of type Link, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(Link)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new LinkAscendingNameSorter();
			InnerList.Sort(iComparer);  
		}

		public void SortByDisplayName()
		{
			System.Collections.IComparer iComparer = new LinkAscendingDisplayNameSorter();
			InnerList.Sort(iComparer);  
		}
		public void SortByUrl()
		{
			System.Collections.IComparer iComparer = new LinkAscendingUrlSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class LinkAscendingDisplayNameSorter : System.Collections.IComparer 
	{
		/// <summary>
		/// Items that are not LinkInterface throw InvalidCastException when cast. The comparison is
		/// culture-sensitive. A null DisplayName on x throws NullReferenceException, while a null
		/// on y orders y first.
		/// </summary>
		public int Compare(object x, object y) 
		{
			LinkInterface LinkOne = (LinkInterface)x;
			System.IComparable DisplayName = LinkOne.DisplayName;

			LinkInterface LinkTwo = (LinkInterface)y;
			System.IComparable displayname = LinkTwo.DisplayName;

			return DisplayName.CompareTo(displayname);
		}
	} // LinkAscendingDisplayNameSorter
	public class LinkAscendingUrlSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			LinkInterface LinkOne = (LinkInterface)x;
			System.IComparable Url = LinkOne.Url;

			LinkInterface LinkTwo = (LinkInterface)y;
			System.IComparable url = LinkTwo.Url;

			return Url.CompareTo(url);
		}
	} // LinkAscendingUrlSorter

	public class LinkAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			LinkInterface LinkOne = (LinkInterface)x;
			System.IComparable name = LinkOne.Name;

			LinkInterface LinkTwo = (LinkInterface)y;
			System.IComparable name2 = LinkTwo.Name;

			return name.CompareTo(name2);
		}
	} // LinkAscendingNameSorter
	}
