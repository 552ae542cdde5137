/*
 * Declares the factory-level settings: a name, an icon, a compilation choice and a licensing flag.
 * The constructor appends each one as a row to the inherited settingDetails table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable]
	public class FactoryDetails : FactorySetting
	{
		public override string Type
		{
			get {return "FactoryDetails";}
		}

		public FactoryDetails()
		{
			DataRow dr=settingDetails.NewRow();
			dr[0]="FactoryName";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="NewFactoryName";
			dr[5]="";
			dr[6]=true;
			settingDetails.Rows.Add(dr);
			
			dr=settingDetails.NewRow();
			dr[0]="FactoryIcon";
			dr[1]="Image";
			dr[2]="GIF";
			dr[3]="20";
			// The icon path is built from the running application's folder, so it depends on where
			// the executable starts.
			dr[4]=Application.StartupPath+"\\Factories\\CML\\Images\\Factory.gif";
			dr[5]="";
			dr[6]=true;
			settingDetails.Rows.Add(dr);

			dr=settingDetails.NewRow();
			dr[0]="Compilation";
			dr[1]="Enum";
			dr[2]="Ordinary";
			// For Enum rows the fourth column lists the choices separated by semicolons, where the
			// other rows put 20.
			dr[3]="Enable;Disable;License";
			dr[4]="true";
			dr[5]="NONE";
			dr[6]=true;
			settingDetails.Rows.Add(dr);

			dr=settingDetails.NewRow();
			dr[0]="Licensing";
			dr[1]="Bit";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="false";
			dr[5]="NONE";
			dr[6]=true;
			settingDetails.Rows.Add(dr);
		}
	}
}
