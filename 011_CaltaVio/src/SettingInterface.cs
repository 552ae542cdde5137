/*
 * Read-only view of a Setting artifact. Name is the first cell of the sprite data, SettingProps is
 * the artifact's property table, and SettingUserProps is the aggregated grid's table.
 */
using System.Data;
using SpritesLibrary;

namespace CaltaVio
{
	public class SettingInterface
	{
		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;
		public SettingInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
		{
			this.artifactData=artifactData;
			this.aggArtifactData=aggArtifactData;
		}
		/// <summary>
		/// Leaves aggArtifactData unset, so only instances made with the two-argument constructor
		/// can serve SettingUserProps.
		/// </summary>
		public SettingInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData=artifactData;
		}

		public string Name
		{
			get{return (string)artifactData.data[0];}
		}
		public DataTable SettingProps
		{
			get{return artifactData.artifact.artifactProps;}
		}
		public DataTable SettingUserProps
		{
			get{return aggArtifactData.dataTable;}
		}
	}
}
