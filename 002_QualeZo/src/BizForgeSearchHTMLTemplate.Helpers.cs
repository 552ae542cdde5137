/*
 * Helpers for generating HTML. They map data type names to C# type names, find duplicate form
 * names, and collect tab group names from field descriptions. They also flatten a menu tree into
 * parallel lists and build underscore-joined menu path strings from level changes. Finally, they
 * write menu table rows and shortcut image links to a TemplateWorkSpace.
 */
using System;
using System.Collections;
using SystemDictionary;

namespace QualeZo
{
    using CodeModifierLib;


   
    public partial class BizForgeSearchHTMLTemplate
    {
        /// <summary>
        /// The two arrays are parallel, so a name maps by position: "SmallInteger" is at index 1
        /// and gives "int". Matching is case-sensitive, and an unlisted name makes IndexOf return
        /// -1, so the indexing throws IndexOutOfRangeException.
        /// </summary>
        string GetSystemDataType2(string datatype)
        {
            string[] src = { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time", "Float", "String","bit" };
            string[] value = { "int", "int", "long", "DateTime", "DateTime", "DateTime", "double", "string","bool" };
            return value[Array.IndexOf(src, datatype)];
        }

        bool FormExsist(CaltaVio.SystemDic sysDic, Form frm)
        {
            // The Equals check skips frm itself, so the result is true only when a different form
            // shares its name.
            for (int i = 0; i < sysDic.Forms.Count; i++)
                if (!frm.Equals(sysDic.Forms[i]) && frm.Name == sysDic.Forms[i].Name)
                    return true;
            return false;
        }

        void FindFieldsGrouping(SystemDictionary.View view, ref ArrayList FieldsList)
        {

            for (int I = 0; I < view.Fields.Count; I++)
            {
                // The text after the five-character "#tab:" marker becomes the group name, added
                // once per distinct name. For example, the description "Price#tab:General" adds
                // "General".
                if (view.ViewBizEntity.Fields[view.Fields[I].Name].Description.IndexOf("#tab:") != -1)
                    if (!(FieldsList.Contains(view.ViewBizEntity.Fields[view.Fields[I].Name].Description.ToString().Substring(view.ViewBizEntity.Fields[view.Fields[I].Name].Description.ToString().IndexOf("#tab:") + 5))))
                        FieldsList.Add(view.ViewBizEntity.Fields[view.Fields[I].Name].Description.ToString().Substring(view.ViewBizEntity.Fields[view.Fields[I].Name].Description.ToString().IndexOf("#tab:") + 5));
            }

        }

        /// <summary>
        /// This is a pre-order walk that keeps both lists the same length. Each index is the menu's
        /// position among its siblings, and the root gets the caller's value.
        /// </summary>
        void PrepareMenuArray(ref ArrayList menusArray, ref ArrayList indexList, Menu menu, int index)
        {
            menusArray.Add(menu);
            indexList.Add(index);
            for (int i = 0; i < menu.Menus.Count; i++)
            {
                PrepareMenuArray(ref menusArray, ref indexList, menu.Menus[i], i);
            }
        }

        string GetMenuConcate(ref string CurrentConcate, int currentLevel, int oldLevel, int index)
        {
            // A deeper level appends a segment: "2" with index 0 becomes "2_0".
            if (currentLevel > oldLevel)
            {
                CurrentConcate = CurrentConcate + "_" + Convert.ToString(index);
            }
            else if (currentLevel == oldLevel)
            {
                // At the same level, only the last segment is replaced, so "2_0" with index 1
                // becomes "2_1".
                if (CurrentConcate.IndexOf("_") == -1)
                    CurrentConcate = Convert.ToString(index);
                else
                {

                    CurrentConcate = CurrentConcate.Substring(0, CurrentConcate.LastIndexOf("_") + 1);
                    CurrentConcate = CurrentConcate + Convert.ToString(index);
                }
            }
            else if ((currentLevel < oldLevel) && (currentLevel != 1))
            {
                // Going up, one segment is dropped, then the last remaining segment is replaced:
                // "2_1_3" becomes "2_1", then "2_", then "2_4". This handles only a one-level
                // climb.
                CurrentConcate = CurrentConcate.Substring(0, CurrentConcate.LastIndexOf("_"));
                CurrentConcate = CurrentConcate.Substring(0, CurrentConcate.LastIndexOf("_") + 1);
                CurrentConcate = CurrentConcate + Convert.ToString(index);


            }
            else
            {
                // Reaching level 1 restarts the path at the bare index.
                CurrentConcate = Convert.ToString(index);
            }
            return CurrentConcate;
        }

        void SubMenu(Menu menu, TemplateWorkSpace ws, int f)

        {
            // Only leaf children are written. The child at position f is plain text, and the
            // others link to their form's .aspx page. Asterisks are stripped from the display
            // names.
            for (int i = 0; i < menu.Menus.Count; i++)
            {
                if (menu.Menus[i].Menus.Count == 0)
                {
                    if (i == f)
                    {
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                            ws.Write("<tr><td align=right class=record-TD>" + menu.Menus[i].DisplayName.ToString().Replace("*", "") + "</td></tr>\r\n");
                        else
                            ws.Write("<tr><td align=left class=record-TD>" + menu.Menus[i].DisplayName.ToString().Replace("*", "") + "</td></tr>\r\n");

                    }
                    else
                    {
                        if (SystemDictionary.Internationalization.RightToLeft == 1)
                            ws.Write("<tr><td align=right class=record-link ><a href='" + menu.Menus[i].FormName + ".aspx'style='color: #ffffff;' >" + menu.Menus[i].DisplayName.ToString().Replace("*", "") + "</a></td></tr>");
                        else
                            ws.Write("<tr><td align=left class=record-link ><a href='" + menu.Menus[i].FormName + ".aspx'style='color: #ffffff;' >" + menu.Menus[i].DisplayName.ToString().Replace("*", "") + "</a></td></tr>");
                    }
                }
            }
        }

        void ShortcutMenu(Menu menu, TemplateWorkSpace ws, ref int c)
        {
            for (int i = 0; i < menu.Menus.Count; i++)
            {
                // An asterisk in the display name marks a shortcut. Because c is passed by ref
                // through the recursion, the image numbers T{c}.gif run consecutively across the
                // whole tree in depth-first order.
                if (menu.Menus[i].DisplayName.IndexOf("*") != -1)
                {
                    ws.Write("<a href='" + menu.Menus[i].FormName + ".aspx'><img src='images/T" + c + ".gif' width=46 height=52 border=0></a>&nbsp;&nbsp;&nbsp;\r\n");
                    c = c + 1;
                }
                this.ShortcutMenu(menu.Menus[i], ws, ref c);
            }

        }


    }
}
