/*
 * Read-only view over a relation sprite's data. Three properties read positions 0, 2 and 3 of its
 * data array, and the rest return fixed strings or null.
 */
using SpritesLibrary;

namespace CaltaVio
{
	public class FactoryRelationInterface
	{
		private ArtifactRelationSpriteData relationData;

		public FactoryRelationInterface(ArtifactRelationSpriteData relationData)
		{
			this.relationData=relationData;
		}

		public string Name
		{
			get {return (string)relationData.data[0];}
		}

		public string ImageName
		{
			get {return (string)relationData.data[2];}
		}

		public string TreeImageName
		{
			get {return (string)relationData.data[3];}
		}

		public string Ordinal
		{
			get {return "OneToOne";}
		}

		public string Direction
		{
			get {return "Both";}
		}

		public string SourceType
		{
			get {return "Source";}
		}

		public string DestinationType
		{
			get {return "Dest";}
		}

		public System.Data.DataTable RelationProps
		{
			// Both property tables are null, so callers must check before reading rows.
			get {return null;}
		}

		public System.Data.DataTable RelationUserProps
		{
			get {return null;}
		}
    }
}
