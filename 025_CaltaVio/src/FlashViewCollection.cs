using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for FlashViewCollection.
	/// </summary>

	// A collection of elements of type FlashView 
	public class FlashViewCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The collection starts empty; Add is the only typed way in.
		/// </summary>
		public FlashViewCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(FlashViewInterface FlashView)
		{
			List.Add(FlashView);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public FlashViewInterface  this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0..Count-1, and InvalidCastException
				// if another type was added through IList.
				return (FlashViewInterface) (List[index]);
			}
		}

		/// <summary>
		/// Reference equality, as FlashViewInterface does not override Equals; a null entry would
		/// throw.
		/// </summary>
		public bool Contains(FlashViewInterface FlashView)
		{
			// If value is not of type FlashView, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(FlashView)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new FlashViewAscendingNameSorter();
			// ArrayList.Sort is unstable, so equal names may swap order.
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new FlashViewAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class FlashViewAscendingTitleSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			FlashViewInterface FlashViewOne = (FlashViewInterface)x;
			System.IComparable Title = FlashViewOne.Title;

			FlashViewInterface FlashViewTwo = (FlashViewInterface)y;
			System.IComparable title = FlashViewTwo.Title;

			// Culture-sensitive string order; a null Title on x throws, a null on y sorts y first.
			// The name sorter behaves alike.
			return Title.CompareTo(title);
		}
	} // FlashViewAscendingTitleSorter

	public class FlashViewAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			FlashViewInterface FlashViewOne = (FlashViewInterface)x;
			System.IComparable name = FlashViewOne.Name;

			FlashViewInterface FlashViewTwo = (FlashViewInterface)y;
			System.IComparable name2 = FlashViewTwo.Name;

			return name.CompareTo(name2);
		}
	} // FlashViewAscendingNameSorter
}
