/*
 * Drives the editor's main window, its find and replace window and the language designer through
 * their private menu items, toolbar buttons and controls, reached by reflection, and checks the
 * text, selection, language and status text each action leaves. A class fixture copies the shipped
 * language definitions into a Languages folder two levels above the executable before the tests
 * run. Any file dialog or message box is answered by a ModalDriver built before the click that
 * opens it; the driver's Done shows that every queued step found its window. Most tests show a
 * fresh window and close it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using TextEditorManager;
using Xunit;

namespace Tests.TextEditor
{
	/// <summary>
	/// Puts the shipped language definitions where MainForm and LanguageDesignerForm look for them,
	/// &lt;exe&gt;\..\..\Languages\ (the exe being the test host here), as the example's build does.
	/// </summary>
	public sealed class LanguagesFixture : IDisposable
	{
		/// <summary>
		/// Set only when the constructor made the folder, so Dispose never deletes a Languages
		/// folder that was already there.
		/// </summary>
		private readonly string createdFolder;

		public LanguagesFixture()
		{
			// GetFullPath resolves the "..\..\" so the result is an absolute path two folders
			// above the executable's folder.
			string folder = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\") + "Languages";
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
				createdFolder = folder;
			}
			// Overwrite is on so a second run replaces the files copied by an earlier one.
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Languages")))
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
		}

		public void Dispose()
		{
			if (createdFolder != null) Directory.Delete(createdFolder, true);
		}
	}

	/// <summary>
	/// xUnit creates one LanguagesFixture for this class before its first test and disposes it
	/// after the last.
	/// </summary>
	public class TextEditorManagerTests : IClassFixture<LanguagesFixture>
	{
		/// <summary>
		/// Holds this test set's input files, such as sample.sql and InvalidDefinition.xml.
		/// </summary>
		private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "024_TextEditorManager");
		private static readonly string Languages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Languages");

		/// <summary>
		/// Looks the field up on the object's runtime type, public or not; a name it cannot find
		/// makes GetField return null and the call throw.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
		}

		private static void Click(Form form, string menuItem)
		{
			// PerformClick raises the menu item's Click event, so the form's own handler runs as
			// it would for a user click.
			Field<MenuItem>(form, menuItem).PerformClick();
		}

		/// <summary>Presses a toolbar button the way the toolbar does: through its ButtonClick event.</summary>
		private static void Press(Form form, string button)
		{
			ToolBarButton b = Field<ToolBarButton>(form, button);
			// OnButtonClick is protected, so it is invoked by reflection on the button's parent
			// toolbar, which raises ButtonClick with this button.
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b.Parent, new object[] { new ToolBarButtonClickEventArgs(b) });
		}

		private static string TempFolder()
		{
			// A new GUID in "N" form gives each call its own folder, so tests never share files.
			string folder = Path.Combine(Path.GetTempPath(), "t024-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		private static MainForm ShowMainForm()
		{
			MainForm form = new MainForm();
			// Showing the form makes it visible before the tests send it clicks.
			form.Show();
			return form;
		}

		[Fact]
		public void OpenEditUndoAndSaveAFile()
		{
			string folder = TempFolder();
			string path = Path.Combine(folder, "sample.sql"), savedPath = Path.Combine(folder, "saved.sql");
			File.Copy(Path.Combine(Data, "sample.sql"), path);
			// Line endings are reduced to \n because the editor's text is compared in that form.
			string original = File.ReadAllText(path).Replace("\r\n", "\n");
			using (MainForm form = ShowMainForm())
			{
				// The driver must exist before the click, because the open dialog runs its own
				// modal loop inside the Click call.
				using (ModalDriver driver = new ModalDriver().ChooseFile(Field<FileDialog>(form, "openFileDialog"), path))
				{
					Click(form, "fileOpenMenuItem");
					Assert.True(driver.Done, string.Join("; ", driver.Messages));
				}
				Assert.Equal(original, form.editor.Text);

				// Moving the caret to the end makes the insert an append.
				form.editor.Caret.Offset = form.editor.Text.Length;
				form.editor.SelectedView.InsertText("-- edited\n");
				Click(form, "editUndoMenuItem");
				Assert.Equal(original, form.editor.Text);
				Click(form, "editRedoMenuItem");
				Assert.Equal(original + "-- edited\n", form.editor.Text);

				// Steps are taken in queue order: the "Saving..." message box is answered first,
				// then the save dialog.
				using (ModalDriver driver = new ModalDriver().MessageBox().ChooseFile(Field<FileDialog>(form, "saveFileDialog"), savedPath))
				{
					Click(form, "fileSaveMenuItem");
					Assert.True(driver.Done, string.Join("; ", driver.Messages));
					Assert.Equal("Saving...", driver.Messages[0]);
				}
				// The saved file has \r\n line endings, although the editor's text uses \n.
				Assert.Equal((original + "-- edited\n").Replace("\n", "\r\n"), File.ReadAllText(savedPath));
				// A successful save clears the document's modified flag.
				Assert.False(form.editor.Document.Modified);
				form.Close();
			}
			// The temp folder is removed only when every assertion before it passes.
			Directory.Delete(folder, true);
		}

		[Fact]
		public void FindAndReplace()
		{
			using (MainForm form = ShowMainForm())
			{
				// Replacing whole word "a" with "count" hits 3 places: one in the first line and
				// two in "a + a".
				form.editor.Text = "int a = 1;\nint b = a + a;\n";
				Click(form, "searchFindMenuItem");
				// The Find menu opens the find window as a form owned by the main form; Single
				// also checks there is exactly one.
				FindReplaceForm find = form.OwnedForms.OfType<FindReplaceForm>().Single();
				StatusBarPanel status = Field<StatusBarPanel>(form, "messagePanel");

				Field<TextBox>(find, "findTextBox").Text = "a";
				Field<TextBox>(find, "replaceTextBox").Text = "count";
				Field<CheckBox>(find, "matchWholeWordCheckBox").Checked = true;
				Field<Button>(find, "replaceAllButton").PerformClick();
				Assert.Equal("int count = 1;\nint b = count + count;\n", form.editor.Text);
				Assert.Equal("3 occurrence(s) replaced.", status.Text);

				form.editor.Caret.Offset = 0;
				Field<TextBox>(find, "findTextBox").Text = "count";
				Field<Button>(find, "findNextButton").PerformClick();
				// "int " is 4 characters, so the first "count" spans offsets 4 to 9.
				Assert.Equal(4, form.editor.SelectedView.Selection.StartOffset);
				Assert.Equal(9, form.editor.SelectedView.Selection.EndOffset);
				Field<TextBox>(find, "replaceTextBox").Text = "n";
				Field<Button>(find, "replaceButton").PerformClick();
				Assert.Equal("int n = 1;\nint b = count + count;\n", form.editor.Text);
				// After the replace, the next match is selected: "int n = 1;\n" is 11 characters
				// plus "int b = " is 8, giving 19.
				Assert.Equal(19, form.editor.SelectedView.Selection.StartOffset);

				Field<TextBox>(find, "findTextBox").Text = "missing";
				Field<Button>(find, "findNextButton").PerformClick();
				Assert.Equal("The text \"missing\" was not found.", status.Text);
				find.Close();
				form.Close();
			}
		}

		[Fact]
		public void SwitchTheLanguage()
		{
			using (MainForm form = ShowMainForm())
			{
				// A new main window starts in C#.
				Assert.Equal("C#", form.editor.Document.Language.Key);
				Assert.True(Field<MenuItem>(form, "languageCSharpMenuItem").Checked);

				Click(form, "languageSQLMenuItem");
				Assert.Equal("SQL", form.editor.Document.Language.Key);
				Assert.True(Field<MenuItem>(form, "languageSQLMenuItem").Checked);
				Assert.False(Field<MenuItem>(form, "languageCSharpMenuItem").Checked);
				// Comment Selection is disabled for SQL and enabled again for C# further down.
				Assert.False(Field<MenuItem>(form, "editCommentSelectionMenuItem").Enabled);
				form.editor.Text = "select name from users -- all";
				// In "select name from users -- all", offset 0 is in "select", 7 in "name" and 23
				// is the first '-' of "--".
				Assert.Equal("ReservedWordToken", form.editor.Document.Tokens.GetTokenAtOffset(0).Key);
				Assert.Equal("IdentifierToken", form.editor.Document.Tokens.GetTokenAtOffset(7).Key);
				Assert.Equal("CommentStartToken", form.editor.Document.Tokens.GetTokenAtOffset(23).Key);

				Click(form, "languageXMLMenuItem");
				Assert.Equal("XML", form.editor.Document.Language.Key);
				Click(form, "languageNoneMenuItem");
				Assert.Equal("PlainText", form.editor.Document.Language.Key);
				Click(form, "languageCSharpMenuItem");
				Assert.True(Field<MenuItem>(form, "editCommentSelectionMenuItem").Enabled);

				// Every shipped definition loads (a broken one would leave the plain language)
				foreach (MenuItem item in Field<MenuItem>(form, "languageMenuItem").MenuItems)
					if (item.Tag != null && (string)item.Tag != "None" && (string)item.Tag != "Custom")
					{
						// Items with no Tag, or tagged None or Custom, are skipped because they
						// load no shipped definition.
						item.PerformClick();
						Assert.NotEqual("PlainText", form.editor.Document.Language.Key);
					}

				// A definition that cannot be read falls back to the plain language
				using (ModalDriver driver = new ModalDriver().ChooseFile(Field<FileDialog>(form, "openFileDialog"), Path.Combine(Data, "InvalidDefinition.xml")))
					Click(form, "languageCustomMenuItem");
				// The Custom item stays checked even though the load fell back to the plain
				// language.
				Assert.Equal("PlainText", form.editor.Document.Language.Key);
				Assert.True(Field<MenuItem>(form, "languageCustomMenuItem").Checked);
				form.Close();
			}
		}

		[Fact]
		public void CommentUncommentIndentAndOutdentTheSelection()
		{
			using (MainForm form = ShowMainForm())
			{
				form.editor.Text = "a();\nb();\nc();";
				form.editor.SelectedView.Selection.SelectRange(1, 6);
				Click(form, "editCommentSelectionMenuItem");
				Assert.Equal("//a();\n//b();\nc();", form.editor.Text);
				Click(form, "editUncommentSelectionMenuItem");
				Assert.Equal("a();\nb();\nc();", form.editor.Text);
				Press(form, "editIndentButton");
				// The toolbar button acts on the same selection as the menu item.
				Assert.Equal("\ta();\n\tb();\nc();", form.editor.Text);
				Click(form, "editOutdentMenuItem");
				Assert.Equal("a();\nb();\nc();", form.editor.Text);

				// A selection ending at the start of a line leaves that line alone
				form.editor.SelectedView.Selection.SelectRange(0, 5);
				Press(form, "editCommentSelectionButton");
				Assert.Equal("//a();\nb();\nc();", form.editor.Text);
				form.Close();
			}
		}

		[Fact]
		public void SetBookmarksAndGoToTheNext()
		{
			using (MainForm form = ShowMainForm())
			{
				form.editor.Text = "line0\nline1\nline2\nline3\n";
				// Turns the caret's offset into its line number, so a bookmark jump can be checked
				// by line.
				Func<int> caretLine = () => form.editor.Document.Lines.IndexOf(form.editor.Caret.Offset);
				form.editor.Caret.Offset = 7;
				Click(form, "editToggleBookmarkMenuItem");
				form.editor.Caret.Offset = 19;
				Press(form, "editToggleBookmarkButton");

				form.editor.Caret.Offset = 0;
				Click(form, "editNextBookmarkMenuItem");
				Assert.Equal(1, caretLine());
				Click(form, "editNextBookmarkMenuItem");
				Assert.Equal(3, caretLine());
				Click(form, "editNextBookmarkMenuItem");
				// Going to the next bookmark from the last one wraps back to the first, and
				// previous wraps the other way.
				Assert.Equal(1, caretLine());
				Click(form, "editPreviousBookmarkMenuItem");
				Assert.Equal(3, caretLine());

				// Toggling again removes the bookmark; a disabled one is skipped
				Click(form, "editToggleBookmarkMenuItem");
				form.editor.Caret.Offset = 7;
				Click(form, "editEnableBookmarkMenuItem");
				form.editor.Caret.Offset = 0;
				Click(form, "editNextBookmarkMenuItem");
				Assert.Equal(0, caretLine());
				Click(form, "editEnableBookmarkMenuItem");
				Click(form, "editClearBookmarksMenuItem");
				// Bookmarks are kept as document indicators, so clearing them leaves none.
				Assert.Empty(form.editor.Document.Indicators);
				form.Close();
			}
		}

		[Fact]
		public void LanguageDesignerLoadsADefinitionAndReportsAnInvalidOne()
		{
			using (LanguageDesignerForm designer = new LanguageDesignerForm())
			{
				designer.Show();
				SyntaxEditor definitionEditor = Field<SyntaxEditor>(designer, "languageDefinitionEditor");
				SyntaxEditor documentEditor = Field<SyntaxEditor>(designer, "documentEditor");
				StatusBar statusBar = Field<StatusBar>(designer, "statusBar");
				// The definition editor itself highlights XML.
				Assert.Equal("XML", definitionEditor.Document.Language.Key);

				using (ModalDriver driver = new ModalDriver().ChooseFile(Field<FileDialog>(designer, "openFileDialog"), Path.Combine(Languages, "ActiproSoftware.SQL.xml")))
				{
					Press(designer, "openXmlLanguageDefinitionToolBarButton");
					Assert.True(driver.Done, string.Join("; ", driver.Messages));
				}
				// Opening a definition applies it to the document editor, here switching it to
				// SQL.
				Assert.Equal("SQL", documentEditor.Document.Language.Key);
				Press(designer, "validateXmlLanguageDefinitionToolBarButton");
				Assert.Equal("There are no validation errors.", statusBar.Text);

				// The error message box comes after the file dialog, so its step is queued second.
				using (ModalDriver driver = new ModalDriver().ChooseFile(Field<FileDialog>(designer, "openFileDialog"), Path.Combine(Data, "InvalidDefinition.xml")).MessageBox())
				{
					Press(designer, "openXmlLanguageDefinitionToolBarButton");
					Assert.True(driver.Done, string.Join("; ", driver.Messages));
					Assert.StartsWith("An error occurred while loading the XML language definition.", driver.Messages[0]);
				}
				// A definition that fails to load leaves the previously loaded language in place.
				Assert.Equal("SQL", documentEditor.Document.Language.Key);
				using (ModalDriver driver = new ModalDriver().MessageBox())
				{
					Press(designer, "validateXmlLanguageDefinitionToolBarButton");
					Assert.True(driver.Done, string.Join("; ", driver.Messages));
					Assert.Contains("Key", driver.Messages[0]);
				}
				// The status bar reports the error count once the message box listing the errors
				// is closed.
				Assert.Equal("2 validation error(s).", statusBar.Text);

				// Unclosed XML makes validation report a parse error instead of schema errors.
				definitionEditor.Text = "<SyntaxLanguage Key=\"X\"";
				using (ModalDriver driver = new ModalDriver().MessageBox())
				{
					Press(designer, "validateXmlLanguageDefinitionToolBarButton");
					Assert.StartsWith("The XML language definition does not conform to XML.", driver.Messages[0]);
				}
				designer.Close();
			}
		}

		[Fact]
		public void SyntaxEditorManagerGivesAnEditorWithCSharpDirectives()
		{
			SyntaxEditorManager manager = new SyntaxEditorManager();
			Assert.NotNull(manager.toolBar);
			Assert.Equal("HTML", manager.editor.Document.Language.Key);
			manager.editor.Text = "<b><% int y; %></b>";
			string[] keys = manager.editor.Document.Tokens.Select(t => t.Key).ToArray();
			Assert.Equal(new[] { "TagStartToken", "TagEndToken", "ASPDirectiveStartToken", "ASPDirectiveDefaultToken", "NativeTypeToken" }, keys.Take(5).ToArray());
			Assert.Contains("ASPDirectiveEndToken", keys);
			Assert.Equal("TagEndToken", keys.Last());
			// The editor is hosted on a form the manager created; that form is never shown here,
			// so it is disposed directly.
			manager.editor.FindForm().Dispose();
		}
	}
}
