/*
 * Holds factory settings as rows of a DataTable whose columns match FactoryDiagram's field table,
 * keyed on Field Name, with IsMain typed as bool. GetFactorySettings fills the table with nine
 * fixed label, value and grid styling rows, but only when it is given one particular factory name.
 * It then returns a one-element array whose entry shares this instance's table. For any other name
 * the table is returned as it stands: empty unless it was filled earlier.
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
	public class FactorySetting
	{
	public string type;
		
		public virtual string Type
			{
				get
				{
					return "FactorySetting"; 
				}
			} 
		public DataTable settingDetails = new DataTable();
		
		
		
		public FactorySetting()
			{			
			

				bool b = true;
				//for every setting there is the data block.
				DataColumn dc1 = new DataColumn("Field Name");
				DataColumn dc2 = new DataColumn("Type");
				DataColumn dc3 = new DataColumn("Class");
				DataColumn dc4 = new DataColumn("Size");
				DataColumn dc5 = new DataColumn("Default");
				DataColumn dc6 = new DataColumn("Description");
				DataColumn dc7 = new DataColumn("IsMain");

				dc2.AllowDBNull = false;
				dc2.DefaultValue = "String"; 

				dc3.AllowDBNull = false;
				dc3.DefaultValue = "Ordinary"; 

				dc4.AllowDBNull = false;
				dc4.DefaultValue = 0; 

				dc7.DataType = b.GetType();
				dc7.AllowDBNull = false;
				dc7.DefaultValue = false;

				settingDetails.Columns.Add(dc1);
				settingDetails.Columns.Add(dc2);
				settingDetails.Columns.Add(dc3);
				settingDetails.Columns.Add(dc4);
				settingDetails.Columns.Add(dc5);
				settingDetails.Columns.Add(dc6);
				settingDetails.Columns.Add(dc7);

				
				DataColumn[] primKey = {dc1};
				settingDetails.PrimaryKey = primKey;
				
				
				
			}
		
		
		/// <summary>
		/// The name must match exactly, case included, for the rows to be added.
		/// </summary>
		public FactorySetting[] GetFactorySettings(string name)
			{	
				if (name == "BizForge")
					{
							
						// Clearing first keeps a repeat call from adding the same Field Name
						// again, which the primary key would reject with a ConstraintException.
						settingDetails.Rows.Clear();
						DataRow r ;
 
						r = settingDetails.NewRow();				
						r[0] = "LabelColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						// Size goes in as text into a string column; every row uses the same
						// Class, Size, Description and IsMain values.
						r[3] = "20";
						// Defaults are stored as text: colors in #rrggbb form and integers as
						// digits, for example 90 for GridColorAngle.
						r[4] = "#8b4513";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);

						r = settingDetails.NewRow();				
						r[0] = "LabelFontSize";
						r[1] = "Integer";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "12";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);

						r = settingDetails.NewRow();				
						r[0] = "ValueColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "#000000";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);

					r = settingDetails.NewRow();				
						r[0] = "ValueFontSize";
						r[1] = "Integer";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "12";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);
	
						r = settingDetails.NewRow();				
						r[0] = "GridStartColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "#cd853f";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);
	
						r = settingDetails.NewRow();				
						r[0] = "GridEndColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "#ffebcd";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);
	
						r = settingDetails.NewRow();				
						r[0] = "GridColorAngle";
						r[1] = "Integer";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "90";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);


						r = settingDetails.NewRow();				
						r[0] = "OddStyleColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "#ffefd5";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);
	
						r = settingDetails.NewRow();				
						r[0] = "EvenStyleColor";
						r[1] = "Color";
						r[2] = "Ordinary";
						r[3] = "20";
						r[4] = "#FFFFFF";
						r[5] = "";
						r[6] = true;
						settingDetails.Rows.Add(r);
					}
					
					

				// The new entry first builds its own empty table, which is then replaced by a
				// reference to this table, so later changes made through either object show in
				// both.
				FactorySetting[] fs = new FactorySetting[1];
				fs[0] = new FactorySetting();
				fs[0].settingDetails = this.settingDetails;
				
				return fs;

			}
    }
}
