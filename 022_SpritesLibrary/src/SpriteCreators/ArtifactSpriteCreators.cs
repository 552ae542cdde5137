using FactoriesCommon;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	/// <summary>
	/// Creates the sprite of a factory artifact: an ArtifactAggregatorSprite when the artifact
	/// aggregates another one (a grid of it under the artifact), else an ArtifactSprite.
	/// </summary>
	public class ArtifactSpriteCreator : SpriteCreator
	{
		private FactoryArtifact artifact;

		public ArtifactSpriteCreator(FactoryArtifact artifact)
		{
			this.artifact = artifact;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			Sprite sprite;
			if (artifact.GetAggregatedArtifact() != null)
				sprite = new ArtifactAggregatorSprite(artifact, artifact.GetAggregatedArtifact());
			else
				sprite = new ArtifactSprite(artifact);
			//the default names' counter starts at 0 in every run: a name the project holds (opened) is passed over
			while (drawingSurface.diagram.tree.getAllArtifacts(artifact.Type).contains(sprite.Name))
				sprite.Name = sprite.GetMainArtifact().artifactData.InitialName;
			sprite.area = drawingSurface;
			sprite.initComponents();
			return sprite;
		}
	}

	/// <summary>
	/// Creates a relation line of a factory relation; the factory confirms it (or it is deleted)
	/// once both ends lie on artifacts.
	/// </summary>
	public class ArtifactRelationSpriteCreator : SpriteCreator
	{
		private FactoryRelation relation;

		public ArtifactRelationSpriteCreator(FactoryRelation relation)
		{
			this.connectional = true;
			this.relation = relation;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			ArtifactRelationSprite sprite = new ArtifactRelationSprite(drawingSurface);
			sprite.LoadData(relation);
			sprite.LoadData();
			sprite.area = drawingSurface;
			sprite.initComponents();
			return sprite;
		}
	}
}
