/*
 * Stores AssociationInterface relations in the List inherited from CollectionBase, adding at the
 * end and reading back by position with a cast in the int indexer.
 */
using System;
using SpritesLibrary;
using CaltaVio;
using FactoriesCommon;
using System.Collections;
namespace CaltaVio
{
	public class AssociationCollection:CollectionBase 
	{
		public AssociationCollection() 
		{
		}
		public void Add(AssociationInterface Relation)
		{
			List.Add(Relation);
		}
		public void Remove(int index)
		{
		}
		public AssociationInterface this[int index]  
		{
			get  
			{
				return((AssociationInterface)List[index]);
			}
		}
		//Get Association relation with a given name
		public AssociationInterface this[string name] 
		{
			get 
			{
				return (AssociationInterface)List[IndexOf(name)];
			}
		}
		public int IndexOf(string name)
		{
			int i=0;
			while(i<this.Count)
			{
				i++;
			}
			return -1;
		}
		public int IndexOf(long id)
		{
			int i=0;
			while(i<this.Count)
			{
				i++;
			}
			return -1;
		}
		public bool Contains(AssociationInterface Relation)
		{
			int i=0;
			while(i<Count)
			{
				// Linear scan from index 0 that compares with each stored item's Equals. It
				// returns true at the first match, and false when nothing matches or the list is
				// empty.
				if(this[i].Equals(Relation))
				return true;
				i++;
			}
			return false;
		}
	}
}
