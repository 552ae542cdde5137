/*
 * Typed CollectionBase list of FactoryRelationInterface relations: Add appends items and the int
 * indexer casts them back on read.
 */
using System;
using SpritesLibrary;
using CaltaVio;
using FactoriesCommon;
using System.Collections;

namespace CaltaVio
{
	public class FactoryRelationCollection:CollectionBase 
	{
		public FactoryRelationCollection() 
		{
		}
		public void Add(FactoryRelationInterface Relation)
		{
			List.Add(Relation);
		}
		public void Remove(int index)
		{
		}
		public FactoryRelationInterface this[int index]  
		{
			get  
			{
				return((FactoryRelationInterface)List[index]);
			}
		}
		public bool Contains(FactoryRelationInterface Relation)
		{
			int i=0;
			while(i<Count)
			{
				// Compares with each stored item's Equals and returns at the first match.
				if(this[i].Equals(Relation))
				return true;
				i++;
			}
			return false;
		}
	}
}
