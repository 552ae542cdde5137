/*
 * Keeps Parameter objects in insertion order and finds them by position or exact, case-sensitive
 * name.
 */
using System;
using System.Collections;
namespace SystemDictionary
{
	public class OutputParametersCollection:CollectionBase
	{
		public void Add(Parameter aParameter)
		{
			this.List.Add (aParameter);
		}
		public void Remove(int index)
		{
		}
		public Parameter this[int index]
		{
			get{return (Parameter)this.List[index];}
		}
		public Parameter this[string name]
		{
			get
			{
				if (this.IndexOf(name) != -1)
					return (Parameter)this.List[this.IndexOf(name)];
				else
					return null;
			}
		}
		/// <summary>
		/// Returns the first match's position, or -1; the name indexer maps -1 to null.
		/// </summary>
		public int IndexOf(string name)
		{
			for(int i=0;i<this.Count;i++)
			{
				if (this[i].Name == name)
					return i;
			}
			return -1;
		}
	}
}
