/*
 * Keeps TextViewInterface items in a CollectionBase list and reorders them in place by one field.
 * Add and the indexer cast through the base list. Sort, SortByTitle and SortByText each give
 * InnerList to ArrayList.Sort with a comparer that pulls Name, Title or Text from both items and
 * compares them with string.CompareTo. Every sort replaces the prior order, and ArrayList.Sort may
 * reorder items whose keys are equal.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for TextViewCollection.
	/// </summary>

	// A collection of elements of type TextView 
	public class TextViewCollection : System.Collections.CollectionBase
	{
		public TextViewCollection()
		{
			// does nothing, no collection initializer method
		}
  
		// Add method
		public void Add(TextViewInterface TextView)
		{
			List.Add(TextView);
		}
	
		// Remove method
		public void Remove(int index)
		{
		}
	
  
		public TextViewInterface  this[int index]
		{
			get
			{
				return (TextViewInterface) (List[index]);
			}
		}

		/// <summary>
		/// Loops from index 0 and returns at the first item whose Equals matches the argument. An
		/// empty collection returns false.
		/// </summary>
		public bool Contains(TextViewInterface TextView)
		{
			// If value is not of type TextView, this will return false.
			for (int i=0; i < Count; i++)
				if (this[i].Equals(TextView)) return true;
			return false;
		}

		public void Sort()
		{
			System.Collections.IComparer iComparer = new TextViewAscendingNameSorter();
			InnerList.Sort(iComparer);  
		}

		public void SortByTitle()
		{
			System.Collections.IComparer iComparer = new TextViewAscendingTitleSorter();
			InnerList.Sort(iComparer);  
		}
		public void SortByText()
		{
			System.Collections.IComparer iComparer = new TextViewAscendingTextSorter();
			InnerList.Sort(iComparer);  
		}
	}

	public class TextViewAscendingTitleSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			TextViewInterface TextViewOne = (TextViewInterface)x;
			System.IComparable Title = TextViewOne.Title;

			TextViewInterface TextViewTwo = (TextViewInterface)y;
			System.IComparable title = TextViewTwo.Title;

			return Title.CompareTo(title);
		}
	} // TextViewAscendingTitleSorter
	public class TextViewAscendingTextSorter : System.Collections.IComparer 
	{
		/// <summary>
		/// Items that are not TextViewInterface throw InvalidCastException. Because the whole text
		/// is compared under the current culture, long texts make each comparison costlier. A null
		/// Text on x throws NullReferenceException, while a null on y places y first.
		/// </summary>
		public int Compare(object x, object y) 
		{
			TextViewInterface TextViewOne = (TextViewInterface)x;
			System.IComparable Text = TextViewOne.Text;

			TextViewInterface TextViewTwo = (TextViewInterface)y;
			System.IComparable text = TextViewTwo.Text;

			return Text.CompareTo(text);
		}
	} // TextViewAscendingTextSorter

	public class TextViewAscendingNameSorter : System.Collections.IComparer 
	{
		public int Compare(object x, object y) 
		{
			TextViewInterface TextViewOne = (TextViewInterface)x;
			System.IComparable name = TextViewOne.Name;

			TextViewInterface TextViewTwo = (TextViewInterface)y;
			System.IComparable name2 = TextViewTwo.Name;

			return name.CompareTo(name2);
		}
	} // TextViewAscendingNameSorter
	}
