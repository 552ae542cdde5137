/*
 * Helpers for a partial class that turn a view, its variant tree and a menu tree into HTML and
 * JavaScript text written to a TemplateWorkSpace. Variant conditions that refer to entity members
 * as "Ents.<entity>.<field>" are rewritten into form control members and wrapped in nested if/else
 * chains that re-enable each variant's controls. Menu trees are flattened into parallel lists,
 * labelled with underscore-joined sibling index paths, and written as table rows or shortcut image
 * links. The recursive walkers share state only through the ref lists and counters their callers
 * pass in.
 */
using System;
using System.Collections;
using CodeModifierLib;
using SpritesLibrary;
using ProgressForms;
using SystemDictionary;
namespace QualeZo
{
    public partial class ZalroRixDataHTMLTemplate
    {
        /// <summary>
        ///  function to manage Conditions text; cut it into Condition Members
        /// </summary>
        /// <param name="conditionText">
        /// Condition Text
        /// </param>
        private void ConditionParsing( string conditionText, ref ArrayList conditionMembers )
        {
            // The split limit is the comma count plus one, so every comma splits and nothing is
            // merged. For example, "a, b ,c" has 2 commas, gives limit 3 and adds "a", "b" and
            // "c". Empty text has no commas and adds one empty member. Members are appended to the
            // caller's list, which is not cleared first.
            char[] commaDelimiter = new char[] { ',' };
            int wordsCount = 0;
            string[] splitedCondition = null;

            for ( int iter = 0; iter < conditionText.Length; iter++ )
            {
                if ( Array.IndexOf( commaDelimiter, conditionText[ iter ] ) != -1 )
                {
                    wordsCount += 1;
                }
            }

            splitedCondition = conditionText.Split( commaDelimiter, wordsCount + 1 );
            for ( int iter = 0; iter < splitedCondition.Length; iter++ )
            {
                conditionMembers.Add( splitedCondition[ iter ].Trim() );
            }
        }
        /// <summary>
        /// Writes one JavaScript line "Form1.&lt;prefix&gt;&lt;name&gt;.disabled= false;" for each
        /// view field whose FieldVariant equals the given variant. The prefix comes from the data
        /// type: txt for string and numeric types, chk for bit, dt for date and time, img for
        /// Image. Any other type writes nothing.
        /// </summary>
        private void EnableControls(View view, Variant variant, TemplateWorkSpace ws)
        {
            foreach (ViewField viewField in view.Fields)
            {
                if (viewField.FieldVariant == variant)
                {
                    if (viewField.IsRelational)
                    {
                        switch (viewField.RelationType)
                        {
                            case "LookUp":
                                // LookUp relations use a combo box. MasterDetail writes nothing
                                // for the field itself, but its related view fields are still
                                // enabled below.
                                ws.Write("\r\nForm1.cmb" + viewField.Name + ".disabled= false;");
                                break;
                            case "MasterDetail":
                                break;
                        }
                        if (viewField.RelatedView != null)
                        {
                            for (int iter = 0; iter < viewField.RelatedView.Fields.Count; iter++)
                            {
                                if (viewField.RelatedView.Fields[iter].IsRelational)
                                {
                                    // Related view controls are named with the related view's name
                                    // before the field name, so they stay distinct from the main
                                    // view's controls.
                                    ws.Write("\r\nForm1.cmb" + viewField.RelatedView.Name + viewField.RelatedView.Fields[iter].Name + ".disabled= false;");
                                }
                                else
                                {
                                    switch (viewField.RelatedView.Fields[iter].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "SmallInteger":
                                        case "BigInteger":
                                        case "Float":
                                            ws.Write("\r\nForm1.txt" + viewField.RelatedView.Name + viewField.RelatedView.Fields[iter].Name + ".disabled= false;");
                                            break;
                                        case "bit":
                                            ws.Write("\r\nForm1.chk" + viewField.RelatedView.Name + viewField.RelatedView.Fields[iter].Name + ".disabled= false;");
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            ws.Write("\r\nForm1.dt" + viewField.RelatedView.Name + viewField.RelatedView.Fields[iter].Name + ".disabled= false;");
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        switch (viewField.DataType)
                        {
                            case "String":
                            case "Integer":
                            case "Float":
                            case "SmallInteger":
                            case "BigInteger":
                                ws.Write("\r\nForm1.txt" + viewField.Name + ".disabled= false;");
                                break;
                            case "bit":
                                ws.Write("\r\nForm1.chk" + viewField.Name + ".disabled= false;");
                                break;
                            case "DateTime":
                            case "Date":
                            case "Time":
                                ws.Write("\r\nForm1.dt" + viewField.Name + ".disabled= false;");
                                break;
                            case "Image":
                                ws.Write("\r\nForm1.img" + viewField.Name + ".disabled= false;");
                                // The image command control is emitted only as a JavaScript
                                // comment, so the generated script leaves it unchanged.
                                ws.Write("\r\n//Form1.imgCmd" + viewField.Name + ".disabled= false;");
                                break;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Emits an if / else-if chain over the direct child variants, so at each level the
        /// generated script runs at most one branch. Each branch enables that variant's controls
        /// and then recurses into its own children inside the same braces. For example, with
        /// children A and B the output is "if (A){...}" then "}" then "else if (B){...}" then "}".
        /// </summary>
        private void ForChildVariants( View view, Variant variant, TemplateWorkSpace ws )
        {
            for (int iter = 0; iter < variant.Variants.Count; iter++)
            {
                if (iter != 0)
                {
                    ws.Write("\r\nelse ");
                }
                else
                {
                    ws.Write("\r\n ");
                }
                ws.Write("if (" + GetVariantCondition(view, variant.Variants[iter].Condition) + "){");
                EnableControls(view, variant.Variants[iter], ws);
                ForChildVariants(view, variant.Variants[iter], ws);
                ws.Write("\r\n}");
            }
        }
        /// <summary>
        /// Rewrites each "Ents.&lt;entity&gt;.&lt;field&gt;" reference into the matching control
        /// member. For example, with entity Order and an Integer field Qty, "Ents.Order.Qty &gt; 5"
        /// becomes "txtQty.Text &gt; 5". A relational field becomes cmbQty.SelectedValue instead.
        /// Fields of other data types are left as written.
        /// </summary>
        private string GetVariantCondition( View view, string condition )
        {
            for ( int iter = 0; iter < view.Fields.Count; iter++ )
            {
                if ( view.Fields[ iter ].IsRelational )
                {
                    condition = ReplaceMember( condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[ iter ].Name, "cmb" + view.Fields[ iter ].Name + ".SelectedValue" );
                }
                else
                {
                    switch ( view.Fields[ iter ].DataType )
                    {
                        case "String":
                        case "Integer":
                        case "Float":
                        case "SmallInteger":
                        case "BigInteger":
                            condition = ReplaceMember( condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[ iter ].Name, "txt" + view.Fields[ iter ].Name + ".Text" );
                            break;
                        case "bit":
                            condition = ReplaceMember( condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[ iter ].Name, "chk" + view.Fields[ iter ].Name + ".Checked" );
                            break;
                        case "DateTime":
                        case "Date":
                        case "Time":
                            condition = ReplaceMember( condition, "Ents." + view.ViewBizEntity.Name + "." + view.Fields[ iter ].Name, "dt" + view.Fields[ iter ].Name + ".Value" );
                            break;
                    }
                }
            }
            // An empty condition would produce "if ()", so it is turned into "true" and the branch
            // always runs.
            if ( condition == string.Empty )
                return "true";
            else
                return condition;
        }
        private string ReplaceMember( string text, string member, string replacement )
        {
            // The member is escaped so its dots match literally. The lookahead stops a match when
            // a letter, digit or underscore follows, so "Ents.Order.Qty" is not replaced inside
            // "Ents.Order.QtyMax". Each "$" in the replacement is doubled so Regex.Replace writes
            // it literally and does not read it as a group substitution.
            return System.Text.RegularExpressions.Regex.Replace( text, System.Text.RegularExpressions.Regex.Escape( member ) + "(?![A-Za-z0-9_])", replacement.Replace( "$", "$$" ) );
        }
        /// <summary>
        /// Collects "&lt;entity&gt;.&lt;field&gt;" for each view field named in the condition of
        /// this variant or of any descendant variant. The list check keeps each name once across
        /// the whole recursion.
        /// </summary>
        private void FindFieldsCauseVariations( View view, Variant VAR, ref ArrayList FieldsList )
        {
            foreach ( SystemDictionary.ViewField field in view.Fields )
            {
                if ( VAR.Condition.IndexOf( view.ViewBizEntity.Name + "." + field.Name ) != -1 )
                {
                    if ( !FieldsList.Contains( view.ViewBizEntity.Name + "." + field.Name ) )
                        FieldsList.Add( view.ViewBizEntity.Name + "." + field.Name );
                }
            }
            foreach ( SystemDictionary.Variant newVAR in VAR.Variants )
            {
                FindFieldsCauseVariations( view, newVAR, ref FieldsList );
            }
        }
        /// <summary>
        /// For each view field, looks up the entity field of the same name. If its description
        /// contains "#tab:", the text after the marker is taken as a group name. The 5 is the
        /// marker's length, so "Price #tab:Billing" yields "Billing". Each name is added only once.
        /// </summary>
        private void FindFieldsGrouping( View view, ref ArrayList FieldsList )
        {
            for ( int iter = 0; iter < view.Fields.Count; iter++ )
            {
                if ( view.ViewBizEntity.Fields[ view.Fields[ iter ].Name ].Description.IndexOf( "#tab:" ) != -1 )
                {
                    if ( !FieldsList.Contains( view.ViewBizEntity.Fields[ view.Fields[ iter ].Name ].Description.ToString().Substring( view.ViewBizEntity.Fields[ view.Fields[ iter ].Name ].Description.ToString().IndexOf( "#tab:" ) + 5 ) ) )
                        FieldsList.Add( view.ViewBizEntity.Fields[ view.Fields[ iter ].Name ].Description.ToString().Substring( view.ViewBizEntity.Fields[ view.Fields[ iter ].Name ].Description.ToString().IndexOf( "#tab:" ) + 5 ) );
                }
            }
        }
        /// <summary>
        /// Flattens the menu tree in pre-order into two parallel lists: the menus, and each menu's
        /// position among its siblings. The root gets the caller's index. For example, a root with
        /// children c0 and c1, where c0 has child g0, gives menus [root, c0, g0, c1] and indexes
        /// [index, 0, 0, 1].
        /// </summary>
        private void PrepareMenuArray( ref ArrayList menusArray, ref ArrayList indexList, Menu menu, int index )
        {
            menusArray.Add( menu );
            indexList.Add( index );
            for ( int iter = 0; iter < menu.Menus.Count; iter++ )
            {
                PrepareMenuArray( ref menusArray, ref indexList, menu.Menus[ iter ], iter );
            }
        }
        /// <summary>
        /// Updates and returns the underscore-joined path of sibling indexes by comparing the new
        /// level with the previous one. Going deeper appends a segment. Staying on the same level
        /// replaces the last segment. Going up, except to level 1, drops one segment and replaces
        /// the one before it, which fits a step of one level. Going up to level 1 resets the path
        /// to the index. For example, "0_3_0" with level 3 to 2 and index 4 becomes "0_4".
        /// </summary>
        private string GetMenuConcate( ref string CurrentConcate, int currentLevel, int oldLevel, int index )
        {
            if ( currentLevel > oldLevel )
            {
                CurrentConcate = CurrentConcate + "_" + Convert.ToString( index );
            }
            else if ( currentLevel == oldLevel )
            {
                if ( CurrentConcate.IndexOf( "_" ) == -1 )
                    CurrentConcate = Convert.ToString( index );
                else
                {
                    CurrentConcate = CurrentConcate.Substring( 0, CurrentConcate.LastIndexOf( "_" ) + 1 );
                    CurrentConcate = CurrentConcate + Convert.ToString( index );
                }
            }
            else if ( currentLevel < oldLevel && currentLevel != 1 )
            {
                CurrentConcate = CurrentConcate.Substring( 0, CurrentConcate.LastIndexOf( "_" ) );
                CurrentConcate = CurrentConcate.Substring( 0, CurrentConcate.LastIndexOf( "_" ) + 1 );
                CurrentConcate = CurrentConcate + Convert.ToString( index );
            }
            else
            {
                CurrentConcate = Convert.ToString( index );
            }
            return CurrentConcate;
        }
        /// <summary>
        /// Writes a table row for each direct child that has no submenus; children with submenus
        /// are skipped. The child at ParentMenuIndex is written as plain text, and the other
        /// children link to "&lt;FormName&gt;.aspx". RightToLeft equal to 1 aligns the cells right.
        /// The asterisk that ShortcutMenu treats as a shortcut marker is removed from display
        /// names.
        /// </summary>
        private void SubMenu(Menu menu, TemplateWorkSpace ws, int ParentMenuIndex)
        {
            for (int iter = 0; iter < menu.Menus.Count; iter++)
            {
                if (menu.Menus[iter].Menus.Count == 0)
                {
                    if (iter == ParentMenuIndex)
                    {
                        if (Internationalization.RightToLeft == 1)
                        {
                            ws.Write("<tr><td align=right class=record-TD>" + menu.Menus[iter].DisplayName.ToString().Replace("*", "") + "</td></tr>\r\n");
                        }
                        else
                        {
                            ws.Write("<tr><td align=left class=record-TD>" + menu.Menus[iter].DisplayName.ToString().Replace("*", "") + "</td></tr>\r\n");
                        }
                    }
                    else
                    {
                        if (Internationalization.RightToLeft == 1)
                        {
                            ws.Write("<tr><td align=right class=record-link ><a href='" + menu.Menus[iter].FormName + ".aspx'style='color: #ffffff;' >" + menu.Menus[iter].DisplayName.ToString().Replace("*", "") + "</a></td></tr>");
                        }
                        else
                        {
                            ws.Write("<tr><td align=left class=record-link ><a href='" + menu.Menus[iter].FormName + ".aspx'style='color: #ffffff;' >" + menu.Menus[iter].DisplayName.ToString().Replace("*", "") + "</a></td></tr>");
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Walks all descendants depth-first; the menu passed in is not checked itself. Each
        /// descendant whose display name contains "*" gets an image link to T&lt;n&gt;.gif. The ref
        /// counter advances only for these, so numbering follows visit order across the recursion.
        /// For example, starting at 1 with two starred items writes T1 and T2 and leaves the
        /// counter at 3.
        /// </summary>
        private void ShortcutMenu(Menu menu, TemplateWorkSpace ws, ref int ShortcutImagesLoop)
        {
            for (int iter = 0; iter < menu.Menus.Count; iter++)
            {
                if (menu.Menus[iter].DisplayName.IndexOf("*") != -1)
                {
                    ws.Write("<a href='" + menu.Menus[iter].FormName + ".aspx'><img src='images/T" + ShortcutImagesLoop +
                        ".gif' width=46 height=52 border=0></a>&nbsp;&nbsp;&nbsp;\r\n");
                ShortcutImagesLoop = ShortcutImagesLoop + 1;
                }
                ShortcutMenu(menu.Menus[iter], ws, ref ShortcutImagesLoop);
            }
        }
    }
}
