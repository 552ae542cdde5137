/*
 * Wraps one artifact's sprite data as a menu entry with a display name and URL taken from fixed
 * data slots. It creates no content list and keeps only the sprite data it receives.
 */
using System;
using System.Data;

using CaltaVio;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio 
{
	/// <summary>
	/// Summary description for MenuInterface.
	/// </summary>
	public class MenuInterface : IFactoryArtifactInterface
	{

		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;

		public MenuInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
		{
			this.artifactData = artifactData;
			this.aggArtifactData = aggArtifactData;
		}

		/// <summary>
		/// aggArtifactData stays null here, so MenuUserProps throws NullReferenceException.
		/// </summary>
		public MenuInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData = artifactData;
		}


		//
		// IFactoryArtifactInterface interface methods
		//

		//Name
		public string Name
		{
			get
			{
				// Slot 0 holds the name, 1 the display name and 2 the URL.
				return ((string)this.artifactData.data[0]);
			}									
		}

		public string ArtifactType
		{
			get
			{
				return "Menu";
			}									
		}


		// Type specific getters
		public string DisplayName
		{
			get
			{
				return((string)this.artifactData.data[1]);
			}
		}
		public string Url
		{
			get
			{
				return((string)this.artifactData.data[2]);
			}
		}

		//properties to facilitate the data sharings
		public DataTable MenuProps
		{
			get
			{
				return(this.artifactData.artifact.artifactProps);
			}
		}
		public DataTable MenuUserProps
		{
			get
			{
				return(this.aggArtifactData.dataTable);
			}
		}
	} //class MenuInterface
} //namespace CaltaVio
