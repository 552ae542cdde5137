/*
 * A window with two SyntaxEditor panes: the upper one holds the text of an XML language
 * definition, and the lower one holds a sample document that is highlighted with the language that
 * text describes. Each toolbar button stores an AppAction name in its Tag, and both toolbar
 * handlers parse that name and pass it to ExecuteAppAction. Refresh checks that the upper text is
 * well-formed XML, then writes it to a memory stream and loads it as the lower document's
 * language. Validate runs the same stream through a schema-validating reader. Its events go to
 * ValidationHandler, which adds to the shared message and count fields and puts squiggle
 * indicators on the offending tokens. Those indicators supply the hover tooltips and are what the
 * next, previous and clear actions work on.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Owns both editors and the validation state; the constructor must run before any action,
	/// because it sets languagePath, which validation relies on.
	/// </summary>
	public class LanguageDesignerForm : System.Windows.Forms.Form
	{
		#region Private Members

		/// <summary>
		/// The full path two directory levels above the executable's folder, ending in a separator,
		/// so file names can be appended directly.
		/// </summary>
		private string projectPath;
		/// <summary>
		/// The Languages folder under the project path, holding the starting XML definition and the
		/// XSD used for validation.
		/// </summary>
		private string languagePath;
		/// <summary>
		/// Null means no validation event has arrived since the last reset; otherwise it holds
		/// every message received, one per line.
		/// </summary>
		private string validationMessage;
		/// <summary>
		/// Counts both errors and warnings, because ValidationHandler increments it for every
		/// event.
		/// </summary>
		private int validationErrorCount;

		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Panel languageDefinitionPanel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor languageDefinitionEditor;
		private System.Windows.Forms.ToolBar languageDefinitionToolBar;
		private System.Windows.Forms.ToolBarButton openXmlLanguageDefinitionToolBarButton;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ToolBarButton saveXmlLanguageDefinitionToolBarButton;
		private System.Windows.Forms.Panel documentPanel;
		private System.Windows.Forms.ToolBar documentToolBar;
		private System.Windows.Forms.ToolBarButton openDocumentToolBarButton;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor documentEditor;
		private System.Windows.Forms.ToolBarButton refreshLanguageDefinitionToolBarButton;
		private System.Windows.Forms.ToolBarButton validateXmlLanguageDefinitionToolBarButton;
		private System.Windows.Forms.ToolBarButton separatorToolBarButton;
		private System.Windows.Forms.ToolBarButton goToNextErrorToolBarButton;
		private System.Windows.Forms.ToolBarButton goToPreviousErrorToolBarButton;
		private System.Windows.Forms.ToolBarButton clearErrorsToolBarButton;
		private System.Windows.Forms.ToolBarButton separator2ToolBarButton;
		private System.Windows.Forms.StatusBar statusBar;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Private Enums

		/// <summary>
		/// Member names must match the button Tag strings exactly, since Enum.Parse here is
		/// case-sensitive and throws on an unknown name.
		/// </summary>
		private enum AppAction
		{
			EditClearErrors,
			EditGoToNextError,
			EditGoToPreviousError,
			EditRefreshLanguageDefinition,
			EditValidateXmlLanguageDefinition,
			FileOpenDocument,
			FileOpenXmlLanguageDefinition,
			FileSaveXmlLanguageDefinition,
		}
		#endregion
		public LanguageDesignerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Get the full path to the project directory and the directory containing the languages
			projectPath = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + @"\..\..\");
			// For example, if the executable runs from bin\Debug, this points at the Languages
			// folder beside bin.
			languagePath = projectPath + @"Languages\";

			// Initial state
			languageDefinitionEditor.Document.LoadLanguageFromXml(languagePath + "ActiproSoftware.XML.xml", SyntaxLanguageRegistrationFlags.None);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LanguageDesignerForm));
			ActiproSoftware.SyntaxEditor.Document document2 = new ActiproSoftware.SyntaxEditor.Document();
			this.languageDefinitionEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.languageDefinitionPanel = new System.Windows.Forms.Panel();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.languageDefinitionToolBar = new System.Windows.Forms.ToolBar();
			this.openXmlLanguageDefinitionToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.saveXmlLanguageDefinitionToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.separatorToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.validateXmlLanguageDefinitionToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.separator2ToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.goToNextErrorToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.goToPreviousErrorToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.clearErrorsToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.splitter = new System.Windows.Forms.Splitter();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.documentPanel = new System.Windows.Forms.Panel();
			this.documentEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.documentToolBar = new System.Windows.Forms.ToolBar();
			this.openDocumentToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.refreshLanguageDefinitionToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.languageDefinitionPanel.SuspendLayout();
			this.documentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// languageDefinitionEditor
			// 
			this.languageDefinitionEditor.AllowDrop = true;
			this.languageDefinitionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			document1.LineModificationMarkingEnabled = true;
			this.languageDefinitionEditor.Document = document1;
			this.languageDefinitionEditor.LineNumberMarginVisible = true;
			this.languageDefinitionEditor.Location = new System.Drawing.Point(0, 23);
			this.languageDefinitionEditor.Name = "languageDefinitionEditor";
			this.languageDefinitionEditor.Size = new System.Drawing.Size(752, 187);
			this.languageDefinitionEditor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
			this.languageDefinitionEditor.TabIndex = 2;
			this.languageDefinitionEditor.TokenMouseHover += new ActiproSoftware.SyntaxEditor.TokenMouseEventHandler(this.languageDefinitionEditor_TokenMouseHover);
			// 
			// languageDefinitionPanel
			// 
			this.languageDefinitionPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.languageDefinitionEditor,
																								  this.statusBar,
																								  this.languageDefinitionToolBar});
			this.languageDefinitionPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.languageDefinitionPanel.Name = "languageDefinitionPanel";
			this.languageDefinitionPanel.Size = new System.Drawing.Size(752, 232);
			this.languageDefinitionPanel.TabIndex = 3;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 210);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(752, 22);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 7;
			// 
			// languageDefinitionToolBar
			// 
			this.languageDefinitionToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.languageDefinitionToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										  this.openXmlLanguageDefinitionToolBarButton,
																										  this.saveXmlLanguageDefinitionToolBarButton,
																										  this.separatorToolBarButton,
																										  this.validateXmlLanguageDefinitionToolBarButton,
																										  this.separator2ToolBarButton,
																										  this.goToPreviousErrorToolBarButton,
																										  this.goToNextErrorToolBarButton,
																										  this.clearErrorsToolBarButton});
			this.languageDefinitionToolBar.ButtonSize = new System.Drawing.Size(22, 22);
			this.languageDefinitionToolBar.Divider = false;
			this.languageDefinitionToolBar.DropDownArrows = true;
			this.languageDefinitionToolBar.ImageList = this.imageList;
			this.languageDefinitionToolBar.Name = "languageDefinitionToolBar";
			this.languageDefinitionToolBar.ShowToolTips = true;
			this.languageDefinitionToolBar.Size = new System.Drawing.Size(752, 23);
			this.languageDefinitionToolBar.TabIndex = 0;
			this.languageDefinitionToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.languageDefinitionToolBar_ButtonClick);
			// 
			// openXmlLanguageDefinitionToolBarButton
			// 
			this.openXmlLanguageDefinitionToolBarButton.ImageIndex = 0;
			this.openXmlLanguageDefinitionToolBarButton.Tag = "FileOpenXmlLanguageDefinition";
			this.openXmlLanguageDefinitionToolBarButton.ToolTipText = "Open XML Language Definition";
			// 
			// saveXmlLanguageDefinitionToolBarButton
			// 
			this.saveXmlLanguageDefinitionToolBarButton.ImageIndex = 1;
			this.saveXmlLanguageDefinitionToolBarButton.Tag = "FileSaveXmlLanguageDefinition";
			this.saveXmlLanguageDefinitionToolBarButton.ToolTipText = "Save XML Language Definition";
			// 
			// separatorToolBarButton
			// 
			this.separatorToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// validateXmlLanguageDefinitionToolBarButton
			// 
			this.validateXmlLanguageDefinitionToolBarButton.ImageIndex = 3;
			this.validateXmlLanguageDefinitionToolBarButton.Tag = "EditValidateXmlLanguageDefinition";
			this.validateXmlLanguageDefinitionToolBarButton.ToolTipText = "Validate Against Language Definition Schema";
			// 
			// separator2ToolBarButton
			// 
			this.separator2ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// goToNextErrorToolBarButton
			// 
			this.goToNextErrorToolBarButton.ImageIndex = 5;
			this.goToNextErrorToolBarButton.Tag = "EditGoToNextError";
			this.goToNextErrorToolBarButton.ToolTipText = "Go To Next Error";
			// 
			// goToPreviousErrorToolBarButton
			// 
			this.goToPreviousErrorToolBarButton.ImageIndex = 4;
			this.goToPreviousErrorToolBarButton.Tag = "EditGoToPreviousError";
			this.goToPreviousErrorToolBarButton.ToolTipText = "Go To Previous Error";
			// 
			// clearErrorsToolBarButton
			// 
			this.clearErrorsToolBarButton.ImageIndex = 6;
			this.clearErrorsToolBarButton.Tag = "EditClearErrors";
			this.clearErrorsToolBarButton.ToolTipText = "Clear Errors";
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 232);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(752, 7);
			this.splitter.TabIndex = 4;
			this.splitter.TabStop = false;
			// 
			// documentPanel
			// 
			this.documentPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.documentEditor,
																						this.documentToolBar});
			this.documentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentPanel.Location = new System.Drawing.Point(0, 239);
			this.documentPanel.Name = "documentPanel";
			this.documentPanel.Size = new System.Drawing.Size(752, 327);
			this.documentPanel.TabIndex = 5;
			// 
			// documentEditor
			// 
			this.documentEditor.AllowDrop = true;
			this.documentEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			document2.LineModificationMarkingEnabled = true;
			this.documentEditor.Document = document2;
			this.documentEditor.Location = new System.Drawing.Point(0, 23);
			this.documentEditor.Name = "documentEditor";
			this.documentEditor.Size = new System.Drawing.Size(752, 304);
			this.documentEditor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
			this.documentEditor.TabIndex = 5;
			// 
			// documentToolBar
			// 
			this.documentToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.documentToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.openDocumentToolBarButton,
																								this.refreshLanguageDefinitionToolBarButton});
			this.documentToolBar.ButtonSize = new System.Drawing.Size(22, 22);
			this.documentToolBar.Divider = false;
			this.documentToolBar.DropDownArrows = true;
			this.documentToolBar.ImageList = this.imageList;
			this.documentToolBar.Name = "documentToolBar";
			this.documentToolBar.ShowToolTips = true;
			this.documentToolBar.Size = new System.Drawing.Size(752, 23);
			this.documentToolBar.TabIndex = 4;
			this.documentToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.documentToolBar_ButtonClick);
			// 
			// openDocumentToolBarButton
			// 
			this.openDocumentToolBarButton.ImageIndex = 0;
			this.openDocumentToolBarButton.Tag = "FileOpenDocument";
			this.openDocumentToolBarButton.ToolTipText = "Open Document";
			// 
			// refreshLanguageDefinitionToolBarButton
			// 
			this.refreshLanguageDefinitionToolBarButton.ImageIndex = 2;
			this.refreshLanguageDefinitionToolBarButton.Tag = "EditRefreshLanguageDefinition";
			this.refreshLanguageDefinitionToolBarButton.ToolTipText = "Refresh Language Definition";
			// 
			// LanguageDesignerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 566);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.documentPanel,
																		  this.splitter,
																		  this.languageDefinitionPanel});
			this.Name = "LanguageDesignerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Language Designer";
			this.languageDefinitionPanel.ResumeLayout(false);
			this.documentPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control and Menu Event Handlers
		private void documentToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Turns the button's Tag string into an action, so adding a button only needs a Tag
			// naming an existing AppAction member.
			AppAction action = (AppAction)Enum.Parse(typeof(AppAction), e.Button.Tag.ToString());
			this.ExecuteAppAction(action);
		}

		private void languageDefinitionToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			AppAction action = (AppAction)Enum.Parse(typeof(AppAction), e.Button.Tag.ToString());
			this.ExecuteAppAction(action);		
		}

		private void languageDefinitionEditor_TokenMouseHover(object sender, ActiproSoftware.SyntaxEditor.TokenMouseEventArgs e)
		{
			// Get the indicator
			SpanIndicator[] indicators = languageDefinitionEditor.Document.Indicators.GetSpanIndicatorsForOffset(e.Token.StartOffset);
			// Only the first indicator at the token's start offset supplies the tooltip; its Tag
			// is the validation message stored by ValidationHandler.
			if (indicators != null)
				e.ToolTipText = indicators[0].Tag.ToString();
		}
		#endregion

		#region Public Event Handler Methods
		/// <summary>
		/// Handles validation errors for the language definition.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		public void ValidationHandler(object sender, ValidationEventArgs e)
		{
			validationErrorCount++;
			// The first message is stored as is, and later ones are appended with CRLF so the
			// summary box shows one per line.
			if(validationMessage == null)
				validationMessage = e.Message;
			else
				validationMessage = validationMessage + "\r\n" + e.Message;

			// Parse out the line/char number of the error
			int openParenIndex = e.Message.LastIndexOf("(");
			int closeParenIndex = e.Message.LastIndexOf(")");
			if ((openParenIndex != -1) && (closeParenIndex != -1))
			{
				int commaIndex = e.Message.IndexOf(",", openParenIndex);
				Position position = Position.Zero;
				position.Line = int.Parse(e.Message.Substring(openParenIndex + 1, commaIndex - openParenIndex - 1)) - 1;
				position.Character = int.Parse(e.Message.Substring(commaIndex + 1, closeParenIndex - commaIndex - 1)) - 1;
				// The position becomes a document offset, and the token at that offset decides the
				// span, so the squiggle covers the whole token rather than one character.
				int offset = languageDefinitionEditor.Document.PositionToOffset(position);
				Token token = languageDefinitionEditor.Document.Tokens.GetTokenAtOffset(offset);
				SpanIndicator spanIndicator = null;

				// Append a squiggle line error in the document
				switch(e.Severity)
				{
					// Errors are drawn red and warnings blue, but both use the name
					// "ErrorIndicator", so next and previous navigation visits both kinds.
					case XmlSeverityType.Error:
						spanIndicator = new SquiggleLineIndicator("ErrorIndicator", 1, Color.Red);
						spanIndicator.Tag = e.Message;
						languageDefinitionEditor.Document.Indicators.Add(spanIndicator, token.StartOffset, token.Length);
						break;
					case XmlSeverityType.Warning:
						spanIndicator = new SquiggleLineIndicator("ErrorIndicator", 1, Color.Blue);
						spanIndicator.Tag = e.Message;
						languageDefinitionEditor.Document.Indicators.Add(spanIndicator, token.StartOffset, token.Length);
						break;
				}
			}
		}
		#endregion

		#region Private Utility Methods
		/// <summary>
		/// Executes the specified action.
		/// </summary>
		/// <param name="action">The application action to execute.</param>
		private void ExecuteAppAction(AppAction action)
		{
			switch (action)
			{
				case AppAction.EditRefreshLanguageDefinition:
					try
					{
						this.Cursor = Cursors.WaitCursor;

						// Load the XML
						XmlDocument xmlDocument = new XmlDocument();
						// With a null resolver, parsing does not fetch any external DTDs or
						// entities.
						xmlDocument.XmlResolver = null;

						// The parsed document is only a well-formedness check and is not used
						// afterwards; on failure, break leaves the switch and the finally block
						// still restores the cursor.
						try	{ xmlDocument.LoadXml(languageDefinitionEditor.Text); }
						catch (Exception err)
						{
							MessageBox.Show("The XML language definition does not conform to XML.\r\n\r\n" + err.Message, "XML Error");
							break;
						}

						try
						{
							// Get a stream
							MemoryStream stream = this.GetLanguageDefinitionStream();

							// Load the definition into the document editor
							Console.WriteLine("Load from XML...");
							DateTime startTime = DateTime.Now;
							// Loads from the stream rather than a file, so unsaved edits in the
							// upper pane take effect at once.
							documentEditor.Document.LoadLanguageFromXml(stream, SyntaxLanguageRegistrationFlags.None);
							Console.WriteLine("Load complete: " + (DateTime.Now - startTime));
						}
						catch(Exception err)
						{
							MessageBox.Show("An error occurred while loading the XML language definition.\r\n\r\n" + err.Message, "Language Definition Error");
							break;
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
					break;			
				case AppAction.EditClearErrors:
					// Removes every indicator in the upper document, not only those added by
					// validation.
					languageDefinitionEditor.Document.Indicators.Clear();
					break;			
				case AppAction.EditGoToNextError:
					// Moves the caret to the next indicator named "ErrorIndicator", which covers
					// both error and warning squiggles.
					languageDefinitionEditor.SelectedView.GotoNextSpanIndicator("ErrorIndicator");
					break;			
				case AppAction.EditGoToPreviousError:
					languageDefinitionEditor.SelectedView.GotoPreviousSpanIndicator("ErrorIndicator");
					break;			
				case AppAction.EditValidateXmlLanguageDefinition:
					try
					{
						this.Cursor = Cursors.WaitCursor;
						statusBar.Text = "Starting XSD validation...";
						// The message and count are reset before each run so results from an
						// earlier validation do not add up.
						this.validationMessage = null;
						this.validationErrorCount = 0;

						// Clear existing indicators
						languageDefinitionEditor.Document.Indicators.Clear();

						// Load the XML
						XmlDocument xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;

						try	{ xmlDocument.LoadXml(languageDefinitionEditor.Text); }
						catch (Exception err)
						{
							statusBar.Text = err.Message;
							MessageBox.Show("The XML language definition does not conform to XML.\r\n\r\n" + err.Message, "XML Error");
							break;
						}

						// Get a stream
						MemoryStream stream = this.GetLanguageDefinitionStream();

						// Validate
						// Using the .NET Framework's XmlValidatingReader on the given language definition
						XmlValidatingReader xmlValidatingReader = new XmlValidatingReader(stream, XmlNodeType.Element, null);
						// The schema file is read from the Languages folder; a null namespace
						// argument takes the target namespace from the XSD itself.
						xmlValidatingReader.Schemas.Add(null, languagePath + "ActiproSoftware.SyntaxEditor.LanguageDefinition.xsd");					
						xmlValidatingReader.ValidationType = ValidationType.Schema;
						xmlValidatingReader.ValidationEventHandler += new ValidationEventHandler(this.ValidationHandler);

						// Reading to the end is what drives validation; each problem calls
						// ValidationHandler while Read is running.
						while (xmlValidatingReader.Read())		{}

						// Show the message confirming an error or no errors
						if (validationMessage != null)
						{
							// The count and message box appear only when at least one event
							// occurred; warnings count as well.
							statusBar.Text = this.validationErrorCount + " validation error(s).";
							MessageBox.Show(validationMessage);
						}
						else
							statusBar.Text = "There are no validation errors.";
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
					break;			
				case AppAction.FileOpenDocument:
					this.openFileDialog.Filter = "Document (*.*)|*.*";	
					// Cancelling returns straight away and leaves the lower editor unchanged.
					if (this.openFileDialog.ShowDialog() == DialogResult.Cancel) return;
					documentEditor.Document.LoadFile(this.openFileDialog.FileName);
					break;			
				case AppAction.FileOpenXmlLanguageDefinition:
					this.openFileDialog.Filter = "XML Language Definitions (*.xml)|*.xml";	
					if (openFileDialog.ShowDialog() == DialogResult.Cancel) return;
					// Copies the opened name so the next save offers the same file by default.
					this.saveFileDialog.FileName = this.openFileDialog.FileName;
					languageDefinitionEditor.Document.LoadFile(this.openFileDialog.FileName);
					// Re-enters this method so the newly opened definition is applied to the lower
					// editor straight away.
					this.ExecuteAppAction(AppAction.EditRefreshLanguageDefinition);
					break;			
				case AppAction.FileSaveXmlLanguageDefinition:
					this.saveFileDialog.Filter = "XML Language Definitions (*.xml)|*.xml";	
					if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
					// Saves the editor text with CRLF line endings, whatever endings the loaded
					// file had.
					languageDefinitionEditor.Document.SaveFile(this.saveFileDialog.FileName, LineEndStyle.Windows);
					break;	
			}		
		}

		/// <summary>
		/// Builds a fresh stream from the upper editor's text; the caller owns it.
		/// </summary>
		private MemoryStream GetLanguageDefinitionStream()
		{
			MemoryStream stream = new MemoryStream();
			// Encoding.Default uses the system ANSI code page, not UTF-8.
			StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
			streamWriter.Write(languageDefinitionEditor.Text);
			// Flush pushes the writer's buffered text into the stream; the writer is not disposed,
			// because that would close the stream as well.
			streamWriter.Flush();
			streamWriter = null;
			// Rewinding to the start lets readers see the text from its first byte.
			stream.Position = 0;

			return stream;
		}
		#endregion
	}
}
