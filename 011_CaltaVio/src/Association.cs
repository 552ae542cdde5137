using System;
using System.Windows.Forms;

namespace CaltaVio
{
	[Serializable]
	public class Association: FactoriesCommon.FactoryRelation
	{
		public override string Type
		{
			get
			{
				return "Association";
			}
		}
		public Association (): base()
		{
		}
		/// <summary>
		/// Tries the association kinds in a fixed order, and the first that allows the link wins.
		/// It returns that kind's name, or null if none allows it. The drawn relation (which holds
		/// the designer's loader) is put back in the relation data; the designer swaps in the kind.
		/// </summary>
		public override string IsCreationLegal(FactoriesCommon.IArtifactData relationData, FactoriesCommon.IArtifactData sourceData, FactoriesCommon.IArtifactData destData)
		{
			AssociateToCategory associateToCategory = new AssociateToCategory();
			AssociateToRelationGroup associateToRelationGroup = new AssociateToRelationGroup();
			AssociateToDiagram associateToDiagram = new AssociateToDiagram();
			FactoriesCommon.FactoryRelation drawn = ((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation;

			((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = associateToCategory;
			// Each kind is assigned before its own check runs, so the relation data always matches
			// the kind being tested.
			if(associateToCategory.IsCreationLegal(relationData, sourceData, destData) != null)
			{ ((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = drawn; return "AssociateToCategory"; }

			((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = associateToRelationGroup;
			if(associateToRelationGroup.IsCreationLegal(relationData, sourceData, destData) != null)
			{ ((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = drawn; return "AssociateToRelationGroup"; }

			((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = associateToDiagram;
			if(associateToDiagram.IsCreationLegal(relationData, sourceData, destData) != null)
			{ ((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = drawn; return "AssociateToDiagram"; }
		
			((SpritesLibrary.ArtifactRelationSpriteData)relationData).relation = drawn;
		
			return null;
		}
	}
}
