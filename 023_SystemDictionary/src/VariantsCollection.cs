/*
 * Keeps Variant objects in insertion order and looks them up by position, exact case-sensitive
 * name, or ID.
 */
using System;
using System.Collections;

namespace SystemDictionary
{
	public class VariantsCollection : CollectionBase
	{
		public VariantsCollection() : base()
		{
		}
		public void Add (Variant aVariant)
		{
			  this.List.Add (aVariant);
		}
		public void Remove (int index)
		{
		}
		public Variant this[int index]
		{
			  get{return (Variant)this.List[index];}
		}
		/// <summary>
		/// Returns null when no variant has the name.
		/// </summary>
		public Variant this[string name]
		{
			get
			{
				if (this.IndexOf(name) != -1)
					return (Variant)this.List[this.IndexOf(name)];
				else
					return null;
			}
		}
		public int IndexOf(string name)
		{
			for(int i=0;i<this.Count;i++)
			{
				if (this[i].Name == name)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// This long overload matches Variant.ID; an int argument also binds here, not to the
		/// string overload.
		/// </summary>
		public int IndexOf (long id)
		{
			for (int i = 0 ; i < this.Count ; ++i)
			{
				if (this[i].ID == id)
					return i;
			}
			return -1;
		}
	} 
}
