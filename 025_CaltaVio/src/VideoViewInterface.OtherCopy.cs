/*
 * Gives read access to a placed VideoView's values. It wraps an ArtifactSpriteData and,
 * optionally, a GridSpriteData. On construction it collects every relation of type "Content" as a
 * ContentInterface, and its properties read values by position from the sprite data or return its
 * tables.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace CaltaVio
{
	public class VideoViewInterface:IFactoryArtifactInterface
	{

		private ArtifactSpriteData artifactData;
		private GridSpriteData aggArtifactData;
		private	ContentCollection	_Contents;



		/// <summary>
		/// Scans every relation once at construction, so Contents reflects only the "Content"
		/// relations present at that moment.
		/// </summary>
		public VideoViewInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
		{
			this.artifactData = artifactData;
			this.aggArtifactData = aggArtifactData;
			 _Contents = new ContentCollection() ;
			ContentInterface contentInterface;
			foreach (ArtifactRelationSprite relationSprite in artifactData.relations) 
			{
				if (relationSprite.Type == "Content") {
					contentInterface = new ContentInterface(relationSprite.relationData, artifactData);
					_Contents.Add(contentInterface);
				}
			}
		 }

		/// <summary>
		/// This overload leaves aggArtifactData unassigned, so VideoViewUserProps is only usable on
		/// instances built with the two-argument constructor.
		/// </summary>
		public VideoViewInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData = artifactData;
			 _Contents = new ContentCollection() ;
			ContentInterface contentInterface;
			foreach (ArtifactRelationSprite relationSprite in artifactData.relations) 
			{
				if (relationSprite.Type == "Content") {
					contentInterface = new ContentInterface(relationSprite.relationData, artifactData);
					_Contents.Add(contentInterface);
				}
			}
		 }

		public string Name
		{
			get
			{
				// Positions 0, 1 and 2 used by Name, Title and Video follow the row order
				// VideoView's constructor adds: Name, Title, Video.
				return (string) artifactData.data[0];
			}
		}

		public string ArtifactType
		{
			get
			{
				return "VideoView";
			}
		}


		public string Title
		{
			get
			{
				return (string) artifactData.data[1];
			}
		}

		public string Video
		{
			get
			{
				return (string) artifactData.data[2];
			}
		}

		public DataTable VideoViewProps
		{
			get
			{
				return artifactData.artifact.artifactProps;
			}
		}
		
		public DataTable VideoViewUserProps
		{
			get
			{
				return aggArtifactData.dataTable;
			}
		}

		public	ContentCollection	Contents	{ get { return _Contents;} }

	}
}
