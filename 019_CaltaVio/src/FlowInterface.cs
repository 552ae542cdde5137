/*
 * Presents one Flow relation to rule and generator code: its type name, whether a given artifact
 * is its source or destination, its destination wrapped in the matching artifact interface, and
 * its property table. The artifact used by IsSource and IsDestination comes only from the
 * two-argument constructor.
 */
namespace CaltaVio
{
using System;
using System.Windows.Forms;
using System.Data;
using SpritesLibrary;
using FactoriesCommon;

/// <summary>
/// Summary description for FlowInterface.
/// </summary>
public class FlowInterface : IFactoryInterface
	{
		private ArtifactRelationSpriteData relationData;
		private ArtifactSpriteData artifactData;
		public FlowInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
		{
			this.relationData = relationData;
			this.artifactData = artifactData;
		}
		/// <summary>
		/// Used when sorting a container; artifactData stays null, so IsSource and IsDestination
		/// have no artifact to compare.
		/// </summary>
		public FlowInterface(ArtifactRelationSpriteData artifactData)
		{
			this.relationData = artifactData;
		}

		public string RelationType
		{
			get {return "Flow";}
		}
		public bool IsSource
		{
			get 
			{
				// Identity is decided by the first data entry of each artifact, not by the
				// artifact objects themselves.
				if(this.artifactData.data[0] == this.relationData.sourceArtifactData.data[0])
					return true;
				else return false;
			}
		}
		public bool IsDestination
		{
			get 
			{
				if(this.artifactData.data[0] == this.relationData.destinationArtifactData.data[0])
					return true;
				else return false;
			}
		}
		public IFactoryArtifactInterface DestinationArtifact
		{
			get 
			{
				IFactoryArtifactInterface temp = null;
				// Only Usecase and Actor destinations are wrapped; a destination of any other type
				// yields null.
				switch( this.relationData.destinationArtifactData.artifact.Type)
				{
					case "Usecase":
						temp = new UsecaseInterface(this.relationData.destinationArtifactData);
						break;
					case "Actor":
						temp = new ActorInterface(this.relationData.destinationArtifactData);
						break;
				}
				return temp; 
			}
		}
		
		public DataTable FlowProps
		{
			get {return this.relationData.relation.relationProps;}
		}
		
	}
}
