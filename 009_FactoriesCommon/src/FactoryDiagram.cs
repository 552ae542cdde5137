/*
 * Describes a diagram by a DataTable of field definitions built in the constructor, plus a Type
 * name and a creation check that subclasses can override; the base check returns an empty string.
 */
using System;
using System.Data;
using System.Drawing;

namespace FactoriesCommon
{
		/// <summary>
		/// This class is serializable.
		/// </summary>
		[Serializable]
		public class FactoryDiagram
		{
	
		public virtual string Type
			{
				get 
					{ 
						return "FactoryDiagram"; 
					}
		} 

		public DataTable diagramDetails = new DataTable();
		
		public FactoryDiagram()
			{	
				bool b = true;
				//for every diagram there is the data block.
				DataColumn dc1 = new DataColumn("Field Name");
				DataColumn dc2 = new DataColumn("Type");
				DataColumn dc3 = new DataColumn("Class");
				DataColumn dc4 = new DataColumn("Size");
				DataColumn dc5 = new DataColumn("Default");
				DataColumn dc6 = new DataColumn("Description");
				DataColumn dc7 = new DataColumn("IsMain");

				// Type, Class and Size refuse nulls and carry defaults, so a row added without
				// them still gets String, Ordinary and 0.
				dc2.AllowDBNull = false;
				dc2.DefaultValue = "String"; 

				dc3.AllowDBNull = false;
				dc3.DefaultValue = "Ordinary"; 

				dc4.AllowDBNull = false;
				dc4.DefaultValue = 0; 

				dc7.DataType = b.GetType();
				dc7.AllowDBNull = false;
				dc7.DefaultValue = false;

				diagramDetails.Columns.Add(dc1);
				diagramDetails.Columns.Add(dc2);
				diagramDetails.Columns.Add(dc3);
				diagramDetails.Columns.Add(dc4);
				diagramDetails.Columns.Add(dc5);
				diagramDetails.Columns.Add(dc6);
				diagramDetails.Columns.Add(dc7);

				
				// Field Name is the key, so adding a second row with the same field name throws a
				// ConstraintException.
				DataColumn[] primKey = {dc1};
				diagramDetails.PrimaryKey = primKey;
			}
		
		
		//default behaviour: creation will be always allowed.
		public virtual string IsCreationLegal()
			{
				return "";
			}
		}
}
