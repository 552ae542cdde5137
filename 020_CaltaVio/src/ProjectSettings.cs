/*
 * Defines a serializable factory setting named ProjectSettings that holds two rows, ProjectName
 * and Logo, in the inherited settingDetails table; FactorySystemDictionary creates it by
 * reflection and copies it. Rows are filled by column position, so the table must already have at
 * least five columns when this constructor runs.
 */
using System;
using System.Data;

namespace CaltaVio
{
    [Serializable]
    public class ProjectSettings : FactoriesCommon.FactorySetting
    {
        public override string Type
        {
            get { return "ProjectSettings"; }
        }

        public ProjectSettings()
        {
            DataRow row;

            // Factory Setting Rows.
            row = settingDetails.NewRow();
            row[0] = "ProjectName";
            row[1] = "String";
            row[2] = "cause";
            row[3] = "50";
            row[4] = "Dalroren Studio";
            settingDetails.Rows.Add(row);

            row = settingDetails.NewRow();
            row[0] = "Logo";
            row[1] = "Image";
            row[2] = "gif;png;ico;jpg"; // keys for licit file extentions.
            row[3] = "50";
            row[4] = "logo.png";
            settingDetails.Rows.Add(row);
        }
    }
}
