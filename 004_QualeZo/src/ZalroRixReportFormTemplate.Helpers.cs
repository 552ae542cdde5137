/*
 * Helpers that size a control grid and build a comma-separated list of report column names,
 * sharing no state.
 */
using System;
using SystemDictionary;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System.Windows.Forms;
using System.Data.Odbc;

namespace QualeZo
{
    public partial class ZalroRixReportFormTemplate
    {
        /// <summary>
        /// Returns {rows, columns}: 14 controls give ceil(14/6)=3 columns and ceil(14/3)=5 rows.
        /// </summary>
        private int[] GetColRowNum(double controlsNum)
        {
            double ColNum = 6;
            int RowNum = 0;

            int TempColNum = Convert.ToInt32(Math.Ceiling(controlsNum / ColNum));

            // Zero controls give zero columns; this guard keeps rows at zero instead of dividing
            // by zero.
            if (TempColNum != 0)
            {
                RowNum = Convert.ToInt32(Math.Ceiling(controlsNum / TempColNum));
            }

            int[] Settings = new int[2];
            Settings[0] = RowNum;
            Settings[1] = TempColNum;

            return Settings;
        }

        private string ReOrderColumns(ReportColumnCollection columns)
        {
            columns.Sort();
            string newColumns = "";
            int num = 0;

            for (int i = 0; i < columns.Count; i++)
            {
                // Only visible columns whose Formula is "None" are listed, in their order after
                // Sort; num puts commas only between names, giving e.g. "A,B".
                if (columns[i].Visible && columns[i].Formula == "None")
                {
                    if (num != 0)
                    {
                        newColumns += ",";
                    }

                    newColumns += columns[i].Name;
                    num++;
                }
            }

            return newColumns;
        }
    }
}
