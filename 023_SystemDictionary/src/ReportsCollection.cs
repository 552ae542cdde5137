/*
 * Keeps Report objects in insertion order, finds them by position or by case-insensitive name, and
 * tests membership.
 */
using System;
using System.Collections;

namespace SystemDictionary
{
	public class ReportsCollection : CollectionBase
	{
		public ReportsCollection() : base()
		{
		}
		public void Add (Report aReport)
		{
			  this.List.Add (aReport);
		}

		public Report this[int index]
		{
			get{return (Report)this.List[index];}
		}
		public Report this[string name]
		{
			get
			{
				if (this.IndexOf(name) != -1)
					return (Report)this.List[this.IndexOf(name)];
				else
					return null;
			}
		}
		/// <summary>
		/// Both sides are upper-cased before comparing, so "Sales" matches "SALES"; a null argument
		/// or item name throws NullReferenceException.
		/// </summary>
		public int IndexOf(string name)
		{
			for(int i=0;i<this.Count;i++)
			{
				if (this[i].Name.ToUpper() == name.ToUpper())
					return i;
			}
			return -1;
		}
		/// <summary>
		/// Uses each stored report's Equals, not the name lookup.
		/// </summary>
		public bool Contains(Report report)
		{
			foreach(Report rep in this)
			{
				if (rep.Equals (report))
						return true;
			}
			return false;
		}

	}
}
