/*
 * Turns a table of column definitions into a list of default values. Each DataTable row names a
 * type in its Type column and a default in its Default column. BuildData converts that default
 * into a typed object and appends it to the ArrayList in row order. Numbers and booleans that fail
 * to parse fall back to 0 or false, and the three date types ignore the Default column. VerifyData
 * plays no part in the conversion.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;


namespace SpritesLibrary.Helper
{
    public class DataStructureBuilder
    {
        public DataStructureBuilder()
        {
        }

        /// <summary>
        /// This function:  1) Builds the default values for the passed data table
        ///                 2) Passes the values to the passed ArrayList.
        /// Should be called after a change in the DTTable structure.
        /// </summary>
        public static void BuildData(ref ArrayList data, ref DataTable dataTable)
        {
            // The list is emptied first, so its entries reflect only the current rows and do not
            // pile onto an earlier build.
            data.Clear();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // A row whose Type matches none of the cases below adds no entry. Positions in
                // data then line up with row indexes only when every row's type is listed.
                string dataType = dataTable.Rows[i]["Type"].ToString();

                switch (dataType)
                {

                    case "String":
                        string defaultDT_String = dataTable.Rows[i]["Default"].ToString();
                        
                        data.Add(defaultDT_String);
                        break;
                    case "Bit":
                        bool defaultDT_Bit = false;
                        // TryParse accepts only "true" or "false" in any letter case. Anything
                        // else, including a blank default, leaves the value false.
                        bool.TryParse(dataTable.Rows[i]["Default"].ToString(),out defaultDT_Bit);
                        data.Add(defaultDT_Bit);
                        break;
                    case "Integer":
                    case "BigInteger":
                    case "SmallInteger":
                        // All three integer types are stored as Int32. A default outside the Int32
                        // range, such as "5000000000", throws an overflow exception that the catch
                        // turns into 0, as it does a blank or non-numeric default.
                        Int32 defaultDT_Integers;
                        try
                        {
                            defaultDT_Integers = Convert.ToInt32(dataTable.Rows[i]["Default"].ToString());
                        }
                        catch (Exception) { defaultDT_Integers = 0; }
                        
                        data.Add(defaultDT_Integers);
                        break;
                    case "DateTime":
                    case "Date":
                    case "Time":
                        // The Default column is never read for these types; the value is the clock
                        // time at the moment BuildData runs.
                        DateTime defaultDT_DateTime = DateTime.Now;
                        data.Add(defaultDT_DateTime);
                        break;
                    case "Float":
                        Double defaultDT_Float;
                        try
                        {
                            defaultDT_Float = Convert.ToDouble(dataTable.Rows[i]["Default"].ToString());
                        }
                        catch (Exception) { defaultDT_Float = 0; }
                        
                        data.Add(defaultDT_Float);
                        break;
                    case "Image":
                        string defaultDT_Image = dataTable.Rows[i]["Default"].ToString();
                        data.Add(defaultDT_Image);
                        break;
                    case "Color":
                        Color defaultDT_Color;
                        // A blank default or the word "Property" goes through Color.FromName. Any
                        // other text is parsed by ColorTranslator.FromHtml, which has no catch
                        // here, so text it cannot parse makes BuildData throw.
                        if (dataTable.Rows[i]["Default"].ToString() == "" || dataTable.Rows[i]["Default"].ToString() == "Property")
                        {
                            defaultDT_Color = Color.FromName(dataTable.Rows[i]["Default"].ToString());
                        }
                        else
                        {
                            defaultDT_Color = ColorTranslator.FromHtml(dataTable.Rows[i]["Default"].ToString());
                        }
                        
                        data.Add(defaultDT_Color);
                        break;
                    case "Enum":
                        string defaultDT_Enum = dataTable.Rows[i]["Default"].ToString();
                        // The default is kept as an array of its ';'-separated parts. For example
                        // "Low;Mid;High" is stored as three strings.
                        string[] defaultDT_Array_String = defaultDT_Enum.Split(';');
                        data.Add(defaultDT_Array_String);
                        break;
                    case "FolderPath":
                        string defeultDT_FolderPath = dataTable.Rows[i]["Default"].ToString();
                        data.Add(defeultDT_FolderPath);
                        break;
                    case "Media":
                        string defeultDT_Media = dataTable.Rows[i]["Default"].ToString();
                        data.Add(defeultDT_Media);
                        break;
                    case "DiagramLink":
                        string defeultDT_DiagramLink = dataTable.Rows[i]["Default"].ToString();
                        data.Add(defeultDT_DiagramLink);
                        break;
                }
            }

        }

        /// <summary>
        /// This is a bogus function; it always returns false.
        /// </summary>
        public static bool VerifyData(ArrayList data, DataTable dt1, DataTable dt2, ArrayList[] dt3)
        {
            return false;
        }
    }
}
