/*
 * Wraps one artifact's sprite data as a video view, turning its positional data slots into typed
 * properties and passing its property tables on as DataTables. Both constructors save the artifact
 * data and traverse its relations once. Each relation whose Type is exactly "Content" becomes a
 * ContentInterface that refers back to this artifact, and other types are skipped. Contents is
 * built at construction and is not kept in step with later changes.
 */
using System;
using System.Data;

using CaltaVio;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio 
{
	/// <summary>
	/// Summary description for VideoViewInterface.
	/// </summary>
	public class VideoViewInterface : IFactoryArtifactInterface
	{

		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;

		private ContentCollection _Contents;

		public VideoViewInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
		{
			this.artifactData = artifactData;
			this.aggArtifactData = aggArtifactData;
			this._Contents = new ContentCollection();
			ContentInterface cont;
			foreach(ArtifactRelationSprite s in this.artifactData.relations)
			{
				switch(s.Type)
				{
					case "Content":
						cont = new ContentInterface(s.relationData, this.artifactData);
						_Contents.Add(cont);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Since aggArtifactData is not set here, VideoViewUserProps throws NullReferenceException
		/// for such an instance.
		/// </summary>
		public VideoViewInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData = artifactData;

			this._Contents = new ContentCollection();
			ContentInterface cont;
			foreach(ArtifactRelationSprite s in this.artifactData.relations)
			{
				switch(s.Type)
				{
					case "Content":
						cont = new ContentInterface(s.relationData, this.artifactData);
						_Contents.Add(cont);
						break;
					default:
						break;
				}

			}
		}


		//
		// IFactoryArtifactInterface interface methods
		//

		//Name
		public string Name
		{
			get
			{
				// Slot 0 is the name, 1 the title and 2 the video value, each cast to string. A
				// value of another type throws InvalidCastException.
				return ((string)this.artifactData.data[0]);
			}									
		}

		public string ArtifactType
		{
			get
			{
				return "VideoView";
			}									
		}


		// Type specific getters
		public string Title
		{
			get
			{
				return((string)this.artifactData.data[1]);
			}
		}
		public string Video
		{
			get
			{
				return((string)this.artifactData.data[2]);
			}
		}

		//properties to facilitate the data sharings
		public DataTable VideoViewProps
		{
			get
			{
				return(this.artifactData.artifact.artifactProps);
			}
		}
		public DataTable VideoViewUserProps
		{
			get
			{
				return(this.aggArtifactData.dataTable);
			}
		}
		public ContentCollection Contents
		{
			get
			{
				return(this._Contents);
			}
		}
	} //class VideoViewInterface
} //namespace CaltaVio
