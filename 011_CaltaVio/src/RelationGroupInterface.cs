using System;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;

namespace CaltaVio
{
	/// <summary>
	/// Read-only wrapper over a relation group's sprite data, exposing its properties and the
	/// associations it takes part in, for generators.
	/// </summary>
	public class RelationGroupInterface
	{
		private ArtifactSpriteData artifactData;

		//collection of nested artifacts
		private AssociateToCategoryCollection associateToCategorys;
		private AssociateToRelationGroupCollection associateToRelationGroups;
		/// <summary>
		/// The nested collections are built once here, so relations added to the sprite afterwards
		/// do not show up until a new wrapper is made.
		/// </summary>
		public RelationGroupInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData = artifactData;

			// initialize the collection of nested artifacts
			associateToCategorys = new AssociateToCategoryCollection();
			foreach(ArtifactRelationSprite aggregatedArtifact in this.artifactData.relations)
			{
				// Relations are picked by their type string; a relation of any other type is
				// skipped.
				if(aggregatedArtifact.Type == "AssociateToCategory")
				{
					// create a new instance of the nested artifact
					AssociateToCategoryInterface newAssociateToCategory = new AssociateToCategoryInterface((ArtifactRelationSpriteData)aggregatedArtifact.relationData,this.artifactData);
					// add it to the collection
					associateToCategorys.Add(newAssociateToCategory);
				}
			}

			// initialize the collection of nested artifacts
			associateToRelationGroups = new AssociateToRelationGroupCollection();
			foreach(ArtifactRelationSprite aggregatedArtifact in this.artifactData.relations)
			{
				if(aggregatedArtifact.Type == "AssociateToRelationGroup")
				{
					// create a new instance of the nested artifact
					AssociateToRelationGroupInterface newAssociateToRelationGroup = new AssociateToRelationGroupInterface((ArtifactRelationSpriteData)aggregatedArtifact.relationData,this.artifactData);
					// add it to the collection
					associateToRelationGroups.Add(newAssociateToRelationGroup);
				}
			}

		}

		//properties

		public string Name
		{
			// Property values are read by position: Name is slot 0, ImageName slot 1,
			// TreeImageName slot 2.
			get{ return ((string)artifactData.data[0]);}
		}



		public string ImageName
		{
			get{ return ((string)artifactData.data[1]);}
		}



		public string TreeImageName
		{
			get{ return ((string)artifactData.data[2]);}
		}




		public AssociateToCategoryCollection AssociateToCategorys
		{
			get {return associateToCategorys;}
		}

		public AssociateToRelationGroupCollection AssociateToRelationGroups
		{
			get {return associateToRelationGroups;}
		}
	}
}
