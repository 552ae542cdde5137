/*
 * A typed list of AssociateToDiagramInterface relations built on CollectionBase. Add appends to
 * the inherited List, the int indexer casts stored items back to the interface, and Contains scans
 * them in order.
 */
using System;
using SpritesLibrary;
using CaltaVio;
using FactoriesCommon;
using System.Collections;

namespace CaltaVio
{
	public class AssociateToDiagramCollection:CollectionBase 
	{
		public AssociateToDiagramCollection() 
		{
		}
		public void Add(AssociateToDiagramInterface Relation)
		{
			List.Add(Relation);
		}
		public void Remove(int index)
		{
		}
		public AssociateToDiagramInterface this[int index]  
		{
			get  
			{
				return((AssociateToDiagramInterface)List[index]);
			}
		}
		//Get AssociateToDiagram relation with a given name
		public AssociateToDiagramInterface this[string name] 
		{
			get 
			{
				return (AssociateToDiagramInterface)List[IndexOf(name)];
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
		public bool Contains(AssociateToDiagramInterface Relation)
		{
			int i=0;
			while(i<Count)
			{
				// Matching uses the stored item's Equals and stops at the first hit. An empty
				// collection skips the loop and yields false.
				if(this[i].Equals(Relation))
				return true;
				i++;
			}
			return false;
		}
	}
}
