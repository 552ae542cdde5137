/*
 * A string list built on CollectionBase that can be indexed by position or by value; Remove by
 * index returns false for an out-of-range index instead of throwing.
 */
using System;

namespace ReportsLibrary
{
	[Serializable]
	public class StringsCollection: System.Collections.CollectionBase
	{
		
			
		public StringsCollection(): base()
		{
			
		}
		
		public string this[int index]
		{
			
			get
			{
				return (string)base.List[index];
			}
			set
			{
				base.List[index]= value;
			}
		}
		
		public string this[string val]
		{
			
			get
			{
				foreach (string s in base.List)
				{
					if (s.Equals(val))
						return s;
				}
				
				return (null);
			}
			// Replaces every element equal to val, not just the first; if nothing matches, the
			// list is unchanged.
			set
			{
				for (int c=0; c<base.List.Count; c++)
				{
					if (base.List[c].Equals(val))
						base.List[c]=value;
				}
			}
		}
		
		public int Add(string s)
		{
			return base.List.Add(s);
		}
		
		public bool Remove(int index)
		{
			if (index>Count-1 || index<0)
				return false;
			else
			{
				base.List.RemoveAt(index);
				return true;
			}
		}
		
		public bool contains(string val)
		{
			return base.List.Contains(val);
		}
		
		public int index(string val)
		{
			return base.List.IndexOf(val);
		}
	}
}
