/*
 * Declares the view setting type and seeds six settingDetails rows in two groups of three: colours
 * and alignment for a title, then the same for text.
 */
using System;
using FactoriesCommon;
using SpritesLibrary;
namespace CaltaVio
{
    [Serializable]
    public class ViewSettings : FactorySetting
    {
        public override string Type
        {
            get
            {
                return "ViewSettings";
            }
        }


        public ViewSettings()
        {
            // One row variable is reused: each NewRow call returns a new row, and only rows passed
            // to Rows.Add become part of the table.
            System.Data.DataRow setting_row_1 = this.settingDetails.NewRow();

            setting_row_1[0] = "TitleBackcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#e2d1a3";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "TitleForecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#000000";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            // Enum rows keep their choices in column 3 as a semicolon-separated list.
            setting_row_1[0] = "TitleAligment";
            setting_row_1[1] = "Enum";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "Right;Center;Left";
            setting_row_1[4] = "Property";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            // Key names differ in spelling and case across rows, as with TextBackColor beside
            // TitleBackcolor and TitleAligment beside TextAligmnet. Lookups by name need each
            // exact spelling.
            setting_row_1[0] = "TextBackColor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#fef5d4";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "TextForecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#000000";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "TextAligmnet";
            setting_row_1[1] = "Enum";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "Right;Center;Left";
            setting_row_1[4] = "Property";
            this.settingDetails.Rows.Add(setting_row_1);


        }



    }
}
