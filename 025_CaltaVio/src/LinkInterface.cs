/*
 * Wraps one artifact's sprite data as a link with a display name and URL read from fixed data
 * slots. Unlike the view wrappers, it builds no content list and only stores what it is given.
 */
using System;
using System.Data;

using CaltaVio;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio 
{
	/// <summary>
	/// Summary description for LinkInterface.
	/// </summary>
	public class LinkInterface : IFactoryArtifactInterface
	{

		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;

		public LinkInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
		{
			this.artifactData = artifactData;
			this.aggArtifactData = aggArtifactData;
		}

		/// <summary>
		/// Leaves aggArtifactData null, so LinkUserProps throws NullReferenceException.
		/// </summary>
		public LinkInterface(ArtifactSpriteData artifactData)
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
				// Slot 0 is the name, 1 the display name and 2 the URL.
				return ((string)this.artifactData.data[0]);
			}									
		}

		public string ArtifactType
		{
			get
			{
				return "Link";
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
		public DataTable LinkProps
		{
			get
			{
				return(this.artifactData.artifact.artifactProps);
			}
		}
		public DataTable LinkUserProps
		{
			get
			{
				return(this.aggArtifactData.dataTable);
			}
		}
	} //class LinkInterface
} //namespace CaltaVio
