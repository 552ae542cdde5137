using System;

namespace SpritesLibrary
{
	/// <summary>
	/// Data of a CML relation line: its name (SpriteData.name), its ordinal and the names of the
	/// sprites at its source and destination ends.
	/// </summary>
	[Serializable]
	public class CMLRelationSpriteData : SpriteData
	{
		public enum LinkOrdinal
		{
			OneToOne, OneToMany, ManyToOne, ManyToMany
		}

		public LinkOrdinal relOrdinal = LinkOrdinal.OneToOne;
		public string sourceArtifactType = "";
		public string destArtifactType = "";

		public CMLRelationSpriteData() : base()
		{
		}
	}
}
