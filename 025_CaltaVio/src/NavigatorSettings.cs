/*
 * Declares the navigator setting type and seeds five settingDetails rows: a background colour, a
 * navigation image, two link colours and a link alignment choice.
 */
using System;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio
{
    [Serializable]
    public class NavigatorSettings : FactorySetting
    {
        public override string Type
        {
            get
            {
                return "NavigatorSettings";
            }
        }


        public NavigatorSettings()
        {
            System.Data.DataRow setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Backcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#fbe99e";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            // As in the header settings, an Image row lists its accepted extensions,
            // semicolon-separated, in column 2.
            setting_row_1[0] = "NavImage";
            setting_row_1[1] = "Image";
            setting_row_1[2] = "gif;png;jpg;jpeg";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "index_22.jpg";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "LinkBackcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#494949";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "LinkForecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#ffffff";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            // For the Enum row, column 3 holds the allowed choices as a semicolon-separated list,
            // and the column 4 value "Left" is one of them. The key is spelled LinkAligment, and
            // lookups by name must use that exact spelling.
            setting_row_1[0] = "LinkAligment";
            setting_row_1[1] = "Enum";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "Right;Center;Left";
            setting_row_1[4] = "Left";
            this.settingDetails.Rows.Add(setting_row_1);

        }

    }
}
