using System;
using FactoriesCommon;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CaltaVio
{
	/// <summary>
	/// A relation the user draws in either direction, carrying Name, Caption and Size properties.
	/// </summary>
	[Serializable]
	public class UserRelation : FactoryRelation
	{
		public override string Type
		{
			get{return "UserRelation";}
		}

		public UserRelation()
		{
			this.hasOrdinal = false;
			this.allowedDirections = AllowedDirections.Source_Destination;
			this.artifactRelationBackColor = Color.YellowGreen;

			// Columns are positional, as relationProps has them: name, data type, kind, size,
			// default value and an empty visibility.
			DataRow row = relationProps.NewRow();
			row[0] = "Name";
			row[1] = "String";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "Relation";
			row[5] = "";
			relationProps.Rows.Add(row); 

			// add caption property: normal
			row = relationProps.NewRow();
			row[0] = "Caption";
			row[1] = "String";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "simsi";
			row[5] = "";
			relationProps.Rows.Add(row); 

			// add size property: normal
			row = relationProps.NewRow();
			row[0] = "Size";
			row[1] = "String";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "cause";
			row[5] = "";
			relationProps.Rows.Add(row); 
		}
	}
}
