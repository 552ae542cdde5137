/*
 * Wraps a relation sprite's data for reading. Fixed positions of its data array become typed
 * properties, and its attached relations are sorted by Type into four collections: supports,
 * bi-supports, category associations and relation-group associations. Both constructors build the
 * same collections. The two-argument one also keeps the grid sprite data whose table
 * RelationUserProps returns.
 */
using System;
using System.Data;
using System.Drawing;
using SpritesLibrary;
namespace CaltaVio
{
	public class RelationInterface
	{
		private ArtifactSpriteData artifactData;
		/// <summary>
		/// Set only by the two-argument constructor; the single-argument one leaves it unassigned.
		/// </summary>
		private GridSpriteData aggArtifactData;
		private SupportCollection supports;
		private BiSupportCollection biSupports;
		private AssociateToCategoryCollection associateToCategorys;
		private AssociateToRelationGroupCollection associateToRelationGroups;

		//use this constructor when the aggregation type is Database
		public RelationInterface(ArtifactSpriteData artifactData,GridSpriteData aggArtifactData)
		{
			this.artifactData=artifactData;
			this.aggArtifactData=aggArtifactData;

			//create supports
			supports=new SupportCollection();
			// Each of the four passes walks the whole relations list once and keeps only entries
			// whose Type string matches exactly. A relation with any other Type lands in no
			// collection, and the order within a collection follows the list.
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="Support")
				{
					// The wrapper receives both the relation's own data and this artifact's data.
					SupportInterface sup=new SupportInterface(ars.relationData,this.artifactData);
					supports.Add(sup);
				}
			}

			//create biSupports
			biSupports=new BiSupportCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="BiSupport")
				{
					BiSupportInterface biSup=new BiSupportInterface(ars.relationData,this.artifactData);
					biSupports.Add(biSup);
				}
			}

			//create associateToCategorys
			associateToCategorys=new AssociateToCategoryCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToCategory")
				{
					AssociateToCategoryInterface asocCat=new AssociateToCategoryInterface(ars.relationData,this.artifactData);
					associateToCategorys.Add(asocCat);
				}
			}

			//create associateToRelationGroups
			associateToRelationGroups=new AssociateToRelationGroupCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToRelationGroup")
				{
					AssociateToRelationGroupInterface asocRGRP=new AssociateToRelationGroupInterface(ars.relationData,this.artifactData);
					associateToRelationGroups.Add(asocRGRP);
				}
			}
		}

		//use this constructor when the aggregation type is not Database
		public RelationInterface(ArtifactSpriteData artifactData)
		{
			this.artifactData=artifactData;

			//create supports
			supports=new SupportCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="Support")
				{
					SupportInterface sup=new SupportInterface(ars.relationData,this.artifactData);
					supports.Add(sup);
				}
			}

			//create biSupports
			biSupports=new BiSupportCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="BiSupport")
				{
					BiSupportInterface biSup=new BiSupportInterface(ars.relationData,this.artifactData);
					biSupports.Add(biSup);
				}
			}

			//create associateToCategorys
			associateToCategorys=new AssociateToCategoryCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToCategory")
				{
					AssociateToCategoryInterface asocCat=new AssociateToCategoryInterface(ars.relationData,this.artifactData);
					associateToCategorys.Add(asocCat);
				}
			}

			//create associateToRelationGroups
			associateToRelationGroups=new AssociateToRelationGroupCollection();
			foreach (ArtifactRelationSprite ars in artifactData.relations)
			{
				if (ars.Type=="AssociateToRelationGroup")
				{
					AssociateToRelationGroupInterface asocRGRP=new AssociateToRelationGroupInterface(ars.relationData,this.artifactData);
					associateToRelationGroups.Add(asocRGRP);
				}
			}
		}

		//---------------------------------------properties---------------------

		public string Name
		{
			get {return (string)artifactData.data[0];}
		}

		public string ImageName
		{
			get {return (string)artifactData.data[1];}
		}

		public string TreeImageName
		{
			get {return (string)artifactData.data[2];}
		}

		public Color Color
		{
			// Position 3 must hold a boxed Color, or the cast throws InvalidCastException.
			get {return (Color)artifactData.data[3];}
		}

		public string AllowedDirections
		{
			// Position 4 holds a string array and only its first element is returned. For example,
			// an array of "Both" and "Forward" gives "Both", and an empty array throws.
			get {return (string)((string[])artifactData.data[4])[0];}
		}

		public bool HasOrdinal
		{
			// Positions 5 and 6 are unboxed as bool, so they must hold bool values, not strings
			// such as "true".
			get {return (bool)artifactData.data[5];}
		}

		public bool TypedOrdinal
		{
			get {return (bool)artifactData.data[6];}
		}

		public  SupportCollection Supports
		{
			get {return this.supports;}
		}

		public  BiSupportCollection BiSupports
		{
			get {return this.biSupports;}
		}

		public  AssociateToCategoryCollection AssociateToCategorys
		{
			get {return this.associateToCategorys;}
		}

		public  AssociateToRelationGroupCollection AssociateToRelationGroups
		{
			get {return this.associateToRelationGroups;}
		}

		public DataTable RelationProps
		{
			// Returns the artifact's own property table object rather than a copy.
			get {return artifactData.artifact.artifactProps;}
		}

		public DataTable RelationUserProps
		{
			// Reads the table from the grid sprite data passed to the two-argument constructor.
			get {return aggArtifactData.dataTable;}
		}
	}
}
