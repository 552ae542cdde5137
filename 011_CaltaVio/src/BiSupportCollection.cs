/*
 * Keeps BiSupportInterface relations in a CollectionBase list: Add appends, the int indexer
 * returns the item at a position cast to the interface, and Contains checks membership.
 */
using System;
using SpritesLibrary;
using CaltaVio;
using FactoriesCommon;
using System.Collections;
namespace CaltaVio
{
	public class BiSupportCollection:CollectionBase 
	{
		public BiSupportCollection() 
		{
		}
		public void Add(BiSupportInterface Relation)
		{
			List.Add(Relation);
		}
		public void Remove(int index)
		{
		}
		public BiSupportInterface this[int index]  
		{
			get  
			{
				return((BiSupportInterface)List[index]);
			}
		}
		//Get BiSupport relation with a given name
		public BiSupportInterface this[string name] 
		{
			get 
			{
				return (BiSupportInterface)List[IndexOf(name)];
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
		public bool Contains(BiSupportInterface Relation)
		{
			int i=0;
			while(i<Count)
			{
				// Equality is whatever the stored item's Equals defines. The loop ends early on a
				// match and returns false after the last item.
				if(this[i].Equals(Relation))
				return true;
				i++;
			}
			return false;
		}
	}
}
