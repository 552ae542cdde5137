/*
 * Wraps a category sprite's data and exposes its name, its property table and the relations
 * attached to it. When the wrapper is built, those relations are sorted by their Type string into
 * two typed collections.
 */
using System;
using System.Data;
using SpritesLibrary;
namespace CaltaVio
{
	public class CategoryInterface
	{
		private ArtifactSpriteData artifactData;
		private AssociateToCategoryCollection associateToCategorys;
		private AssociateToDiagramCollection associateToDiagrams;

		public CategoryInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData=artifactData;

			//create associateToCategorys
			associateToCategorys=new AssociateToCategoryCollection();
			// A relation whose Type matches neither string is skipped. Each match gets a wrapper
			// that shares this category's artifact data.
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToCategory")
				{
					AssociateToCategoryInterface asocCat=new AssociateToCategoryInterface(ars.relationData,this.artifactData);
					associateToCategorys.Add(asocCat);
				}
			}

			//create associateToDiagrams
			associateToDiagrams=new AssociateToDiagramCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToDiagram")
				{
					AssociateToDiagramInterface asocD=new AssociateToDiagramInterface(ars.relationData,this.artifactData);
					associateToDiagrams.Add(asocD);
				}
			}
		}

		//---------------------------------------properties---------------------

		public string Name
		{
			// The name is the first entry of the sprite's data array, cast to string.
			get {return (string)artifactData.data[0];}
		}

		public  AssociateToCategoryCollection AssociateToCategorys
		{
			get {return this.associateToCategorys;}
		}

		public  AssociateToDiagramCollection AssociateToDiagrams
		{
			get {return this.associateToDiagrams;}
		}

		public DataTable CategoryProps
		{
			// Returns the artifact's own table object, so edits made through it change that
			// artifact.
			get {return artifactData.artifact.artifactProps;}
		}
	}
}
