/*
 * Wraps one artifact's sprite data as a flash view, giving typed access to its positional data
 * slots and to its artifact and aggregate property tables. Both constructors keep the artifact
 * data and scan its relations a single time. Each relation typed exactly "Content" becomes a
 * ContentInterface holding the relation data and this artifact, and every other type is skipped.
 * Contents is built once here and is not refreshed if the relations change afterwards.
 */
using System;
using System.Data;

using CaltaVio;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio 
{
	/// <summary>
	/// Summary description for FlashViewInterface.
	/// </summary>
	public class FlashViewInterface : IFactoryArtifactInterface
	{

		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;

		private ContentCollection _Contents;

		public FlashViewInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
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
		/// With this constructor aggArtifactData stays null, so FlashViewUserProps throws
		/// NullReferenceException for such an instance.
		/// </summary>
		public FlashViewInterface(ArtifactSpriteData artifactData)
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
				// Slots are positional: 0 holds the name, 1 the title and 2 the flash value. Each
				// getter casts to string, so a value of another type throws InvalidCastException.
				return ((string)this.artifactData.data[0]);
			}									
		}

		public string ArtifactType
		{
			get
			{
				return "FlashView";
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
		public string Flash
		{
			get
			{
				return((string)this.artifactData.data[2]);
			}
		}

		//properties to facilitate the data sharings
		public DataTable FlashViewProps
		{
			get
			{
				return(this.artifactData.artifact.artifactProps);
			}
		}
		public DataTable FlashViewUserProps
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
	} //class FlashViewInterface
} //namespace CaltaVio
