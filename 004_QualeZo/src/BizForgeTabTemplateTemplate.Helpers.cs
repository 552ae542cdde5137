/*
 * Helpers that size control layouts, split comma-separated condition text and map type names to C#
 * type keywords. Each method stands alone: none reads or writes shared state.
 */
using System;

namespace QualeZo
{
    public partial class
        BizForgeTabTemplateTemplate
    {
        /// <summary>
        /// Rowsnumber and Columnsnumber in C# Windows Form
        /// </summary>
        private int[] GetColRowNum(double controlsNum)
        {
            double NumOfColumns = 6;

            // Splits into groups of six: for 14 controls, ceil(14/6) = 3; with 0 controls, columns
            // is 0 and the next line's 0/0 gives NaN, which Convert.ToInt32 rejects with an
            // OverflowException.
            int columns = Convert.ToInt32(Math.Ceiling(controlsNum / NumOfColumns));

            // Continuing 14 controls: ceil(14/3) = 5, so the result is [5, 3].
            int rows = Convert.ToInt32(Math.Ceiling(controlsNum / columns));

            int[] rowscolumns;
            rowscolumns = new int[2];
            rowscolumns[0] = rows;
            rowscolumns[1] = columns;

            return rowscolumns;
        }

        private void ConditionParsing(string conditionText, ref System.Collections.ArrayList conditionMembers)
        {
            if (conditionText != string.Empty)
            {
                char[] splitter = { ',' };

                int d = 0;
                string[] condition = null;
                // Counts the commas so that the split limit of d + 1 never merges trailing pieces.
                for (int ii = 0; ii < conditionText.Length; ii++)
                {
                    if (Array.IndexOf(splitter, conditionText[ii]) != -1)
                    {
                        d += 1;
                    }
                }
                condition = conditionText.Split(splitter, d + 1);
                for (int jj = 0; jj < condition.Length; jj++)
                {
                    // Appends to whatever conditionMembers already holds; "a, b,,c" adds "a", "b",
                    // "" and "c".
                    conditionMembers.Add(condition[jj].Trim());
                }
            }
        }

        /// <summary>
        /// RadControl select criterias rows number
        /// </summary>
        private int[] GetRadControlsRowsNum(double searchCriteriasNum)
        {
            double columnsNum = 3;

            // Three per row: 7 criteria give ceil(7/3) = 3 rows, returned as [3, 7].
            int rowsNum = Convert.ToInt32(Math.Ceiling(searchCriteriasNum / columnsNum));
            int radControlsNumber = Convert.ToInt32(searchCriteriasNum);
            int[] rowscolumns;
            rowscolumns = new int[2];
            rowscolumns[0] = rowsNum;
            rowscolumns[1] = radControlsNumber;
            return rowscolumns;
        }

        /// <summary>
        /// Return data type in C sharp
        /// </summary>
        private string GetSystemDataType2(string datatype)
        {
            string[] DataTypes = { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time",
                                  "Float", "String", "bit"};

            string[] SystemDataTypesValue = { "int", "int", "long","DateTime",
                "DateTime", "DateTime", "double", "string", "bool" };

            // DataTypes and SystemDataTypesValue are parallel by index, so "SmallInteger" gives
            // "int". Matching is case-sensitive, and an unlisted name makes IndexOf return -1,
            // which throws IndexOutOfRangeException.
            return SystemDataTypesValue[Array.IndexOf(DataTypes, datatype)];
        }
    }
}
