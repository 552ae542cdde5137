/*
 * Keeps Form objects in insertion order and looks them up by position, exact name, or ID.
 */
using System;
using System.Collections;

namespace SystemDictionary
{
	public class FormsCollection : CollectionBase
	{
		public FormsCollection() : base()
		{
		}
		public void Add (Form aForm)
		{
			  this.List.Add (aForm);
		}
		public void Remove (int index)
		{
		}
		public Form this[int index]
		{
			  get{return (Form)this.List[index];}
		}
		/// <summary>
		/// Gives null when IndexOf finds no form with that name.
		/// </summary>
		public Form this[string name]
		{
			get
			{
				if (this.IndexOf(name) != -1)
					return (Form)this.List[this.IndexOf(name)];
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
		/// Matches on Form.ID; the first match in insertion order is returned, or -1 if none.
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
