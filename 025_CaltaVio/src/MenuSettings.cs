/*
 * Declares the menu setting type, whose settingDetails table gets two Color rows, Backcolor then
 * Forecolor, each with a hex colour string in column 4 and the same column layout as the other
 * settings classes.
 */
using System;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio
{
    [Serializable]
    public class MenuSettings : FactorySetting
    {
        public override string Type
        {
            get
            {
                return "MenuSettings";
            }
        }


        public MenuSettings()
        {
            System.Data.DataRow setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Backcolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#f6c62f";
            this.settingDetails.Rows.Add(setting_row_1);
            setting_row_1 = this.settingDetails.NewRow();
            setting_row_1[0] = "Forecolor";
            setting_row_1[1] = "Color";
            setting_row_1[2] = "cause";
	        setting_row_1[3] = "50";
            setting_row_1[4] = "#000000";
            this.settingDetails.Rows.Add(setting_row_1);

        }

    }
}
