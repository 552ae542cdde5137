using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for ImageViewCollection.
	/// </summary>

	// A collection of elements of type ImageView 
	public class ImageViewCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The collection starts empty; Add is the only typed way in.
		/// </summary>
		public ImageViewCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(ImageViewInterface ImageView)
		{
			List.Add(ImageView);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public ImageViewInterface  this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0..Count-1, and InvalidCastException
				// if another type was added through IList.
				return (ImageViewInterface) (List[index]);
			}
		}

		/// <summary>
		/// Reference equality, as ImageViewInterface does not override Equals; a null entry would
		/// throw.
		/// </summary>
		public bool Contains(ImageViewInterface ImageView)
		{
			// If value is not of type ImageView, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(ImageView)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new ImageViewAscendingNameSorter();
			// ArrayList.Sort is unstable, so equal names may swap order.
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new ImageViewAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class ImageViewAscendingTitleSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			ImageViewInterface ImageViewOne = (ImageViewInterface)x;
			System.IComparable Title = ImageViewOne.Title;

			ImageViewInterface ImageViewTwo = (ImageViewInterface)y;
			System.IComparable title = ImageViewTwo.Title;

			// Culture-sensitive string order; a null Title on x throws, a null on y sorts y first.
			// The name sorter behaves alike.
			return Title.CompareTo(title);
		}
	} // ImageViewAscendingTitleSorter

	public class ImageViewAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			ImageViewInterface ImageViewOne = (ImageViewInterface)x;
			System.IComparable name = ImageViewOne.Name;

			ImageViewInterface ImageViewTwo = (ImageViewInterface)y;
			System.IComparable name2 = ImageViewTwo.Name;

			return name.CompareTo(name2);
		}
	} // ImageViewAscendingNameSorter
	}
