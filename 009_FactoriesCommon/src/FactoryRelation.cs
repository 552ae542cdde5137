using System;
using System.Data;
using System.Drawing;

namespace FactoriesCommon
{
	/// <summary>
	/// This class is serializable.
	/// </summary>
	[Serializable]
	public class FactoryRelation
	{
		/// <summary>
		/// The loader is not serialized, so it is null on a deserialized copy and must be set again
		/// before IsCreationLegal or GetRelation is called.
		/// </summary>
		[NonSerialized]
		public FactoryLoader factoryLoader;
		
		public string type;
		public string name;
		public FactoryRule rules;
				
		//allowed directions for relations
		public enum AllowedDirections
		{			
			None = 0,
			Source = 1,
			Destination = 2,
			Both = 3,
			None_Both = 4,
			None_Source = 5,
			None_Destination = 6,
			Source_Both = 7,
			Source_Destination = 8,
			Destination_Both = 9,
			None_Both_Source = 10,
			None_Both_Destination = 11,
			None_Source_Destination = 12,
			Source_Both_Destination = 13,
			None_Both_Source_Destination = 14,
			SourceDest = 15,
			DestSource = 16,
			biDirectional = 17,
			ToArtifactOnly = 18,
			ToRelationOnly = 19
		};

		public virtual string Type
		{
			get 
			{
				// For example "CaltaVio.Link" becomes "Link"; this throws while type is
				// null.
				return type.Replace("CaltaVio.","");
			}
		}

		public DataTable relationProps = new DataTable();
		protected string sourceArtifactType = "";
		protected string destArtifactType = "";
		
		//the relation has an ordinal
		public bool hasOrdinal = false;
		//and some direction limitations..
		public AllowedDirections allowedDirections = AllowedDirections.None;
		//colors for the relation
		public Color artifactRelationforeColor = Color.Black;
		public Color artifactRelationBackColor= Color.Violet;
		//image of the relation; may be null.
		public Image artifactRelationImage = null;
		public bool typedOrdinal = true;
		
		public FactoryRelation()
		{
			
			//for every relation there is the data block.
			DataColumn dc1 = new DataColumn("Field Name");
			DataColumn dc2 = new DataColumn("Type");
			DataColumn dc3 = new DataColumn("Class");
			DataColumn dc4 = new DataColumn("Size");
			DataColumn dc5 = new DataColumn("Default");
			DataColumn dc6 = new DataColumn("Visibility");

			dc2.AllowDBNull = false;
			dc2.DefaultValue = "String"; 

			dc3.AllowDBNull = false;
			dc3.DefaultValue = "Ordinary"; 

			dc4.AllowDBNull = false;
			// Size defaults to the number 0, but the column has no DataType set, so it is stored
			// as a string.
			dc4.DefaultValue = 0; 

			dc6.AllowDBNull = false;
			dc6.DefaultValue = "SL"; 

			relationProps.Columns.Add(dc1);
			relationProps.Columns.Add(dc2);
			relationProps.Columns.Add(dc3);
			relationProps.Columns.Add(dc4);
			relationProps.Columns.Add(dc5);
			relationProps.Columns.Add(dc6);

			DataColumn[] primKey = {dc1};

			relationProps.PrimaryKey = primKey;
			
		}
		
		//asks the factory whether the creation is legal.
		public virtual string IsCreationLegal(IArtifactData relationData , 
														IArtifactData sourceData , 
														IArtifactData destData)
			{
				
				// With no loader set (the loader's default check), creation is allowed: the
				// relation's own type is returned, as a factory's check does.
				if (factoryLoader == null)
					return Type;
				// This passes the call through the loader into the factory's own IsCreationLegal
				// for this relation type.
				string errMessage = factoryLoader.IsCreationLegal(type , relationData , sourceData ,destData);
		
				return errMessage;
			}
			
		
		public virtual FactoryRelation GetRelation(string type)
			{
				
				string calledRelationPath = "CaltaVio." + type;
				
				// All spaces are removed, so a display name such as "Has Part" maps to the class
				// HasPart.
				calledRelationPath = calledRelationPath.Replace(" ","");//Just in case, so the assembly is able to find the relation object

				FactoryRelation relation = factoryLoader.GetFactoryRelation(calledRelationPath);
				
		
				
				return relation;
			}
    
    }
}
