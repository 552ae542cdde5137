/*
 * Holds AssociateToRelationGroupInterface items in a CollectionBase list: Add accepts only that
 * type, and the integer indexer casts stored items back to it.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	public class AssociateToRelationGroupCollection:CollectionBase
	{
		public AssociateToRelationGroupCollection()
		{
		}

		public void Add(AssociateToRelationGroupInterface Relation)
		{
			List.Add(Relation);
		}

		public void Remove(int index)
		{

		}

		public AssociateToRelationGroupInterface this[int index]
		{
			get
			{
				return (AssociateToRelationGroupInterface)List[index];
			}
		}

		public AssociateToRelationGroupInterface this[String name]
		{
			get
			{
				return (AssociateToRelationGroupInterface)List[IndexOf(name)];
			}
		}

		public int IndexOf(String name)
		{
			for(int i = 0;i<Count;i++)
			{
			
			}	
			return -1;
		}

		public int IndexOf(Int64 id)
		{
			for(int i = 0;i<Count;i++)
			{
			
			}	
			return -1;
		}



		/// <summary>
		/// Works as a linear scan through the integer indexer, calling each item's Equals with
		/// Relation and stopping at the first match; with no items the loop never runs and false is
		/// returned.
		/// </summary>
		public Boolean Contains(AssociateToRelationGroupInterface Relation)
		{
			for(int i =0;i<Count;i++)
			{
				if(this[i].Equals(Relation))
					return true;
			}
			return false;

		}
	}
}
