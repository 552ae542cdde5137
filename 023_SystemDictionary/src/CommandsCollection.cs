/*
 * Keeps Command objects in insertion order and finds them by position or by exact, case-sensitive
 * name.
 */
using System;
using System.Collections;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for CommandsCollection.
	/// </summary>
	public class CommandsCollection:CollectionBase
	{
		public CommandsCollection()
		{
		}
		public void Add (Command aCommand)
		{
			  this.List.Add (aCommand);
		}
		public Command this[int index]
		{
			get{return (Command)this.List[index];}
		}
		/// <summary>
		/// Returns null rather than throwing when no command has the name.
		/// </summary>
		public Command this[string name]
		{
			get
			{
				if (this.IndexOf(name) != -1)
					return (Command)this.List[this.IndexOf(name)];
				else
					return null;
			}
		}
		/// <summary>
		/// Linear scan; with duplicate names the first one added wins, and -1 means none.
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
