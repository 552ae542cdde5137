/*
 * Declares the footer setting type and seeds its settingDetails table with four rows, two of kind
 * Color and two of kind String, using the same column layout as the other settings classes.
 */
using System;
using SpritesLibrary;
using FactoriesCommon;


namespace CaltaVio
{
    [Serializable]
    public class FooterSettings : FactorySetting
    {
        public override string Type
        {
            get
            {
                return "FooterSettings";
            }
        }


        public FooterSettings()
        {
            // Each row comes from NewRow so it takes the table's schema, and it joins the table
            // only when Rows.Add attaches it. Reusing the variable for the next fresh row leaves
            // the added row untouched.
            System.Data.DataRow setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Backcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#f8d865";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Forecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#7f7f7f";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "AboutUsLink";
            setting_row_1[1] = "String";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "ContactUsLink";
            setting_row_1[1] = "String";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#";
            this.settingDetails.Rows.Add(setting_row_1);

        }
    }
}
