using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for AudioViewCollection.
	/// </summary>

	// A collection of elements of type AudioView 
	public class AudioViewCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The collection starts empty; Add is the only typed way in.
		/// </summary>
		public AudioViewCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(AudioViewInterface AudioView)
		{
			List.Add(AudioView);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public AudioViewInterface  this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0..Count-1, and InvalidCastException
				// if another type was added through IList.
				return (AudioViewInterface) (List[index]);
			}
		}

		/// <summary>
		/// Reference equality, as AudioViewInterface does not override Equals; a null entry would
		/// throw.
		/// </summary>
		public bool Contains(AudioViewInterface AudioView)
		{
			// If value is not of type AudioView, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(AudioView)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new AudioViewAscendingNameSorter();
			// ArrayList.Sort is unstable, so equal names may swap order.
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new AudioViewAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class AudioViewAscendingTitleSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			AudioViewInterface AudioViewOne = (AudioViewInterface)x;
			System.IComparable Title = AudioViewOne.Title;

			AudioViewInterface AudioViewTwo = (AudioViewInterface)y;
			System.IComparable title = AudioViewTwo.Title;

			// Culture-sensitive string order; a null Title on x throws, a null on y sorts y first.
			// The name sorter behaves alike.
			return Title.CompareTo(title);
		}
	} // AudioViewAscendingTitleSorter

	public class AudioViewAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			AudioViewInterface AudioViewOne = (AudioViewInterface)x;
			System.IComparable name = AudioViewOne.Name;

			AudioViewInterface AudioViewTwo = (AudioViewInterface)y;
			System.IComparable name2 = AudioViewTwo.Name;

			return name.CompareTo(name2);
		}
	} // AudioViewAscendingNameSorter
}
