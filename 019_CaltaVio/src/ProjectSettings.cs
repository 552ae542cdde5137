/*
 * Declares the one project setting, typed "ProjectSettings", whose constructor adds two rows to
 * the inherited settingDetails table: ProjectName with its value "Dalroren Studio" and Logo with
 * image extensions and "logo.png".
 */
namespace CaltaVio
{
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices; 
using FactoriesCommon;
using ProgressForms;

/// <summary>
/// Summary description for ProjectSettings.
/// </summary>
[Serializable]
public class ProjectSettings : FactorySetting
	{
		public override string Type { get { return "ProjectSettings"; } }
		public ProjectSettings()
		{
			// The base constructor runs first, so settingDetails already exists here; each row
			// fills five columns by index, so the table needs at least five.
			DataRow temp = settingDetails.NewRow();
			temp[0] = "ProjectName";
			temp[1] = "String";
			temp[2] = "cause";
			temp[3] = "50";
			temp[4] = "Dalroren Studio";
			
			settingDetails.Rows.Add(temp);
			
			temp = settingDetails.NewRow();
			temp[0] = "Logo";
			temp[1] = "Image";
			temp[2] = "gif;png;ico;jpg";
			temp[3] = "50";
			temp[4] = "logo.png";
			
			settingDetails.Rows.Add(temp);
		}
	}
}
