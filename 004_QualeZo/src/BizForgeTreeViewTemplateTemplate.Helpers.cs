/*
 * Helpers for the template that size a grid of at most six columns, split comma-separated
 * condition text into trimmed members, and map data type names to .NET type names.
 */
namespace QualeZo
{
    using System;
    using System.Collections;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using System.Data.SqlClient;
    using System.Drawing;

    public partial class BizForgeTreeViewTemplateTemplate
    {
        private int[] GetColRowNum(double controlsNum)
        {
            double	columns = 6;
            // Rows come first and columns are then evened out, e.g. 8 controls give 2 rows and 4
            // columns; zero controls give NaN and Convert.ToInt32 throws.
            int	    rows    = Convert.ToInt32(Math.Ceiling(controlsNum / columns));
            int	    cols    = Convert.ToInt32(Math.Ceiling(controlsNum / rows));

            return new int[] { cols, rows}; 
        }
    
        private void ConditionParsing(String conditionText, ref ArrayList conditionMembers)
        {
            if(conditionText != String.Empty)
            {
                // we use ',' as delimitator
                char[]      splitter = new char[1] { ','};
                int         idx   = 0;
                string[]	sb    = null;

                for(int i = 0; i < conditionText.Length; i++)
                {
                    if(Array.IndexOf<char>(splitter, conditionText[i]) != -1)
                    {
                        idx++;
                    }
                }
                // The limit is one more than the comma count, so every piece is kept, including
                // empty ones such as in "a,,b".
                sb = conditionText.Split(splitter, idx + 1);
                
                for(int i = 0; i < sb.Length; i++)
                {
                    conditionMembers.Add(sb[i].Trim());
                }
            }
        }
	
	    private String GetSystemDataType(String datatype)
        {
            string[]	sys_types = new string[] { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", 
                                                  "Time", "Float", "String", "bit", "Image"};

            string[]	types     = new string[] { "Int32", "Int16", "Int64", "DateTime", "DateTime", 
                                                  "DateTime", "Double", "String", "bool", "Image"};
            
            // The arrays pair by index, so "SmallInteger" maps to "Int16"; an unlisted or
            // differently cased name gives -1 and throws.
            return types[Array.IndexOf<string>(sys_types, datatype)];
        }
    }
}
