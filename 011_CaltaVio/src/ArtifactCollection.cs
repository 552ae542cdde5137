/*
 * Typed list of ArtifactInterface items kept in CollectionBase's inner List. The indexer casts
 * each item back on read, and Contains walks the items by position, matching with Equals.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CaltaVio
{
	public class ArtifactCollection: CollectionBase
	{

		public ArtifactCollection (): base()
		{
		}
		
		public void Add(ArtifactInterface Artifact)
		{
			List.Add(Artifact);
		}
		
		public void Remove(int index)
		{
		}
		
		public ArtifactInterface this[int index]
		{
			get
			{
				return (ArtifactInterface) List[index];
			}
		}
		
		public bool Contains(ArtifactInterface artifact)
		{
			for(int i=0; i<this.Count; i+=1)
			{
				if(this[i].Equals(artifact))
					return true;
			}
			return false;
		}
	}
}
