using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;

namespace CaltaVio
{
	/// <summary>
	/// Read-only view of one diagram file, splitting its sprites into artifacts and relations by
	/// what the tree view lists under each kind.
	/// </summary>
	public class DalrorenFileInterface
	{
		private ContainerSprite containerData;
		private ArtifactCollection artifacts;
		private RelationCollection relations;
		private SpriteTreeView treeView;
		public DalrorenFileInterface(ContainerSprite containerData,SpriteTreeView treeView)
		{
			this.containerData = containerData;
			this.treeView = treeView;

			// initialize the collection of artifacts
			artifacts = new ArtifactCollection();
			foreach(Sprite aggregatedArtifact in this.containerData.sprites)
			{
				// A sprite listed under neither "Artifact" nor "Relation" is left out of both
				// collections.
				if(treeView.getAllArtifacts("Artifact").contains(aggregatedArtifact.spriteName))
				{
					// create a new instance of the artifact
					ArtifactInterface newArtifact = new ArtifactInterface(((ArtifactAggregatorSprite)aggregatedArtifact).mainsprite.artifactData);
					// add it to the collection
					artifacts.Add(newArtifact);
				}
			}

			// initialize the collection of relations
			relations = new RelationCollection();
			foreach(Sprite aggregatedArtifact in this.containerData.sprites)
			{
				if(treeView.getAllArtifacts("Relation").contains(aggregatedArtifact.spriteName))
				{
					// create a new instance of the relation
					RelationInterface newRelation = new RelationInterface(((ArtifactAggregatorSprite)aggregatedArtifact).mainsprite.artifactData,((ArtifactAggregatorSprite)aggregatedArtifact).aggsprite.gridData);
					// add it to the collection
					relations.Add(newRelation);
				}
			}
		}
        
		//properties
		public string Name
		{
			get{ return this.containerData.Name; }
		}

		public ArtifactCollection Artifacts
		{
			get {return artifacts;}
		}

		public RelationCollection Relations
		{
			get {return relations;}
		}
	}
}
