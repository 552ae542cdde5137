/*
 * Translates model metadata into SQL text for generated stored procedures: a type name becomes an
 * SQL column type, a C#-style condition becomes an SQL predicate, and a form is classified by its
 * views. The methods share no state.
 */
using System;
using SystemDictionary;

namespace QualeZo
{
    public partial class BizForgeStoredProceduresTemplate
    {
        private string GetFieldType(string datatype, long size)
        {
            string[] dntypes = new string[] {"Integer", "SmallInteger", "BigInteger", "DateTime", "Float", "String", "bit", "Date", "Time", "Image"};
            string[] btypes = new string[] {"int", "smallint", "bigint", "datetime", "float", "nvarchar", "bit", "DateTime", "DateTime", "Image"};
            if (datatype != "String")
            {
                int index = Array.IndexOf(dntypes, datatype);
                return btypes[index];
            }
            else
            {
                // Only strings carry a length, so "String" with size 50 yields "nvarchar(50)".
                return "nvarchar(" + size.ToString() + ")";
            }
        }

        private string ProcessLinkCondition(string condition)
        {
            string[] odtypes = new string[] {"==", "!=", "\"", "&&", "||", "!"};
            string[] dntypes = new string[] {"=", "<>", "'", "AND", "OR", " not "};
            string[] odcondsubstrs = new string[] { " ", "+", "-", "*", "/", "%", "^", "&", "|", "=", "!", "(", ")", "<", ">", "~" };
            // Strips the "Ents." prefix after any operator or space; "Ents.A == Ents.B" becomes
            // "Ents.A == B", then the leading prefix is removed below.
            foreach (string odcondsubstr in odcondsubstrs)
            {
                condition = condition.Replace(odcondsubstr + "Ents.", odcondsubstr);
            }
            if (condition.IndexOf("Ents.") == 0)
                condition = condition.Substring(5);
            // "==" and "!=" are replaced before "!", so "A != B" becomes "A <> B" rather than a "
            // not " form.
            for (int j = 0; j < odtypes.Length; j++)
                condition = condition.Replace(odtypes[j], dntypes[j]);
            return condition;
        }

        private string GetFormType(Form frm)
        {
            if (frm != null)
            {
                if (frm.Views.Count == 1 && frm.Views[0].Type == "Data")
                {
                    return "Data";
                }
                else if (frm.Views.Count == 2)
                {
                    // The two views must be one Master and one Detail, in either order.
                    if (frm.Views[0].Type == "Master" && frm.Views[1].Type == "Detail" || frm.Views[1].Type == "Master" && frm.Views[0].Type == "Detail")
                    {
                        return "MasterDetail";
                    }
                    return "";
                }
                return "";
            }
            // A null form, like any other shape of views, yields an empty string.
            return "";
        }
    }
}
