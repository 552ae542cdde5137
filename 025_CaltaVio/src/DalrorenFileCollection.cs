using System;
using System.Collections;
using SpritesLibrary;

namespace CaltaVio
{
	/// <summary>
	/// Summary description for DalrorenFileCollection.
	/// </summary>
	public class DalrorenFileCollection:System.Collections.CollectionBase
	{
		public DalrorenFileCollection()
		{

		}
		/// <summary>
		/// Only DalrorenFileInterface items are added, so the indexer cast below relies on this.
		/// </summary>
		public void Add (DalrorenFileInterface file)
		{
			List.Add(file);
		}

		public void Remove (int index)
		{
		}

		public DalrorenFileInterface this[ int index ]
		{
			get
			{
				return (DalrorenFileInterface) List[index];
			}
		}
		/// <summary>
		/// Matches with Equals in a linear scan, so the cost grows with Count.
		/// </summary>
		public bool Contains (CaltaVio.DalrorenFileInterface file)
		{
			for(int i=0; i < this.Count; i++)
				if(this[i].Equals(file))
					return true;
			return false;
		}
	}
}
