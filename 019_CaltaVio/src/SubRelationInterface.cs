/*
 * Presents one SubRelation to rule and generator code: its type name, whether a given artifact is
 * its source or destination by first data entry, the destination wrapped as a Requirement or
 * SubRequirement interface, and the relation's property table. IsSource and IsDestination work
 * only when an artifact was passed to the two-argument constructor.
 */
namespace CaltaVio
{
using System;
using System.Windows.Forms;
using System.Data;
using SpritesLibrary;
using FactoriesCommon;

/// <summary>
/// Summary description for SubRelationInterface.
/// </summary>
public class SubRelationInterface : IFactoryInterface
	{
		private ArtifactRelationSpriteData relationData;
		private ArtifactSpriteData artifactData;
		public SubRelationInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
		{
			this.relationData = relationData;
			this.artifactData = artifactData;
		}
		/// <summary>
		/// One-argument form used when sorting a container; artifactData stays null here.
		/// </summary>
		public SubRelationInterface(ArtifactRelationSpriteData artifactData)
		{
			this.relationData = artifactData;
		}

		public string RelationType
		{
			get {return "SubRelation";}
		}
		public bool IsSource
		{
			get 
			{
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
				// Requirement destinations are wrapped too, although SubRelation.IsCreationLegal
				// accepts only SubRequirement ones; any other type gives null.
				switch( this.relationData.destinationArtifactData.artifact.Type)
				{
					case "SubRequirement":
						temp = new SubRequirementInterface(this.relationData.destinationArtifactData);
						break;
					case "Requirement":
						temp = new RequirementInterface(this.relationData.destinationArtifactData);
						break;
				}
				return temp; 
			}
		}
		
		public DataTable SubRelationProps
		{
			get {return this.relationData.relation.relationProps;}
		}
		
	}
}
