using System;
using System.Data;
using FactoriesCommon;

namespace SpritesLibrary
{
	/// <summary>
	/// The rows of an aggregator's grid: one column per property of the aggregated artifact
	/// (artifact), one row per aggregated item.
	/// </summary>
	[Serializable]
	public class GridSpriteData : SpriteData
	{
		public FactoryArtifact artifact;
		public DataTable dataTable = new DataTable();

		public GridSpriteData() : base()
		{
		}

		/// <summary>
		/// The artifact data of one grid row (named by its first cell, its values the row's cells),
		/// for the factory's relation checks; null for a row that does not exist.
		/// </summary>
		public ArtifactSpriteData GetArtifactSpriteData(int row)
		{
			if (row < 0 || row >= dataTable.Rows.Count)
				return null;
			DataRow dataRow = dataTable.Rows[row];
			ArtifactSpriteData data = new ArtifactSpriteData(artifact);
			data.name = dataRow[0].ToString();
			data.data.AddRange(dataRow.ItemArray);
			return data;
		}
	}
}
