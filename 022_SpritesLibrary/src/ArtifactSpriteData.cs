/*
 * Wraps a factory artifact as sprite data, adding an untyped data list, a relation collection and
 * generated default names.
 */
using System;
using System.Collections;
using FactoriesCommon;

namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for ArtifactSpriteData.
	/// </summary>
	[Serializable]
	public class ArtifactSpriteData : SpriteData , IArtifactData
	{
		public FactoryArtifact artifact;
		public ArrayList data;
        public ArtifactRelationSpriteCollection relations = new ArtifactRelationSpriteCollection();

		public int tempFieldIndex ;

		public static int counter = 0; 
		/// <summary>
		/// Each read increments the shared static counter first, so successive reads give the type
		/// followed by 1, then 2.
		/// </summary>
		public string InitialName
		{
			get
			{
				ArtifactSpriteData.counter++;
				return artifact.Type + ArtifactSpriteData.counter.ToString();
			}
		}

		public ArtifactSpriteData(FactoryArtifact arti):base()
		{
			artifact = arti;
			data = new ArrayList();
		}
	}
}
