/*
 * Loads a flat table of syntax tokens from an XML file under Resources\CodeSyntax, keyed by
 * element name with that element's text as the value. ReadSyntaxFile then rewrites the notEqual
 * entry through ASCIItoString, which turns a string of two-digit decimal character codes into
 * text. Any failure is shown in a message box and yields null instead of a table.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
namespace WorkFlowDefinition
{
    public class CodeSyntaxReader
    {
        public CodeSyntaxReader()
        {
        }
        /// <summary>
        /// Callers must handle a null return, which replaces the table whenever reading, parsing or
        /// the notEqual conversion fails.
        /// </summary>
        public static Hashtable ReadSyntaxFile(string fname)
        {
            Hashtable table = new Hashtable();
            XmlTextReader reader = null;
            string name = "";
            try
            {
                reader = new XmlTextReader(Application.StartupPath + "\\Resources\\CodeSyntax\\" + fname);
                // With no resolver, external DTDs and entities are not fetched; skipping
                // whitespace means only real text nodes reach the switch.
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                while (reader.Read())
                {
                    // name holds the last opened element and is cleared at each end tag, so text
                    // goes under the innermost open element and text after a child closes is
                    // dropped; attributes are not read.
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = reader.Name;
                            break;
                        case XmlNodeType.Text:
                            if (name != "")
                            {
                                // Hashtable.Add throws on a repeated key, so two elements with the
                                // same name and text make the whole read fail.
                                table.Add(name, reader.Value);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            name = "";
                            break;
                    }
                }
                //将表达式的不等于号转换
                table["notEqual"] = ASCIItoString(table["notEqual"].ToString());
                
            }
            catch (Exception exception)
            {
                // Also reached when the file has no notEqual text, because the lookup yields null
                // and ToString throws.
                MessageBox.Show(exception.Message);
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return table;
        }
        /// <summary>
        /// AND and != pass through unchanged; other input is read as pairs of decimal ASCII codes,
        /// e.g. "6062" gives "&lt;&gt;" because 60 and 62 are the codes of &lt; and &gt;.
        /// </summary>
        public static string ASCIItoString(string i)
        {
            if (i == "AND")
            {
                return i;
            }
            else if (i == "!=")
            {
                return i;
            }
            //将编码转换为相应的字符串
            string i1 = "";
            // Length / 2 drops a trailing odd character, and an empty input gives an empty result.
            for (int j = 0; j < i.Length / 2; j++)
            {
                // A non-numeric pair makes int.Parse throw, which ReadSyntaxFile catches.
                int k = int.Parse(i.Substring(j * 2, 2));
                byte[] arrByte;
                arrByte = new byte[1] { (byte)k };
                i1 = i1 + System.Text.Encoding.ASCII.GetString(arrByte);
            }
            return i1;
        }
    }
}
