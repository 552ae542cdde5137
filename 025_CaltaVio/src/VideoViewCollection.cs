using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for VideoViewCollection.
	/// </summary>

	// A collection of elements of type VideoView 
	public class VideoViewCollection : System.Collections.CollectionBase
	{
		public VideoViewCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(VideoViewInterface VideoView)
		{
			List.Add(VideoView);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public VideoViewInterface  this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0..Count-1, and InvalidCastException
				// if another type was added through IList.
				return (VideoViewInterface) (List[index]);
			}
		}

		/// <summary>
		/// Reference equality, as VideoViewInterface does not override Equals; a null entry would
		/// throw.
		/// </summary>
		public bool Contains(VideoViewInterface VideoView)
		{
			// If value is not of type VideoView, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(VideoView)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new VideoViewAscendingNameSorter();
			// ArrayList.Sort is unstable, so equal names may swap order.
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new VideoViewAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class VideoViewAscendingTitleSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			VideoViewInterface VideoViewOne = (VideoViewInterface)x;
			System.IComparable Title = VideoViewOne.Title;

			VideoViewInterface VideoViewTwo = (VideoViewInterface)y;
			System.IComparable title = VideoViewTwo.Title;

			// Culture-sensitive string order; a null Title on x throws, a null on y sorts y first.
			// The name sorter behaves alike.
			return Title.CompareTo(title);
		}
	} // VideoViewAscendingTitleSorter

	public class VideoViewAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			VideoViewInterface VideoViewOne = (VideoViewInterface)x;
			System.IComparable name = VideoViewOne.Name;

			VideoViewInterface VideoViewTwo = (VideoViewInterface)y;
			System.IComparable name2 = VideoViewTwo.Name;

			return name.CompareTo(name2);
		}
	} // VideoViewAscendingNameSorter
	}
