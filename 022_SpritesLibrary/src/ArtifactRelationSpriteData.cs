/*
 * Serializable sprite data for a relation: a FactoryRelation, an optional ArrayList, source and
 * destination artifact data, and a confirmation flag that starts false.
 */
using System;
using System.Collections;
using FactoriesCommon;

namespace SpritesLibrary
{
	/// <summary>
	/// Adapted from CMLRelationSpriteData
	/// </summary>
	[Serializable]
	public class ArtifactRelationSpriteData : SpriteData, IArtifactData
	{
		public FactoryRelation relation;

		public ArrayList data = null;

		public ArtifactSpriteData sourceArtifactData;
		public ArtifactSpriteData destinationArtifactData;

		public bool isConfirmed = false;

		public ArtifactRelationSpriteData()
		{
		}
	}
}
