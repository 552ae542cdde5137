/*
 * Declares the header setting type and fills settingDetails with four rows in a fixed order:
 * Backcolor, Forecolor, Text and Logo.
 */
using System;
using System.Data;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio
{
    [Serializable]
    public class HeaderSetting : FactorySetting

    {
        public override string Type
        {
            get
            {
                return "HeaderSetting";
            }
        }


        public HeaderSetting()
        {
            // Rows are added in this order, so a consumer reading by position sees Backcolor first
            // and Logo last.
            System.Data.DataRow setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Backcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#f9d950";
            this.settingDetails.Rows.Add(setting_row_1);
            
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Forecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#7f7f7f";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Text";
            setting_row_1[1] = "String";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "100";
            setting_row_1[4] = "Write your title";
            this.settingDetails.Rows.Add(setting_row_1);

            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Logo";
            setting_row_1[1] = "Image";
            // For the Image row, column 2 holds a semicolon-separated list of file extensions
            // where other rows hold "cause", and column 4 names an image file.
            setting_row_1[2] = "gif;png;jpg;jpeg";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "index_05.jpg";
            this.settingDetails.Rows.Add(setting_row_1);
        }

    }
}
