/*
 * A CollectionBase list of ContainmentInterface relations with append, cast-on-read positional
 * access and a membership test.
 */
using System;
using SpritesLibrary;
using CaltaVio;
using FactoriesCommon;
using System.Collections;

namespace CaltaVio
{
	public class ContainmentCollection:CollectionBase 
	{
		public ContainmentCollection() 
		{
		}
		public void Add(ContainmentInterface Relation)
		{
			List.Add(Relation);
		}
		public void Remove(int index)
		{
		}
		public ContainmentInterface this[int index]  
		{
			get  
			{
				return((ContainmentInterface)List[index]);
			}
		}
		public bool Contains(ContainmentInterface Relation)
		{
			int i=0;
			while(i<Count)
			{
				// The first Equals match returns true; otherwise the scan ends with false.
				if(this[i].Equals(Relation))
				return true;
				i++;
			}
			return false;
		}
	}
}
