/*
 * Maps each AppAction value onto a SyntaxEditor operation on the form's editor: text edits and
 * macros on the selected view, undo and redo on the document, bookmarks as named line indicators,
 * outlining, file load, save and export, printing and split layout. The language methods first
 * sync the language menu checks and the comment commands, then load a definition from XML, either
 * a plain one from languagePath or a chosen file, or an encrypted one opened with EncryptionKey.
 * Any load failure is written to the console and the document falls back to ResetLanguage. The
 * open and save dialogs are shared: FileOpen copies its path into saveFileDialog, so a later
 * FileSave proposes the same file. MixLanguages builds an XML host language whose "<%" to "%>"
 * blocks are lexed as C#.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;
using ActiproSoftware.Drawing;

namespace TextEditorManager{
	public partial class MainForm : System.Windows.Forms.Form {
		
		/// <summary>
		/// Values with no case reach default and do nothing; each case that shows a file dialog
		/// returns on Cancel with the editor untouched.
		/// </summary>
		private void ExecuteAppAction(AppAction action) {
			switch (action) {
				case AppAction.EditClearBookmarks:
					// Clearing by indicator name on the document removes the bookmarks from every
					// line at once, not only from the caret line.
					this.editor.Document.Indicators.Clear(BookmarkIndicator.DefaultName);
					break;

				case AppAction.EditCommentSelection:
					// "//" is the only prefix passed, and LoadXmlLanguageDefinition enables the
					// comment buttons and menu items only when the language is C#.
					this.editor.SelectedView.CommentLines("//");
					break;

				case AppAction.EditCopy:
					this.editor.SelectedView.CopyToClipboard();
					break;

				case AppAction.EditCut:
					this.editor.SelectedView.CutToClipboard();
					break;

				case AppAction.EditDelete:
					this.editor.SelectedView.Delete();
					break;
					
				case AppAction.EditDeleteHorizontalWhitespace:
					this.editor.SelectedView.DeleteHorizontalWhitespace();
					break;

				case AppAction.EditEnableBookmark:
					// IndexOf gives -1 when the caret line has no bookmark, so this action does
					// nothing on such a line.
					int index = this.editor.SelectedView.CurrentDocumentLine.Indicators.IndexOf(BookmarkIndicator.DefaultName);
					if (index != -1) {
						((BookmarkIndicator)this.editor.SelectedView.CurrentDocumentLine.Indicators[index]).CanNavigateTo = !((BookmarkIndicator)this.editor.SelectedView.CurrentDocumentLine.Indicators[index]).CanNavigateTo;
						// Invalidate makes the control repaint, so the bookmark is redrawn with
						// its flipped CanNavigateTo value.
						this.editor.Invalidate();
					}
					break;

				case AppAction.EditIndent:
					this.editor.SelectedView.Indent();
					break;
								
				case AppAction.EditMakeLowercase:
					this.editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Lower);
					break;
					
				case AppAction.EditMakeUppercase:
					this.editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Upper);
					break;

				case AppAction.EditNextBookmark:
					// Navigation looks up indicators by the same DefaultName that the toggle and
					// clear actions use.
					this.editor.SelectedView.GotoNextLineIndicator(BookmarkIndicator.DefaultName);
					break;
					
				case AppAction.EditOutdent:
					this.editor.SelectedView.Outdent();
					break;

				case AppAction.EditPaste:
					this.editor.SelectedView.PasteFromClipboard();
					break;

				case AppAction.EditPreviousBookmark:
					this.editor.SelectedView.GotoPreviousLineIndicator(BookmarkIndicator.DefaultName);
					break;

				case AppAction.EditRedo:
					this.editor.Document.UndoRedo.Redo();
					break;
					
				case AppAction.EditToggleBookmark:
					// The presence test uses the caret line, but a new bookmark goes on the line
					// of the selection's first position; with a multi-line selection these can be
					// different lines.
					if (this.editor.SelectedView.CurrentDocumentLine.Indicators.Contains(BookmarkIndicator.DefaultName))
						this.editor.SelectedView.CurrentDocumentLine.Indicators.Clear(BookmarkIndicator.DefaultName);
					else
						this.editor.Document.Indicators.Add(new BookmarkIndicator(), this.editor.SelectedView.Selection.FirstPosition.Line);
					break;
					
				case AppAction.EditUncommentSelection:
					this.editor.SelectedView.UncommentLines("//");
					break;

				case AppAction.EditUndo:
					this.editor.Document.UndoRedo.Undo();
					break;
					
				case AppAction.FileNew:
					// Clearing Text empties the document, and the auto-load example text item is
					// unchecked, as FileOpen also does.
					this.editor.Text = "";
					this.fileAutoLoadLanguageExampleTextMenuItem.Checked = false;
					break;
					
				case AppAction.FileOpen:
					// "All Documents" is listed first, so it is the filter shown by default.
					this.openFileDialog.Filter = "All Documents (*.*)|*.*|C# Documents (*.cs)|*.cs|SQL Documents (*.sql)|*.sql|XML Documents (*.xml)|*.xml";
					if (this.openFileDialog.ShowDialog() == DialogResult.Cancel) return;
					// This lets a later FileSave propose the path of the file that was just
					// opened.
					this.saveFileDialog.FileName = this.openFileDialog.FileName;
					this.editor.Document.LoadFile(this.openFileDialog.FileName);
					this.fileAutoLoadLanguageExampleTextMenuItem.Checked = false;
					break;
					
				case AppAction.FilePageSetup:
					PageSetupDialog dialog = new PageSetupDialog();
					// The dialog edits the editor's own PrintDocument, so the chosen page settings
					// carry over to later Print and PrintPreview calls.
					dialog.Document = this.editor.PrintSettings.PrintDocument;
					dialog.ShowDialog(this);
					break;
					
				case AppAction.FilePrint:
					this.editor.Print(true);
					break;
					
				case AppAction.FilePrintPreview:
					this.editor.PrintPreview();
					break;

				case AppAction.FileSave:
					MessageBox.Show("Saving...");
					this.saveFileDialog.Filter = "All Documents (*.*)|*.*|C# Documents (*.cs)|*.cs|SQL Documents (*.sql)|*.sql|XML Documents (*.xml)|*.xml";
					if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
					// The file is always written with CRLF line ends, whatever line ends it had
					// when it was loaded.
					this.editor.Document.SaveFile(this.saveFileDialog.FileName, LineEndStyle.CarriageReturnLineFeed);
					// After a successful save, modified-line marks are recolored from the current
					// marking color to lime, and the document is then flagged as unmodified.
					this.editor.Document.ChangeLineModificationMarkColor(this.editor.Document.LineModificationMarkingColor, Color.Lime);
					this.editor.Document.Modified = false;
					break;
					
				case AppAction.FileSaveAsHtml:
					// The export goes to a fixed file next to the executable, so it replaces any
					// earlier export; Process.Start then opens it with the shell's associated
					// program.
					string filePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\export.html";
					this.editor.Document.SaveFileAsHtml(filePath, HtmlExportType.Classes, LineEndStyle.CarriageReturnLineFeed);
					System.Diagnostics.Process.Start(filePath);
					break;
					
				case AppAction.FileSaveAsRtf:
					string filePathRtf = Path.GetDirectoryName(Application.ExecutablePath) + @"\export.rtf";
					// The RTF export uses the editor's current Font.
					this.editor.Document.SaveFileAsRtf(filePathRtf, this.editor.Font, LineEndStyle.CarriageReturnLineFeed);
					System.Diagnostics.Process.Start(filePathRtf);
					break;

				case AppAction.OutliningHideSelection:
					// A null node means no node was created from the selection, and then nothing
					// changes. Otherwise the selection start moves just past the node's end before
					// it collapses; a node ending at offset 120 puts the start at 121.
					OutliningNode node = this.editor.SelectedView.CreateOutliningNodeFromSelection(null);
					if (node != null) {
						this.editor.SelectedView.Selection.StartOffset = node.EndOffset + 1;
						node.Expanded = false;
					}
					break;
					
				case AppAction.OutliningStartAutomaticOutlining:
					this.editor.Document.Outlining.Mode = OutliningMode.Automatic;
					break;
					
				case AppAction.OutliningStopOutlining:
					// The nodes are cleared first and the mode is set to Manual, then
					// RefreshOutlining redraws the editor without any nodes.
					this.editor.Document.Outlining.Clear();
					this.editor.Document.Outlining.Mode = OutliningMode.Manual;
					this.editor.RefreshOutlining();
					break;
					
				case AppAction.OutliningStopHidingCurrent:
					// The node's span is copied into a Range before Remove, so the refresh
					// afterwards covers exactly the text the node used to span.
					OutliningNode targetNode = this.editor.Document.Outlining.RootNode.FindNodeRecursive(this.editor.Caret.Offset);
					if (targetNode != null) {
						Range range = new Range(targetNode.StartOffset, targetNode.EndOffset);
						this.editor.Document.Outlining.Remove(targetNode, false);
						this.editor.RefreshOutlining(range.Min, range.Max);
					}
					break;
											
				case AppAction.OutliningToggleAllOutlining:
					// expand holds whether the deciding node is currently expanded, and true leads
					// to collapsing everything.
					bool expand = true;

					// If the node at the top of the outlining is expanded, assume we need to collapse all
					if (this.editor.Document.Outlining.RootNode.Count > 0)
						expand = this.editor.Document.Outlining.RootNode[0].Expanded;

					// If we can find the current enclosing node, base the direction on it
					OutliningNode curNode = this.editor.Document.Outlining.RootNode.FindNodeRecursive(this.editor.Caret.Offset);
					if (curNode != null) {
						expand = curNode.Expanded;
					} else {
						// With the caret just after a node's end, the lookup retries one character
						// back; offset 0 is skipped so that -1 is never searched.
						if (this.editor.Caret.Offset > 0) {
							curNode = this.editor.Document.Outlining.RootNode.FindNodeRecursive(this.editor.Caret.Offset - 1);
							if (curNode != null)
								expand = curNode.Expanded;
						}
					}

					// Example: the first top-level node is expanded and the caret is outside every
					// node, so expand stays true and every descendant collapses.
					if (expand) 
						this.editor.Document.Outlining.RootNode.CollapseDescendants();
					else 
						this.editor.Document.Outlining.RootNode.ExpandDescendants();
					break;
					
				case AppAction.OutliningToggleOutliningExpansion:
					// This uses the same lookup as the toggle-all case: first the caret offset,
					// then one character back when the caret is past offset 0.
					OutliningNode currentNode = this.editor.Document.Outlining.RootNode.FindNodeRecursive(this.editor.Caret.Offset);
					if (currentNode != null) {
						currentNode.ToggleExpansion();
					} else {
						if (this.editor.Caret.Offset > 0) {
							currentNode = this.editor.Document.Outlining.RootNode.FindNodeRecursive(this.editor.Caret.Offset - 1);
							if (currentNode != null)
								currentNode.ToggleExpansion();
						}
					}
					break;

				case AppAction.SearchFindReplace:
					// The form is modeless and receives the form's shared findReplaceOptions
					// object, so each opening works on the same options instance.
					FindReplaceForm findReplaceForm = new FindReplaceForm(this, this.editor, this.findReplaceOptions);
					findReplaceForm.Show();
					break;
					
				case AppAction.ToolsHighlightingStyleEditor:
					// Shown modally, so this action returns only after the style editor is closed.
					StyleEditorForm editorForm = new StyleEditorForm(this.editor);
					editorForm.ShowDialog(this);
					break;
					
				case AppAction.ToolsMacrosCancel:
					// Macro actions are raised as edit commands on the selected view rather than
					// called as view methods.
					this.editor.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.CancelMacroRecordingCommand());
					break;
					
				case AppAction.ToolsMacrosPause:
					this.editor.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.PauseResumeMacroRecordingCommand());
					break;
					
				case AppAction.ToolsMacrosRecord:
					this.editor.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.ToggleMacroRecordingCommand());
					break;
					
				case AppAction.ToolsMacrosRun:
					this.editor.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.RunMacroCommand());
					break;

				case AppAction.ToolsSingleLineModeDemo:
					SingleLineModeForm slmf = new SingleLineModeForm(this.languagePath);
					slmf.ShowDialog(this);
					break;
					
				case AppAction.ToolsSpellCheck:
					new SpellCheckForm(this.editor).CheckSpelling();
					break;
					
				case AppAction.WindowNoSplits:
				case AppAction.WindowSplitFourWay:
				case AppAction.WindowSplitHorizontally:
				case AppAction.WindowSplitVertically:
					// Every split action first sets FourWay so both splitters exist. The positions
					// then decide what is visible: 0 closes a split, and half the client size
					// opens it centered. For an 800x600 client area, the four-way case puts the
					// horizontal split at 300 and the vertical split at 400.
					this.editor.SplitType = SyntaxEditorSplitType.FourWay;
					switch (action) {
						case AppAction.WindowNoSplits:
							// Only splits that exist are closed and only missing splits are
							// opened, so a splitter the user already placed keeps its position.
							if (this.editor.HasHorizontalSplit) this.editor.HorizontalSplitPosition = 0;
							if (this.editor.HasVerticalSplit) this.editor.VerticalSplitPosition = 0;
							break;
						case AppAction.WindowSplitFourWay:
							if (!this.editor.HasHorizontalSplit) this.editor.HorizontalSplitPosition = this.editor.ClientRectangle.Height / 2;
							if (!this.editor.HasVerticalSplit) this.editor.VerticalSplitPosition = this.editor.ClientRectangle.Width / 2;
							break;
						case AppAction.WindowSplitHorizontally:
							if (this.editor.HasVerticalSplit) this.editor.VerticalSplitPosition = 0;
							if (!this.editor.HasHorizontalSplit) this.editor.HorizontalSplitPosition = this.editor.ClientRectangle.Height / 2;
							break;
						case AppAction.WindowSplitVertically:
							if (this.editor.HasHorizontalSplit) this.editor.HorizontalSplitPosition = 0;
							if (!this.editor.HasVerticalSplit) this.editor.VerticalSplitPosition = this.editor.ClientRectangle.Width / 2;
							break;
					}
					break;
					
				case AppAction.WindowUserMarginVisible:
					// Flips the current visibility of the user margin.
					this.editor.UserMarginVisible = !this.editor.UserMarginVisible;
					break;
					
				default:
					// Ignore
					break;
			}
		}
		
		/// <summary>
		/// Every language menu item is unchecked and the comment commands are disabled before the
		/// dialog opens, so they stay cleared even when the user cancels.
		/// </summary>
		private void LoadEncryptedXmlLanguageDefinition() {
			// Clear menu items
			foreach (MenuItem item in this.languageMenuItem.MenuItems)
				item.Checked = false;
			
			// Disable commented code menu item and button
			this.editCommentSelectionButton.Enabled = false;
			this.editCommentSelectionMenuItem.Enabled = false;
			this.editUncommentSelectionButton.Enabled = false;
			this.editUncommentSelectionMenuItem.Enabled = false;
				
			try {
				// Get the XML file to load from
				this.openFileDialog.Filter = "Encrypted XML Language Definitions (*.*)|*.*";
				if (this.openFileDialog.ShowDialog() == DialogResult.Cancel) return;
				
				Console.WriteLine("Load from encrypted XML: " + this.openFileDialog.FileName);
				// The load is timed with wall-clock DateTime values and the elapsed TimeSpan is
				// printed.
				DateTime dt = DateTime.Now;
				// The key is the form's EncryptionKey, the same one
				// SaveEncryptedXmlLanguageDefinition uses, so files saved there can be loaded
				// here.
				this.editor.Document.LoadLanguageFromXml(this.openFileDialog.FileName, EncryptionKey);
				Console.WriteLine("Load complete: " + (DateTime.Now - dt).ToString());	
					
				if (this.editor.Document.Language.Properties["Copyright"] != null)
					Console.WriteLine(this.editor.Document.Language.Properties["Copyright"].Value);
			}
			catch (Exception e) {
				Console.WriteLine("AN EXCEPTION OCCURRED WHILE LOADING A LANGUAGE DEFINITION:");
				Console.WriteLine(e.Message);
				// InvalidLanguageDefinitionException prints only its message, other exceptions
				// also print a stack trace, and either way the document is returned to its default
				// language.
				if (!(e is InvalidLanguageDefinitionException))
					Console.WriteLine(e.StackTrace);
				this.editor.Document.ResetLanguage();
			}
		}

		/// <summary>
		/// Checks exactly the menu item matching language and enables the comment commands only for
		/// C#. None resets the language, and every other value loads an XML definition.
		/// </summary>
		private void LoadXmlLanguageDefinition(Language language) {
			// Update checks on menu items
			this.languageNoneMenuItem.Checked = (language == Language.None);
			this.languageBatchFileMenuItem.Checked = (language == Language.BatchFile);
			this.languageCSharpMenuItem.Checked = (language == Language.CSharp);
			this.languageCSSMenuItem.Checked = (language == Language.CSS);
			this.languageHTMLMenuItem.Checked = (language == Language.HTML);
			this.languageINIFileMenuItem.Checked = (language == Language.INIFile);
			this.languageJavaMenuItem.Checked = (language == Language.Java);
			this.languageJScriptMenuItem.Checked = (language == Language.JScript);
			this.languagePerlMenuItem.Checked = (language == Language.Perl);
			this.languagePHPMenuItem.Checked = (language == Language.PHP);
			this.languagePythonMenuItem.Checked = (language == Language.Python);
			this.languageSQLMenuItem.Checked = (language == Language.SQL);
			this.languageVBDotNetMenuItem.Checked = (language == Language.VBDotNet);
			this.languageVBScriptMenuItem.Checked = (language == Language.VBScript);
			this.languageXMLMenuItem.Checked = (language == Language.XML);
			this.languageCustomMenuItem.Checked = (language == Language.Custom);
			
			// Update Commented Code button status
			this.editCommentSelectionButton.Enabled = (language == Language.CSharp);
			this.editCommentSelectionMenuItem.Enabled = (language == Language.CSharp);
			this.editUncommentSelectionButton.Enabled = (language == Language.CSharp);
			this.editUncommentSelectionMenuItem.Enabled = (language == Language.CSharp);
				
			try {
				switch (language) {
					case Language.BatchFile:
					case Language.CSharp:
					case Language.CSS:
					case Language.HTML:
					case Language.INIFile:
					case Language.Java:
					case Language.JScript:
					case Language.Perl:
					case Language.PHP:
					case Language.Python:
					case Language.VBDotNet:
					case Language.VBScript:
					case Language.SQL:
					case Language.XML:
					case Language.Custom:
						string fileName;
						if (language == Language.Custom) {
							this.openFileDialog.Filter = "XML Language Definitions (*.xml)|*.xml";
							if (this.openFileDialog.ShowDialog() == DialogResult.Cancel) return;
							// The last four characters (".xml") are cut off because ".xml" is
							// appended again below: C:\defs\My.xml becomes C:\defs\My and is
							// loaded as C:\defs\My.xml.
							fileName = this.openFileDialog.FileName.Substring(0,this.openFileDialog.FileName.Length - 4);
						} 
						else {
							// The enum name becomes part of the file name, so Language.CSharp
							// loads languagePath + "ActiproSoftware.CSharp.xml"; enum members must
							// therefore match the definition file names.
							fileName = this.languagePath + @"ActiproSoftware." + language.ToString();
						}
						Console.WriteLine("Load from XML: " + fileName + ".xml");
						DateTime dt = DateTime.Now;
						this.editor.Document.LoadLanguageFromXml(fileName + ".xml", 0);
						Console.WriteLine("Load complete: " + (DateTime.Now - dt).ToString());	
						if (this.editor.Document.Language.Properties["Copyright"] != null)
							Console.WriteLine(this.editor.Document.Language.Properties["Copyright"].Value);
						break;
						
					default:
						// Reached for Language.None and any value without a case above.
						this.editor.Document.ResetLanguage();
						break;
				}
			}
			catch (Exception e) {
				Console.WriteLine("AN EXCEPTION OCCURRED WHILE LOADING A LANGUAGE DEFINITION:");
				Console.WriteLine(e.Message);
				if (!(e is InvalidLanguageDefinitionException))
					Console.WriteLine(e.StackTrace);
				this.editor.Document.ResetLanguage();
			}
		}

		/// <summary>
		/// Writes the document's current language to a chosen file with EncryptionKey; a failure is
		/// only written to the console with its stack trace.
		/// </summary>
		private void SaveEncryptedXmlLanguageDefinition() {
			try {
				this.saveFileDialog.Filter = "Encrypted XML Language Definitions (*.*)|*.*";
				if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel) return;

				Console.WriteLine("Save to encrypted XML: " + this.saveFileDialog.FileName);
				DateTime dt = DateTime.Now;
				this.editor.Document.SaveLanguageToXml(this.saveFileDialog.FileName, EncryptionKey);
				Console.WriteLine("Save complete: " + (DateTime.Now - dt).ToString());	
			}
			catch (Exception e) {
				Console.WriteLine("AN EXCEPTION OCCURRED WHILE SAVING A LANGUAGE DEFINITION:");
				Console.WriteLine(e.Message);
				Console.WriteLine(e.StackTrace);
			}
		}
		
		public void SetStatusMessage(string text) {
			this.messagePanel.Text = text;
		}
		
		public void WriteLine(string text) {
			// Each text is appended followed by CRLF. SelectionStart lands before that final CRLF,
			// so for "ab\r\n" (length 4) it is 2, and ScrollToCaret brings the newest line into
			// view.
			this.consoleTextBox.Text = this.consoleTextBox.Text + text + "\r\n";
			this.consoleTextBox.SelectionStart = this.consoleTextBox.Text.Length - 2;
			this.consoleTextBox.ScrollToCaret();
		}
		
		/// <summary>
		/// Loads the XML and C# definitions from Resources\Languages and gives the host language
		/// example text. It adds a directive state to the host that starts at "&lt;%", ends at
		/// "%&gt;", and hands its contents to C#'s DefaultState, then installs the host in the
		/// document.
		/// </summary>
		private void MixLanguages(SyntaxLanguage language) {
			
			// Get the path to the resource folder
			string folderPath = AppDomain.CurrentDomain.BaseDirectory + @"\Resources\";				
			
			// Get the path to the language definitions
			string languagePath = folderPath + @"Languages\";
			
			// Create the "host" language
			SyntaxLanguage host = SyntaxLanguage.LoadFromXml(languagePath + @"\ActiproSoftware.XML.xml", 0);
			SyntaxLanguage cs = SyntaxLanguage.LoadFromXml(languagePath + @"\ActiproSoftware.CSharp.xml", 0);
			host.ExampleText = 
				"<tagblock>\r\n" +
				"\t<!-- This ASP-style directive block transitions to C# language -->\r\n" +
				"\t<%\r\n" +
				"\t\t// C# comment\r\n" +
				"\t\tfor (int i = 0; i < 10; i++) {\r\n" +
				"\t\t}\r\n" +
				"\t%>\r\n" +
				"</tagblock>\r\n" +
				"";				
			
			// Suppress updating during changing
			host.IsUpdating = true;
			// IsUpdating holds off updates while styles and states are added; the host is released
			// again before it is assigned to the document.
			cs.IsUpdating = true;
						
			// Add a new highlighting style
			host.HighlightingStyles.Add(new HighlightingStyle("ASPDirectiveDelimiterStyle", null, Color.Magenta, Color.White, false, false, false));

			// Create the directive state
			LexicalState state = new LexicalState("ASPDirectiveState");
			state.DefaultTokenKey = "ASPDirectiveDefaultToken";
			// Text in the directive state that matches no other pattern uses the host's
			// DefaultStyle.
			state.DefaultHighlightingStyle = host.HighlightingStyles["DefaultStyle"];
			// The transition state makes the text between the delimiters lex with C#'s
			// DefaultState instead of the XML rules.
			state.LexicalStateTransitionLexicalState = cs.LexicalStates["DefaultState"];		
			host.LexicalStates.Add(state);
			
			// Add delimiter lexical patterns
			host.LexicalStates["DefaultState"].ChildLexicalStates.Insert(0, state);
			LexicalScope scope = new LexicalScope();
			state.LexicalScopes.Add(new LexicalScope());
			// Both delimiters are explicit patterns styled with ASPDirectiveDelimiterStyle, which
			// must already be added, since it is looked up by name here.
			state.LexicalScopes[0].StartLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "ASPDirectiveStartToken", host.HighlightingStyles["ASPDirectiveDelimiterStyle"], "<%");
			state.LexicalScopes[0].EndLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "ASPDirectiveEndToken", host.HighlightingStyles["ASPDirectiveDelimiterStyle"], "%>");

			// The host is finished only after its new state and scope are in place, and only then
			// is it handed to the editor below.
			host.IsUpdating = false;
			
			// Load the language into the editor
			this.editor.Document.Language = host;
		}
		
		/// <summary>
		/// ExecuteAppAction switches on these names, so reordering the members does not change
		/// which case runs there.
		/// </summary>
		private enum AppAction : int {
			
			// File
			FileNew,
			FileOpen,
			FileSave,
			FileSaveAsHtml,
			FileSaveAsRtf,			
			FilePrint,
			FilePageSetup,
			FilePrintPreview,

			// Edit
			EditCut,
			EditCopy,
			EditPaste,
			EditDelete,
			EditUndo,
			EditRedo,
			EditIndent,
			EditOutdent,
			EditCommentSelection,
			EditUncommentSelection,
			EditMakeLowercase,
			EditMakeUppercase,
			EditDeleteHorizontalWhitespace,
			EditToggleBookmark,
			EditEnableBookmark,
			EditNextBookmark,
			EditPreviousBookmark,
			EditClearBookmarks,

			// Outlining
			OutliningHideSelection,
			OutliningToggleOutliningExpansion,
			OutliningToggleAllOutlining,
			OutliningStopOutlining,
			OutliningStopHidingCurrent,
			OutliningStartAutomaticOutlining,

			// Search
			SearchFindReplace,

			// Tools
			ToolsHighlightingStyleEditor,
			ToolsMacrosCancel,
			ToolsMacrosPause,
			ToolsMacrosRecord,
			ToolsMacrosRun,
			ToolsSingleLineModeDemo,
			ToolsSpellCheck,
			
			// Window
			WindowNoSplits,
			WindowSplitFourWay,
			WindowSplitHorizontally,
			WindowSplitVertically,
			WindowUserMarginVisible,
		}

		/// <summary>
		/// Except for None and Custom, each member name is used in the file name of a definition,
		/// as ActiproSoftware.&lt;name&gt;.xml.
		/// </summary>
		private enum Language {
			None,
			BatchFile,
			CSharp,
			CSS,
			HTML,
			INIFile,
			Java,
			JScript,
			Perl,
			PHP,
			Python,
			VBDotNet,
			VBScript,
			SQL,
			XML,
			Custom,
		}

	}
}
