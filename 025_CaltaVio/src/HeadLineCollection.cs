/*
 * Holds HeadLineInterface items in a CollectionBase list and reorders them in place by one field
 * at a time. Add and the indexer go through the base list with a cast. Each Sort method hands
 * InnerList to ArrayList.Sort with one of the four comparers below, which read Name, Title,
 * Description or Link from both items and compare them with string.CompareTo. Every sort replaces
 * the previous order. ArrayList.Sort is not stable, so items with equal keys may trade places.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for HeadLineCollection.
	/// </summary>

	// A collection of elements of type HeadLine 
	public class HeadLineCollection : System.Collections.CollectionBase
	{
		public HeadLineCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(HeadLineInterface HeadLine)
		{
			List.Add(HeadLine);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public HeadLineInterface  this[int index]
		{
			get
			{
				return (HeadLineInterface) (List[index]);
			}
		}

		/// <summary>
		/// Walks the list from index 0 and returns at the first item whose Equals accepts the
		/// argument. An empty collection returns false without calling Equals.
		/// </summary>
		public bool Contains(HeadLineInterface HeadLine)
		{
			// If value is not of type HeadLine, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(HeadLine)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new HeadLineAscendingNameSorter();
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new HeadLineAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
		public void SortByDescription()
		{
			System.Collections.IComparer iComparer = new HeadLineAscendingDescriptionSorter();
			InnerList.Sort(iComparer);  
		}
		public void SortByLink()
		{
			System.Collections.IComparer iComparer = new HeadLineAscendingLinkSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class HeadLineAscendingTitleSorter : System.Collections.IComparer 
	{
		/// <summary>
		/// Casting throws InvalidCastException for any item that is not a HeadLineInterface.
		/// string.CompareTo is culture-sensitive. A null Title on x throws NullReferenceException,
		/// while a null Title on y makes y sort before any non-null title.
		/// </summary>
		public int Compare(object x, object y) 
		{
			HeadLineInterface HeadLineOne = (HeadLineInterface)x;
			System.IComparable Title = HeadLineOne.Title;

			HeadLineInterface HeadLineTwo = (HeadLineInterface)y;
			System.IComparable title = HeadLineTwo.Title;

			return Title.CompareTo(title);
		}
	} // HeadLineAscendingTitleSorter
	public class HeadLineAscendingDescriptionSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			HeadLineInterface HeadLineOne = (HeadLineInterface)x;
			System.IComparable Description = HeadLineOne.Description;

			HeadLineInterface HeadLineTwo = (HeadLineInterface)y;
			System.IComparable description = HeadLineTwo.Description;

			return Description.CompareTo(description);
		}
	} // HeadLineAscendingDescriptionSorter
	public class HeadLineAscendingLinkSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			HeadLineInterface HeadLineOne = (HeadLineInterface)x;
			System.IComparable Link = HeadLineOne.Link;

			HeadLineInterface HeadLineTwo = (HeadLineInterface)y;
			System.IComparable link = HeadLineTwo.Link;

			return Link.CompareTo(link);
		}
	} // HeadLineAscendingLinkSorter

	/// <summary>
	/// Sort uses this comparer by default. It orders by slot 0 of each item's data, and nulls are
	/// handled the same way as in the title comparer.
	/// </summary>
	public class HeadLineAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			HeadLineInterface HeadLineOne = (HeadLineInterface)x;
			System.IComparable name = HeadLineOne.Name;

			HeadLineInterface HeadLineTwo = (HeadLineInterface)y;
			System.IComparable name2 = HeadLineTwo.Name;

			return name.CompareTo(name2);
		}
	} // HeadLineAscendingNameSorter
	}
