/*
 * Handles the SyntaxEditor control's events for the main form. On an IntelliPrompt trigger it
 * picks completion entries by the document's language key and the trigger key, fills the editor's
 * one shared member list with them and shows it. For C# member completion it walks tokens backward
 * from the selection end to build a dotted name, maps keyword aliases to framework type names, and
 * then looks the name up by reflection across the loaded assemblies, falling back to namespaces
 * and types. The user margin gets per-line character counts, a wrap glyph and hover tooltips.
 * DynamicallyCreateLanguageDefinition resets language-related UI, then shows a dialog whose
 * language, if any, replaces the document's.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;

namespace TextEditorManager
{
	public partial class MainForm : Form 
	{
		#region Event Handlers
		/// <summary>
		/// Dispatches first on the document's language key and then on the trigger key. Any
		/// combination not listed passes through both switches and does nothing beyond the log
		/// line. Every branch reuses the editor's single IntelliPrompt member list object, so each
		/// one clears it before refilling, or entries from an earlier trigger would remain.
		/// </summary>
		private void editor_Trigger(object sender, TriggerEventArgs e)
		{
			WriteLine("Trigger: " + e.ToString());
			// Languages other than "C#" and "HTML" have no case here, so their triggers are only
			// logged.
			switch(editor.Document.Language.Key)
			{
				case "C#":
					#region "C#"
					// Trigger keys other than the two listed below fall out of this switch without
					// touching the member list.
					switch (e.Trigger.Key)
					{
						case "MemberListTrigger":
							#region Member List
							// A variable declared in one switch section is in scope for the whole
							// enclosing switch block, so the XML comment case below assigns
							// memberList without redeclaring it.
							IntelliPromptMemberList memberList;
							
							// Get token stream
							TokenStream tokenStream = editor.Document.GetTokenStream((editor.Document.Tokens.IndexOf(editor.SelectedView.Selection.EndOffset - 1)));

							// typeName is built right to left: each token read backward is
							// prepended. Reading back over "Text", "." and "System" in that order
							// gives "System.Text", with one dot counted.
							string typeName = String.Empty;
							// The dot count decides whether the name is a bare word that may be a
							// keyword alias.
							int dotTokenCount = 0;
							// The loop ends at the start of the stream, or early when a token ends
							// the name; those cases set Position to 0 so the while condition
							// fails.
							while (tokenStream.Position > 0)
							{
								Token token = tokenStream.ReadReverse();
								switch (token.Key)
								{
									case "IdentifierToken":
									case "NativeTypeToken":
										typeName = editor.Document.GetTokenText(token) + typeName;
										break;
									// Only a one-character punctuation token whose text is "."
									// continues the chain. Any other punctuation, such as a
									// parenthesis or a semicolon, ends the scan.
									case "PunctuationToken":
										if ((token.Length == 1) && (editor.Document.GetTokenText(token) == "."))
										{
											typeName = editor.Document.GetTokenText(token) + typeName;
											dotTokenCount++;
										}
										else
											tokenStream.Position = 0;	// Stop
										break;
									// Whitespace, keywords and any other token kinds also end the
									// name.
									default:
										tokenStream.Position = 0;	// Stop
										break;
								}
							}
							// Alias mapping applies only to a single undotted word. For example
							// "int" becomes "System.Int32" so that Assembly.GetType can resolve
							// it, while a dotted name keeps its text as typed.
							if ((typeName.Length > 0) && (dotTokenCount == 0))
							{
								// Words not listed here, including ordinary identifiers, are left
								// unchanged.
								switch (typeName)
								{
									case "bool":
										typeName = "System.Boolean";
										break;
									case "byte":
										typeName = "System.Byte";
										break;
									case "char":
										typeName = "System.Char";
										break;
									case "decimal":
										typeName = "System.Decimal";
										break;
									case "double":
										typeName = "System.Double";
										break;
									case "short":
										typeName = "System.Int16";
										break;
									case "int":
										typeName = "System.Int32";
										break;
									case "long":
										typeName = "System.Int64";
										break;
									case "object":
										typeName = "System.Object";
										break;
									case "sbyte":
										typeName = "System.SByte";
										break;
									case "float":
										typeName = "System.Single";
										break;
									case "string":
										typeName = "System.String";
										break;
									case "ushort":
										typeName = "System.UInt16";
										break;
									case "uint":
										typeName = "System.UInt32";
										break;
									case "ulong":
										typeName = "System.UInt64";
										break;
									case "void":
										typeName = "System.Void";
										break;
								}
							}

							// Try to find a .NET type that exists with the specified name
							if (typeName.Length > 0)
							{
								// The list's image list and contents are reset on every trigger
								// because the same list object persists between uses.
								memberList = editor.IntelliPrompt.MemberList;
								memberList.ImageList = reflectionImageList;
								memberList.Clear();
								// Assemblies are searched in the order the AppDomain returns them.
								// The first one that defines the name supplies the members, and
								// the break keeps later assemblies from adding a second set.
								Assembly[] assemblyArray = AppDomain.CurrentDomain.GetAssemblies();
								for (int i = 0; i < assemblyArray.Length; i++)
								{
									// With throwOnError false, GetType returns null for an unknown
									// name instead of throwing. With ignoreCase false,
									// "system.string" would not match.
									Type type = assemblyArray[i].GetType(typeName, false, false);
									if (type != null)
									{
										// Fills the list from the found type's members, filtered
										// by the cast flag mask.
										memberList.AddReflectionForTypeMembers(type, (IntelliPromptTypeMemberFlags)12095);
										break;
									}
								}

								// If no members were returned, we'll assume the user is trying to type in a namespace or type
								if (memberList.Count == 0)
								{
									// An empty list means no type matched or the matched type
									// added nothing. The typed text is then treated as a
									// namespace, and requiredNamespaces limits the reflection to
									// namespaces and types under that name.
									StringCollection requiredNamespaces = new StringCollection();
									requiredNamespaces.Add(typeName);
									// One flag entry per assembly, kept parallel to assemblyArray
									// by index and all set to the same value.
									IntelliPromptNamespaceAndTypeFlags[] flagsArray = new IntelliPromptNamespaceAndTypeFlags[assemblyArray.Length];
									for (int i = 0; i < flagsArray.Length; i++)
										flagsArray[i] = (IntelliPromptNamespaceAndTypeFlags)515;
									memberList.AddReflectionForAssemblyNamespacesAndTypes(assemblyArray, flagsArray, requiredNamespaces, null, false);
									// Gives each added entry a marked-up description. Items with
									// image index 22 are labelled as namespaces using their tag
									// text, and items tagged with a Type are labelled by kind.
									foreach (IntelliPromptMemberListItem item in memberList)
									{
										if (item.ImageIndex == 22)
											item.Description = String.Format("namespace <b>{0}</b>", item.Tag.ToString());
										else if (item.Tag is Type)
										{
											// The order of the checks matters. Enums are value
											// types, so IsEnum must come before IsValueType or
											// enums would read as "struct". Delegates are
											// reference types, so they are tested before the final
											// "class" default.
											Type type = (Type)item.Tag;
											if (type.IsEnum)
												item.Description = String.Format("enum <b>{0}</b>", type.FullName);
											else if (type.IsInterface)
												item.Description = String.Format("interface <b>{0}</b>", type.FullName);
											else if (type.IsValueType)
												item.Description = String.Format("struct <b>{0}</b>", type.FullName);
											else if (type.IsSubclassOf(typeof(Delegate)))
												item.Description = String.Format("delegate <b>{0}</b>", type.FullName);
											else
												item.Description = String.Format("class <b>{0}</b>", type.FullName);
										}
									}
								}

								// Show the list on the screen
								memberList.HideOnParentFormDeactivate = false;
								// The list is shown only when it has entries, so a name that
								// resolves to nothing opens no popup.
								if (memberList.Count > 0)
									memberList.Show();
							}
							#endregion
							break;
						// Fills the list with a fixed set of XML documentation tags. All entries
						// share image index 50. Entries built with two extra strings carry the
						// text to insert as a leading and a trailing part instead of the bare
						// name. For example, "param" uses "param name=\"" and "\"/>".
						case "XMLCommentTagListTrigger":
							#region XML Comment Tag List
							memberList = editor.IntelliPrompt.MemberList;
							memberList.ImageList = reflectionImageList;
							int tagImageIndex = 50;
							memberList.Clear();
							// Descriptions are markup, so angle brackets have to be escaped as
							// &lt; and &gt; to show literally.
							memberList.Add(new IntelliPromptMemberListItem("c", tagImageIndex, "Indicates that text within the tag should be marked as code.  Use &lt;code&gt; to indicate multiple lines as code."));
							memberList.Add(new IntelliPromptMemberListItem("code", tagImageIndex, "Indicates multiple lines as code. Use &lt;c&gt; to indicate that text within a description should be marked as code."));
							memberList.Add(new IntelliPromptMemberListItem("example", tagImageIndex, "Specifies an example of how to use a method or other library member."));
							memberList.Add(new IntelliPromptMemberListItem("exception", tagImageIndex, "Specifies which exceptions a class can throw.", "exception cref=\"", "\""));
							memberList.Add(new IntelliPromptMemberListItem("include", tagImageIndex, "Refers to comments in another file that describe the types and members in your source code.", "include file='", "' path='[@name=\"\"]'/>"));
							memberList.Add(new IntelliPromptMemberListItem("list", tagImageIndex, "Provides a container for list items.", "list type=\"", "\""));
							memberList.Add(new IntelliPromptMemberListItem("listheader", tagImageIndex, "Defines the heading row of either a table or definition list."));
							memberList.Add(new IntelliPromptMemberListItem("item", tagImageIndex, "Defines an item in a table or definition list."));
							memberList.Add(new IntelliPromptMemberListItem("term", tagImageIndex, "A term to define, which will be defined in text."));
							memberList.Add(new IntelliPromptMemberListItem("description", tagImageIndex, "Either an item in a bullet or numbered list or the definition of a term."));
							memberList.Add(new IntelliPromptMemberListItem("para", tagImageIndex, "Provides a paragraph container."));
							memberList.Add(new IntelliPromptMemberListItem("param", tagImageIndex, "Describes one of the parameters for the method.", "param name=\"", "\"/>"));
							memberList.Add(new IntelliPromptMemberListItem("paramref", tagImageIndex, "Indicates that a word is a parameter.", "paramref name=\"", "\"/>"));
							memberList.Add(new IntelliPromptMemberListItem("permission", tagImageIndex, "Documents the access of a member.", "permission cref=\"", "\""));
							memberList.Add(new IntelliPromptMemberListItem("remarks", tagImageIndex, "Specifies overview information about a class or other type."));
							memberList.Add(new IntelliPromptMemberListItem("returns", tagImageIndex, "Describes the return value for a method declaration."));
							memberList.Add(new IntelliPromptMemberListItem("see", tagImageIndex, "Specifies a link from within text.", "see cref=\"", "\"/>"));
							memberList.Add(new IntelliPromptMemberListItem("seealso", tagImageIndex, "Specifies the text that you might want to appear in a See Also section.", "seealso cref=\"", "\"/>"));
							memberList.Add(new IntelliPromptMemberListItem("summary", tagImageIndex, "Describes a member for a type."));
							memberList.Add(new IntelliPromptMemberListItem("value", tagImageIndex, "Describes the value for a property declaration."));
							if (memberList.Count > 0)
								memberList.Show();
							#endregion
							break;
					}
					break;
				#endregion
				case "HTML":
					#region "HTML"
					switch (e.Trigger.Key)
					{
						case "TagListTrigger":
							#region Tag List
							// A fresh declaration is allowed here because this inner switch is a
							// separate block from the C# one.
							IntelliPromptMemberList memberList = editor.IntelliPrompt.MemberList;
							memberList.ImageList = reflectionImageList;
							// Every tag entry uses this image index, except the comment entry,
							// which uses 45.
							int tagImageIndex = 43;
							memberList.Clear();
							// Each entry supplies a leading and a trailing insertion part.
							// Container tags lead with "name>" and trail with the closing tag.
							// Tags such as "br" and "hr" put the whole "name />" in the leading
							// part with no trailing part. Others, such as "img", trail with "/>"
							// so attributes can be typed before it.
							memberList.Add(new IntelliPromptMemberListItem("<!-- -->",	45,	null,	"!-- "	,	" -->"));
							memberList.Add(new IntelliPromptMemberListItem("a"			,	tagImageIndex,	null,	"a>"	,	"</a>"));
							memberList.Add(new IntelliPromptMemberListItem("acronym"	,	tagImageIndex,	null,	"acronym>"			,	"</acronym>"));
							memberList.Add(new IntelliPromptMemberListItem("address"	,	tagImageIndex,	null,	"address>"			,	"</address>"));
							memberList.Add(new IntelliPromptMemberListItem("applet"		,	tagImageIndex,	null,	"applet>"			,	"</applet>"));
							memberList.Add(new IntelliPromptMemberListItem("area"		,	tagImageIndex,	null,	"area>"				,	"</area>"));
							memberList.Add(new IntelliPromptMemberListItem("b"			,	tagImageIndex,	null,	"b>"				,	"</b>"));
							memberList.Add(new IntelliPromptMemberListItem("base"		,	tagImageIndex,	null,	"base"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("basefont"	,	tagImageIndex,	null,	"basefont"			,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("bdo"		,	tagImageIndex,	null,	"bdo>"				,	"</bdo>"));
							memberList.Add(new IntelliPromptMemberListItem("bgsound"	,	tagImageIndex,	null,	"bgsound"			,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("big"		,	tagImageIndex,	null,	"big>"				,	"</big>"));
							memberList.Add(new IntelliPromptMemberListItem("blockquote"	,	tagImageIndex,	null,	"blockquote>"		,	"</blockquote>"));
							memberList.Add(new IntelliPromptMemberListItem("body"		,	tagImageIndex,	null,	"body>"				,	"</body>"));
							memberList.Add(new IntelliPromptMemberListItem("br"			,	tagImageIndex,	null,	"br />"				,	null));
							memberList.Add(new IntelliPromptMemberListItem("button"		,	tagImageIndex,	null,	"button>"			,	"</button>"));
							memberList.Add(new IntelliPromptMemberListItem("caption"	,	tagImageIndex,	null,	"caption>"			,	"</caption>"));
							memberList.Add(new IntelliPromptMemberListItem("center"		,	tagImageIndex,	null,	"center>"			,	"</center>"));
							memberList.Add(new IntelliPromptMemberListItem("cite"		,	tagImageIndex,	null,	"cite>"				,	"</cite>"));
							memberList.Add(new IntelliPromptMemberListItem("code"		,	tagImageIndex,	null,	"code>"				,	"</code>"));
							memberList.Add(new IntelliPromptMemberListItem("col"		,	tagImageIndex,	null,	"col"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("colgroup"	,	tagImageIndex,	null,	"colgroup>"			,	"</colgroup>"));
							memberList.Add(new IntelliPromptMemberListItem("dd"			,	tagImageIndex,	null,	"dd>"				,	"</dd>"));
							memberList.Add(new IntelliPromptMemberListItem("del"		,	tagImageIndex,	null,	"del>"				,	"</del>"));
							memberList.Add(new IntelliPromptMemberListItem("dfn"		,	tagImageIndex,	null,	"dfn>"				,	"</dfn>"));
							memberList.Add(new IntelliPromptMemberListItem("dir"		,	tagImageIndex,	null,	"dir>"				,	"</dir>"));
							memberList.Add(new IntelliPromptMemberListItem("div"		,	tagImageIndex,	null,	"div>"				,	"</div>"));
							memberList.Add(new IntelliPromptMemberListItem("dl"			,	tagImageIndex,	null,	"dl>"				,	"</dl>"));
							memberList.Add(new IntelliPromptMemberListItem("dt"			,	tagImageIndex,	null,	"dt>"				,	"</dt>"));
							memberList.Add(new IntelliPromptMemberListItem("em"			,	tagImageIndex,	null,	"em>"				,	"</em>"));
							memberList.Add(new IntelliPromptMemberListItem("embed"		,	tagImageIndex,	null,	"embed"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("fieldset"	,	tagImageIndex,	null,	"fieldset>"			,	"</fieldset>"));
							memberList.Add(new IntelliPromptMemberListItem("form"		,	tagImageIndex,	null,	"form>"				,	"</form>"));
							memberList.Add(new IntelliPromptMemberListItem("frame"		,	tagImageIndex,	null,	"frame"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("frameset"	,	tagImageIndex,	null,	"frameset>"			,	"</frameset>"));
							memberList.Add(new IntelliPromptMemberListItem("h1"			,	tagImageIndex,	null,	"h1>"				,	"</h1>"));
							memberList.Add(new IntelliPromptMemberListItem("h2"			,	tagImageIndex,	null,	"h2>"				,	"</h2>"));
							memberList.Add(new IntelliPromptMemberListItem("h3"			,	tagImageIndex,	null,	"h3>"				,	"</h3>"));
							memberList.Add(new IntelliPromptMemberListItem("h4"			,	tagImageIndex,	null,	"h4>"				,	"</h4>"));
							memberList.Add(new IntelliPromptMemberListItem("h5"			,	tagImageIndex,	null,	"h5>"				,	"</h5>"));
							memberList.Add(new IntelliPromptMemberListItem("h6"			,	tagImageIndex,	null,	"h6>"				,	"</h6>"));
							memberList.Add(new IntelliPromptMemberListItem("head"		,	tagImageIndex,	null,	"head>"				,	"</head>"));
							memberList.Add(new IntelliPromptMemberListItem("hr"			,	tagImageIndex,	null,	"hr />"				,	null));
							memberList.Add(new IntelliPromptMemberListItem("html"		,	tagImageIndex,	null,	"html>"				,	"</html>"));
							memberList.Add(new IntelliPromptMemberListItem("i"			,	tagImageIndex,	null,	"i>"				,	"</i>"));
							memberList.Add(new IntelliPromptMemberListItem("iframe"		,	tagImageIndex,	null,	"iframe"			,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("img"		,	tagImageIndex,	null,	"img"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("input"		,	tagImageIndex,	null,	"input"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("ins"		,	tagImageIndex,	null,	"ins>"				,	"</ins>"));
							memberList.Add(new IntelliPromptMemberListItem("isindex"	,	tagImageIndex,	null,	"isindex>"			,	"</isindex>"));
							memberList.Add(new IntelliPromptMemberListItem("kbd"		,	tagImageIndex,	null,	"kbd>"				,	"</kbd>"));
							memberList.Add(new IntelliPromptMemberListItem("label"		,	tagImageIndex,	null,	"label>"			,	"</label>"));
							memberList.Add(new IntelliPromptMemberListItem("legend"		,	tagImageIndex,	null,	"legend>"			,	"</legend>"));
							memberList.Add(new IntelliPromptMemberListItem("li"			,	tagImageIndex,	null,	"li>"				,	"</li>"));
							memberList.Add(new IntelliPromptMemberListItem("link"		,	tagImageIndex,	null,	"link"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("listing"	,	tagImageIndex,	null,	"listing>"			,	"</listing>"));
							memberList.Add(new IntelliPromptMemberListItem("map"		,	tagImageIndex,	null,	"map>"				,	"</map>"));
							memberList.Add(new IntelliPromptMemberListItem("marquee"	,	tagImageIndex,	null,	"marquee>"			,	"</marquee>"));
							memberList.Add(new IntelliPromptMemberListItem("menu"		,	tagImageIndex,	null,	"menu>"				,	"</menu>"));
							memberList.Add(new IntelliPromptMemberListItem("meta"		,	tagImageIndex,	null,	"meta"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("nobr"		,	tagImageIndex,	null,	"nobr>"				,	"</nobr>"));
							memberList.Add(new IntelliPromptMemberListItem("noframes"	,	tagImageIndex,	null,	"noframes>"			,	"</noframes>"));
							memberList.Add(new IntelliPromptMemberListItem("noscript"	,	tagImageIndex,	null,	"noscript>"			,	"</noscript>"));
							memberList.Add(new IntelliPromptMemberListItem("object"		,	tagImageIndex,	null,	"object>"			,	"</object>"));
							memberList.Add(new IntelliPromptMemberListItem("ol"			,	tagImageIndex,	null,	"ol>"				,	"</ol>"));
							memberList.Add(new IntelliPromptMemberListItem("option"		,	tagImageIndex,	null,	"option>"			,	"</option>"));
							memberList.Add(new IntelliPromptMemberListItem("p"			,	tagImageIndex,	null,	"p>"				,	"</p>"));
							memberList.Add(new IntelliPromptMemberListItem("param"		,	tagImageIndex,	null,	"param"				,	"/>"));
							memberList.Add(new IntelliPromptMemberListItem("plaintext"	,	tagImageIndex,	null,	"plaintext>"		,	"</plaintext>"));
							memberList.Add(new IntelliPromptMemberListItem("pre"		,	tagImageIndex,	null,	"pre>"				,	"</pre>"));
							memberList.Add(new IntelliPromptMemberListItem("q"			,	tagImageIndex,	null,	"q>"				,	"</q>"));
							memberList.Add(new IntelliPromptMemberListItem("s"			,	tagImageIndex,	null,	"s>"				,	"</s>"));
							memberList.Add(new IntelliPromptMemberListItem("samp"		,	tagImageIndex,	null,	"samp>"				,	"</samp>"));
							memberList.Add(new IntelliPromptMemberListItem("script"		,	tagImageIndex,	null,	"script>"			,	"</script>"));
							memberList.Add(new IntelliPromptMemberListItem("select"		,	tagImageIndex,	null,	"select>"			,	"</select>"));
							memberList.Add(new IntelliPromptMemberListItem("small"		,	tagImageIndex,	null,	"small>"			,	"</small>"));
							memberList.Add(new IntelliPromptMemberListItem("span"		,	tagImageIndex,	null,	"span>"				,	"</span>"));
							memberList.Add(new IntelliPromptMemberListItem("strike"		,	tagImageIndex,	null,	"strike>"			,	"</strike>"));
							memberList.Add(new IntelliPromptMemberListItem("strong"		,	tagImageIndex,	null,	"strong>"			,	"</strong>"));
							memberList.Add(new IntelliPromptMemberListItem("style"		,	tagImageIndex,	null,	"style>"			,	"</style>"));
							memberList.Add(new IntelliPromptMemberListItem("sub"		,	tagImageIndex,	null,	"sub>"				,	"</sub>"));
							memberList.Add(new IntelliPromptMemberListItem("sup"		,	tagImageIndex,	null,	"sup>"				,	"</sup>"));
							memberList.Add(new IntelliPromptMemberListItem("table"		,	tagImageIndex,	null,	"table>"			,	"</table>"));
							memberList.Add(new IntelliPromptMemberListItem("tbody"		,	tagImageIndex,	null,	"tbody>"			,	"</tbody>"));
							memberList.Add(new IntelliPromptMemberListItem("td"			,	tagImageIndex,	null,	"td>"				,	"</td>"));
							memberList.Add(new IntelliPromptMemberListItem("textarea"	,	tagImageIndex,	null,	"textarea>"			,	"</textarea>"));
							memberList.Add(new IntelliPromptMemberListItem("tfoot"		,	tagImageIndex,	null,	"tfoot>"			,	"</tfoot>"));
							memberList.Add(new IntelliPromptMemberListItem("th"			,	tagImageIndex,	null,	"th>"				,	"</th>"));
							memberList.Add(new IntelliPromptMemberListItem("thead"		,	tagImageIndex,	null,	"thead"				,	"</thead>"));
							memberList.Add(new IntelliPromptMemberListItem("title"		,	tagImageIndex,	null,	"title>"			,	"</title>"));
							memberList.Add(new IntelliPromptMemberListItem("tr"			,	tagImageIndex,	null,	"tr>"				,	"</tr>"));
							memberList.Add(new IntelliPromptMemberListItem("tt"			,	tagImageIndex,	null,	"tt>"				,	"</tt>"));
							memberList.Add(new IntelliPromptMemberListItem("u"			,	tagImageIndex,	null,	"u>"				,	"</u>"));
							memberList.Add(new IntelliPromptMemberListItem("ul"			,	tagImageIndex,	null,	"ul>"				,	"</ul>"));
							memberList.Add(new IntelliPromptMemberListItem("var"		,	tagImageIndex,	null,	"var>"				,	"</var>"));
							memberList.Add(new IntelliPromptMemberListItem("xml"		,	tagImageIndex,	null,	"xml>"				,	"</xml>"));
							memberList.Add(new IntelliPromptMemberListItem("xmp"		,	tagImageIndex,	null,	"xmp>"				,	"</xmp>"));
								
							// The list is shown only when it has entries.
							if (memberList.Count > 0)
								memberList.Show();
							break;
							#endregion
					}
					break;
				#endregion
			}
			
		}
		
		/// <summary>
		/// Logs the click count, the display line converted from zero-based to one-based, and the
		/// pixel position within the margin.
		/// </summary>
		private void editor_UserMarginMouseDown(object sender, UserMarginMouseEventArgs e) 
		{
			WriteLine(String.Format("UserMarginMouseDown: {0} clicks on display line {1} at ({2}, {3})", 
				e.Clicks, e.DisplayLineIndex + 1, e.X, e.Y));
		}

		private void editor_UserMarginMouseHover(object sender, UserMarginMouseEventArgs e) 
		{
			if (e.DisplayLineIndex != -1) 
			{
				int documentLineIndex = editor.Document.Lines.IndexOf(e.View.DisplayLines[e.DisplayLineIndex].StartOffset);
				e.ToolTipText = String.Format("Document line <b>{0}</b> has <b>{1}</b> characters in it", 
					documentLineIndex + 1, editor.Document.Lines[documentLineIndex].Length);
			}
		}

		/// <summary>
		/// Paints each margin row. The first display line of a document line shows its character
		/// count, coloured by length: over 60 red, 41 to 60 orange, 21 to 40 dark khaki, and 20 or
		/// fewer in the default colour. For example, a 45-character line shows "45 chars" in
		/// orange. Further display lines of the same document line get a small drawn glyph instead
		/// of text.
		/// </summary>
		private void editor_UserMarginPaint(object sender, UserMarginPaintEventArgs e)
		{
			if (e.IsFirstDisplayLineForDocumentLine) 
			{
				int lineLength = editor.Document.Lines[e.DocumentLineIndex].Length;
				e.Text = lineLength + " chars";
				if (lineLength > 60)
					e.ForeColor = Color.Red;
				else if (lineLength > 40)
					e.ForeColor = Color.Orange;
				else if (lineLength > 20)
					e.ForeColor = Color.DarkKhaki;
			}
			else
			{
				// The glyph sits in an 8 by 8 box centred in the row by halving the leftover
				// space. For example, bounds 20 wide at Left 0 give x = 6, and integer division
				// drops any odd pixel.
				Size imageSize = new Size(8, 8);
				int x = e.DisplayLineBounds.Left + ((e.DisplayLineBounds.Width - imageSize.Width) / 2);
				int y = e.DisplayLineBounds.Top + ((e.DisplayLineBounds.Height - imageSize.Height) / 2);
				// The points are joined in order: a short loop on the left, then a line right
				// along y + 5 and up to the top-right corner of the box.
				e.Graphics.DrawLines(SystemPens.Highlight, new Point[] {
					new Point(x, y + 5),
					new Point(x + 2, y + 7),
					new Point(x + 2, y + 3),
					new Point(x, y + 5),
					new Point(x + 7, y + 5),
					new Point(x + 7, y)
				});
			}
		}

		/// <summary>
		/// Only additions and removals of view splits are logged; moves are handled below with no
		/// action.
		/// </summary>
		private void editor_ViewSplitAdded(object sender, SyntaxEditorSplitEventArgs e)
		{
			WriteLine("ViewSplitAdded: " + e.ToString());
		}

		private void editor_ViewSplitMoved(object sender, SyntaxEditorSplitEventArgs e)
		{
		}

		private void editor_ViewSplitRemoved(object sender, SyntaxEditorSplitEventArgs e)
		{
			WriteLine("ViewSplitRemoved: " + e.ToString());
		}
		#endregion

		/// <summary>
		/// Prepares the UI for a language that comes from the dialog rather than the language menu.
		/// Every language menu item is unchecked, and the comment and uncomment selection commands
		/// are disabled on both the toolbar and the menu. The auto-load example text option is
		/// checked.
		/// </summary>
		private void DynamicallyCreateLanguageDefinition()
		{
			foreach (MenuItem menuItem in languageMenuItem.MenuItems)
				menuItem.Checked = false;
			editCommentSelectionButton.Enabled = false;
			editCommentSelectionMenuItem.Enabled = false;
			editUncommentSelectionButton.Enabled = false;
			editUncommentSelectionMenuItem.Enabled = false;
			fileAutoLoadLanguageExampleTextMenuItem.Checked = true;

			{
				// The dialog is modal and owned by this form. The document's language changes only
				// when the dialog leaves a non-null Language, so otherwise the current language
				// stays while the UI changes above remain.
				DynamicallyCreateForm dialog = new DynamicallyCreateForm(languagePath);
				dialog.ShowDialog(this);
				if (dialog.Language != null)
					editor.Document.Language = dialog.Language;
			}
		}
	}
}
