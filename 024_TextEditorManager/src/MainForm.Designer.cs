using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// The designer piece of MainForm: menus, toolbar, editor, property grid, console box and status
	/// bar, and the handlers that route them to ExecuteAppAction and the language loaders.
	/// </summary>
	public partial class MainForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Menu items and toolbar buttons carry the name of their AppAction (or Language) in Tag.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new ActiproSoftware.WinUICore.OwnerDrawMainMenu();
			this.fileMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileNewMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileOpenMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileSaveMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileSeparatorMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileSaveAsHtmlMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileSaveAsRtfMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.menuItem2 = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.filePageSetupMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.filePrintPreviewMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.filePrintMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.menuItem3 = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileAutoLoadLanguageExampleTextMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.menuItem4 = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.fileExitMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editUndoMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editRedoMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editSeparatorMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editCutMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editCopyMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editPasteMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editDeleteMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editSeparator2MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editIndentMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editOutdentMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editCommentSelectionMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editUncommentSelectionMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editMakeUppercaseMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editMakeLowercaseMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editDeleteHorizontalWhitespaceMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editSeparator3MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editBookmarksMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editToggleBookmarkMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editEnableBookmarkMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editNextBookmarkMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editPreviousBookmarkMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.editClearBookmarksMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.searchMenu = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.searchFindMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageNoneMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageBatchFileMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageCSharpMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageCSSMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageHTMLMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageINIFileMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageJavaMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageJScriptMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languagePerlMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languagePHPMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languagePythonMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageSQLMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageVBDotNetMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageVBScriptMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageXMLMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageBar1MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageCustomMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageLoadFromEncryptedXmlMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageSaveToEncryptedXmlMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.menuItem5 = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.languageDynamicallyCreateMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningHideSelectionMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningToggleOutliningExpansionMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningToggleAllOutliningMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningStopOutliningMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningStopHidingCurrentMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.outliningStartAutomaticOutliningMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsHighlightingStyleEditorMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsBarMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMacrosMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMacrosRunMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMacrosRecordMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMacrosPauseMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsMacrosCancelMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsBar2MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.singleLineModeDemoMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolsSpellCheckMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowSplitHorizontallyMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowSplitVerticallyMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowSplitFourWayMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowNoSplitsMenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.menuItem1 = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.windowUserMarginVisible = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.fileNewButton = new System.Windows.Forms.ToolBarButton();
			this.fileOpenButton = new System.Windows.Forms.ToolBarButton();
			this.fileSaveButton = new System.Windows.Forms.ToolBarButton();
			this.separator1 = new System.Windows.Forms.ToolBarButton();
			this.editCutButton = new System.Windows.Forms.ToolBarButton();
			this.editCopyButton = new System.Windows.Forms.ToolBarButton();
			this.editPasteButton = new System.Windows.Forms.ToolBarButton();
			this.editDeleteButton = new System.Windows.Forms.ToolBarButton();
			this.separator2 = new System.Windows.Forms.ToolBarButton();
			this.editUndoButton = new System.Windows.Forms.ToolBarButton();
			this.editRedoButton = new System.Windows.Forms.ToolBarButton();
			this.separator3 = new System.Windows.Forms.ToolBarButton();
			this.editToggleBookmarkButton = new System.Windows.Forms.ToolBarButton();
			this.editNextBookmarkButton = new System.Windows.Forms.ToolBarButton();
			this.editPreviousBookmarkButton = new System.Windows.Forms.ToolBarButton();
			this.editClearBookmarksButton = new System.Windows.Forms.ToolBarButton();
			this.separator4 = new System.Windows.Forms.ToolBarButton();
			this.filePrintButton = new System.Windows.Forms.ToolBarButton();
			this.filePrintPreviewButton = new System.Windows.Forms.ToolBarButton();
			this.separator5 = new System.Windows.Forms.ToolBarButton();
			this.editIndentButton = new System.Windows.Forms.ToolBarButton();
			this.editOutdentButton = new System.Windows.Forms.ToolBarButton();
			this.separator6 = new System.Windows.Forms.ToolBarButton();
			this.editCommentSelectionButton = new System.Windows.Forms.ToolBarButton();
			this.editUncommentSelectionButton = new System.Windows.Forms.ToolBarButton();
			this.separator7 = new System.Windows.Forms.ToolBarButton();
			this.toolsMacrosRunButton = new System.Windows.Forms.ToolBarButton();
			this.toolsMacrosRecordButton = new System.Windows.Forms.ToolBarButton();
			this.toolsMacrosPauseButton = new System.Windows.Forms.ToolBarButton();
			this.toolsMacrosCancelButton = new System.Windows.Forms.ToolBarButton();
			this.separator8 = new System.Windows.Forms.ToolBarButton();
			this.toolsSpellCheckButton = new System.Windows.Forms.ToolBarButton();
			this.searchFindReplaceButton = new System.Windows.Forms.ToolBarButton();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.messagePanel = new System.Windows.Forms.StatusBarPanel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.controlContainerPanel = new System.Windows.Forms.Panel();
			this.editor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.consoleTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.messagePanel)).BeginInit();
			this.controlContainerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.fileMenuItem,
														this.editMenuItem,
														this.searchMenu,
														this.languageMenuItem,
														this.outliningMenuItem,
														this.toolsMenuItem,
														this.windowMenuItem});
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.fileNewMenuItem,
														this.fileOpenMenuItem,
														this.fileSaveMenuItem,
														this.fileSeparatorMenuItem,
														this.fileSaveAsHtmlMenuItem,
														this.fileSaveAsRtfMenuItem,
														this.menuItem2,
														this.filePageSetupMenuItem,
														this.filePrintPreviewMenuItem,
														this.filePrintMenuItem,
														this.menuItem3,
														this.fileAutoLoadLanguageExampleTextMenuItem,
														this.menuItem4,
														this.fileExitMenuItem});
			this.fileMenuItem.Text = "&File";
			this.editMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.editUndoMenuItem,
														this.editRedoMenuItem,
														this.editSeparatorMenuItem,
														this.editCutMenuItem,
														this.editCopyMenuItem,
														this.editPasteMenuItem,
														this.editDeleteMenuItem,
														this.editSeparator2MenuItem,
														this.editIndentMenuItem,
														this.editOutdentMenuItem,
														this.editCommentSelectionMenuItem,
														this.editUncommentSelectionMenuItem,
														this.editMakeUppercaseMenuItem,
														this.editMakeLowercaseMenuItem,
														this.editDeleteHorizontalWhitespaceMenuItem,
														this.editSeparator3MenuItem,
														this.editBookmarksMenuItem});
			this.editMenuItem.Text = "&Edit";
			this.searchMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.searchFindMenuItem});
			this.searchMenu.Text = "&Search";
			this.languageMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.languageNoneMenuItem,
														this.languageBatchFileMenuItem,
														this.languageCSharpMenuItem,
														this.languageCSSMenuItem,
														this.languageHTMLMenuItem,
														this.languageINIFileMenuItem,
														this.languageJavaMenuItem,
														this.languageJScriptMenuItem,
														this.languagePerlMenuItem,
														this.languagePHPMenuItem,
														this.languagePythonMenuItem,
														this.languageSQLMenuItem,
														this.languageVBDotNetMenuItem,
														this.languageVBScriptMenuItem,
														this.languageXMLMenuItem,
														this.languageBar1MenuItem,
														this.languageCustomMenuItem,
														this.languageLoadFromEncryptedXmlMenuItem,
														this.languageSaveToEncryptedXmlMenuItem,
														this.menuItem5,
														this.languageDynamicallyCreateMenuItem});
			this.languageMenuItem.Text = "&Language";
			this.outliningMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.outliningHideSelectionMenuItem,
														this.outliningToggleOutliningExpansionMenuItem,
														this.outliningToggleAllOutliningMenuItem,
														this.outliningStopOutliningMenuItem,
														this.outliningStopHidingCurrentMenuItem,
														this.outliningStartAutomaticOutliningMenuItem});
			this.outliningMenuItem.Text = "&Outlining";
			this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.toolsHighlightingStyleEditorMenuItem,
														this.toolsBarMenuItem,
														this.toolsMacrosMenuItem,
														this.toolsBar2MenuItem,
														this.singleLineModeDemoMenuItem,
														this.toolsSpellCheckMenuItem});
			this.toolsMenuItem.Text = "&Tools";
			this.windowMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.windowSplitHorizontallyMenuItem,
														this.windowSplitVerticallyMenuItem,
														this.windowSplitFourWayMenuItem,
														this.windowNoSplitsMenuItem,
														this.menuItem1,
														this.windowUserMarginVisible});
			this.windowMenuItem.Text = "&Window";
			this.fileNewMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.fileNewMenuItem.Tag = "FileNew";
			this.fileNewMenuItem.Text = "&New";
			this.fileNewMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.fileOpenMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.fileOpenMenuItem.Tag = "FileOpen";
			this.fileOpenMenuItem.Text = "&Open...";
			this.fileOpenMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.fileSaveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.fileSaveMenuItem.Tag = "FileSave";
			this.fileSaveMenuItem.Text = "&Save...";
			this.fileSaveMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.fileSeparatorMenuItem.Text = "-";
			this.fileSaveAsHtmlMenuItem.Tag = "FileSaveAsHtml";
			this.fileSaveAsHtmlMenuItem.Text = "Save As &HTML";
			this.fileSaveAsHtmlMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.fileSaveAsRtfMenuItem.Tag = "FileSaveAsRtf";
			this.fileSaveAsRtfMenuItem.Text = "Save As &RTF";
			this.fileSaveAsRtfMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.menuItem2.Text = "-";
			this.filePageSetupMenuItem.Tag = "FilePageSetup";
			this.filePageSetupMenuItem.Text = "Page Set&up...";
			this.filePageSetupMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.filePrintPreviewMenuItem.Tag = "FilePrintPreview";
			this.filePrintPreviewMenuItem.Text = "Print Pre&view...";
			this.filePrintPreviewMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.filePrintMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.filePrintMenuItem.Tag = "FilePrint";
			this.filePrintMenuItem.Text = "&Print...";
			this.filePrintMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.menuItem3.Text = "-";
			this.fileAutoLoadLanguageExampleTextMenuItem.Text = "&Auto-load Language Example Text";
			this.fileAutoLoadLanguageExampleTextMenuItem.Click += new System.EventHandler(this.fileAutoLoadLanguageExampleTextMenuItem_Click);
			this.menuItem4.Text = "-";
			this.fileExitMenuItem.Text = "E&xit";
			this.fileExitMenuItem.Click += new System.EventHandler(this.fileExitMenuItem_Click);
			this.editUndoMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.editUndoMenuItem.Tag = "EditUndo";
			this.editUndoMenuItem.Text = "&Undo";
			this.editUndoMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editRedoMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.editRedoMenuItem.Tag = "EditRedo";
			this.editRedoMenuItem.Text = "&Redo";
			this.editRedoMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editSeparatorMenuItem.Text = "-";
			this.editCutMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.editCutMenuItem.Tag = "EditCut";
			this.editCutMenuItem.Text = "Cu&t";
			this.editCutMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editCopyMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.editCopyMenuItem.Tag = "EditCopy";
			this.editCopyMenuItem.Text = "&Copy";
			this.editCopyMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editPasteMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.editPasteMenuItem.Tag = "EditPaste";
			this.editPasteMenuItem.Text = "&Paste";
			this.editPasteMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editDeleteMenuItem.Tag = "EditDelete";
			this.editDeleteMenuItem.Text = "&Delete";
			this.editDeleteMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editSeparator2MenuItem.Text = "-";
			this.editIndentMenuItem.Tag = "EditIndent";
			this.editIndentMenuItem.Text = "&Indent";
			this.editIndentMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editOutdentMenuItem.Tag = "EditOutdent";
			this.editOutdentMenuItem.Text = "&Outdent";
			this.editOutdentMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editCommentSelectionMenuItem.Tag = "EditCommentSelection";
			this.editCommentSelectionMenuItem.Text = "Co&mment Selection";
			this.editCommentSelectionMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editUncommentSelectionMenuItem.Tag = "EditUncommentSelection";
			this.editUncommentSelectionMenuItem.Text = "U&ncomment Selection";
			this.editUncommentSelectionMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editMakeUppercaseMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
			this.editMakeUppercaseMenuItem.Tag = "EditMakeUppercase";
			this.editMakeUppercaseMenuItem.Text = "Make Upp&ercase";
			this.editMakeUppercaseMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editMakeLowercaseMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.editMakeLowercaseMenuItem.Tag = "EditMakeLowercase";
			this.editMakeLowercaseMenuItem.Text = "Make &Lowercase";
			this.editMakeLowercaseMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editDeleteHorizontalWhitespaceMenuItem.Tag = "EditDeleteHorizontalWhitespace";
			this.editDeleteHorizontalWhitespaceMenuItem.Text = "Delete &Horizontal Whitespace";
			this.editDeleteHorizontalWhitespaceMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editSeparator3MenuItem.Text = "-";
			this.editBookmarksMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.editToggleBookmarkMenuItem,
														this.editEnableBookmarkMenuItem,
														this.editNextBookmarkMenuItem,
														this.editPreviousBookmarkMenuItem,
														this.editClearBookmarksMenuItem});
			this.editBookmarksMenuItem.Text = "&Bookmarks";
			this.editToggleBookmarkMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlF2;
			this.editToggleBookmarkMenuItem.Tag = "EditToggleBookmark";
			this.editToggleBookmarkMenuItem.Text = "&Toggle Bookmark";
			this.editToggleBookmarkMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editEnableBookmarkMenuItem.Tag = "EditEnableBookmark";
			this.editEnableBookmarkMenuItem.Text = "&Enable Bookmark";
			this.editEnableBookmarkMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editNextBookmarkMenuItem.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.editNextBookmarkMenuItem.Tag = "EditNextBookmark";
			this.editNextBookmarkMenuItem.Text = "&Next Bookmark";
			this.editNextBookmarkMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editPreviousBookmarkMenuItem.Shortcut = System.Windows.Forms.Shortcut.ShiftF2;
			this.editPreviousBookmarkMenuItem.Tag = "EditPreviousBookmark";
			this.editPreviousBookmarkMenuItem.Text = "&Previous Bookmark";
			this.editPreviousBookmarkMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.editClearBookmarksMenuItem.Tag = "EditClearBookmarks";
			this.editClearBookmarksMenuItem.Text = "&Clear Bookmarks";
			this.editClearBookmarksMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.searchFindMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.searchFindMenuItem.Tag = "SearchFindReplace";
			this.searchFindMenuItem.Text = "&Find/Replace...";
			this.searchFindMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.languageNoneMenuItem.Tag = "None";
			this.languageNoneMenuItem.Text = "&None";
			this.languageNoneMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageBatchFileMenuItem.Tag = "BatchFile";
			this.languageBatchFileMenuItem.Text = "&Batch File";
			this.languageBatchFileMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageCSharpMenuItem.Tag = "CSharp";
			this.languageCSharpMenuItem.Text = "&C#";
			this.languageCSharpMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageCSSMenuItem.Tag = "CSS";
			this.languageCSSMenuItem.Text = "C&SS";
			this.languageCSSMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageHTMLMenuItem.Tag = "HTML";
			this.languageHTMLMenuItem.Text = "&HTML";
			this.languageHTMLMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageINIFileMenuItem.Tag = "INIFile";
			this.languageINIFileMenuItem.Text = "&INI File";
			this.languageINIFileMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageJavaMenuItem.Tag = "Java";
			this.languageJavaMenuItem.Text = "&Java";
			this.languageJavaMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageJScriptMenuItem.Tag = "JScript";
			this.languageJScriptMenuItem.Text = "J&Script";
			this.languageJScriptMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languagePerlMenuItem.Tag = "Perl";
			this.languagePerlMenuItem.Text = "&Perl";
			this.languagePerlMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languagePHPMenuItem.Tag = "PHP";
			this.languagePHPMenuItem.Text = "P&HP";
			this.languagePHPMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languagePythonMenuItem.Tag = "Python";
			this.languagePythonMenuItem.Text = "P&ython";
			this.languagePythonMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageSQLMenuItem.Tag = "SQL";
			this.languageSQLMenuItem.Text = "S&QL";
			this.languageSQLMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageVBDotNetMenuItem.Tag = "VBDotNet";
			this.languageVBDotNetMenuItem.Text = "&VB.NET";
			this.languageVBDotNetMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageVBScriptMenuItem.Tag = "VBScript";
			this.languageVBScriptMenuItem.Text = "VB&Script";
			this.languageVBScriptMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageXMLMenuItem.Tag = "XML";
			this.languageXMLMenuItem.Text = "&XML";
			this.languageXMLMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageBar1MenuItem.Text = "-";
			this.languageCustomMenuItem.Tag = "Custom";
			this.languageCustomMenuItem.Text = "Custom XML &Definition...";
			this.languageCustomMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
			this.languageLoadFromEncryptedXmlMenuItem.Text = "&Load From Encrypted XML...";
			this.languageLoadFromEncryptedXmlMenuItem.Click += new System.EventHandler(this.languageLoadFromEncryptedXmlMenuItem_Click);
			this.languageSaveToEncryptedXmlMenuItem.Text = "Sa&ve To Encrypted XML...";
			this.languageSaveToEncryptedXmlMenuItem.Click += new System.EventHandler(this.languageSaveToEncryptedXmlMenuItem_Click);
			this.menuItem5.Text = "-";
			this.languageDynamicallyCreateMenuItem.Text = "D&ynamically Create Language...";
			this.languageDynamicallyCreateMenuItem.Click += new System.EventHandler(this.languageDynamicallyCreateMenuItem_Click);
			this.outliningHideSelectionMenuItem.Tag = "OutliningHideSelection";
			this.outliningHideSelectionMenuItem.Text = "&Hide Selection";
			this.outliningHideSelectionMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.outliningToggleOutliningExpansionMenuItem.Tag = "OutliningToggleOutliningExpansion";
			this.outliningToggleOutliningExpansionMenuItem.Text = "&Toggle Outlining Expansion";
			this.outliningToggleOutliningExpansionMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.outliningToggleAllOutliningMenuItem.Tag = "OutliningToggleAllOutlining";
			this.outliningToggleAllOutliningMenuItem.Text = "Toggle &All Outlining";
			this.outliningToggleAllOutliningMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.outliningStopOutliningMenuItem.Tag = "OutliningStopOutlining";
			this.outliningStopOutliningMenuItem.Text = "&Stop Outlining";
			this.outliningStopOutliningMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.outliningStopHidingCurrentMenuItem.Tag = "OutliningStopHidingCurrent";
			this.outliningStopHidingCurrentMenuItem.Text = "Stop Hiding &Current";
			this.outliningStopHidingCurrentMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.outliningStartAutomaticOutliningMenuItem.Tag = "OutliningStartAutomaticOutlining";
			this.outliningStartAutomaticOutliningMenuItem.Text = "Start A&utomatic Outlining";
			this.outliningStartAutomaticOutliningMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsHighlightingStyleEditorMenuItem.Tag = "ToolsHighlightingStyleEditor";
			this.toolsHighlightingStyleEditorMenuItem.Text = "&Highlighting Style Editor...";
			this.toolsHighlightingStyleEditorMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsBarMenuItem.Text = "-";
			this.toolsMacrosMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.toolsMacrosRunMenuItem,
														this.toolsMacrosRecordMenuItem,
														this.toolsMacrosPauseMenuItem,
														this.toolsMacrosCancelMenuItem});
			this.toolsMacrosMenuItem.Text = "&Macros";
			this.toolsBar2MenuItem.Text = "-";
			this.singleLineModeDemoMenuItem.Tag = "ToolsSingleLineModeDemo";
			this.singleLineModeDemoMenuItem.Text = "&Single Line Mode Demo...";
			this.singleLineModeDemoMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsSpellCheckMenuItem.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.toolsSpellCheckMenuItem.Tag = "ToolsSpellCheck";
			this.toolsSpellCheckMenuItem.Text = "Spell &Check";
			this.toolsSpellCheckMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsMacrosRunMenuItem.Tag = "ToolsMacrosRun";
			this.toolsMacrosRunMenuItem.Text = "&Run";
			this.toolsMacrosRunMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsMacrosRecordMenuItem.Tag = "ToolsMacrosRecord";
			this.toolsMacrosRecordMenuItem.Text = "Re&cord";
			this.toolsMacrosRecordMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsMacrosPauseMenuItem.Tag = "ToolsMacrosPause";
			this.toolsMacrosPauseMenuItem.Text = "&Pause";
			this.toolsMacrosPauseMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.toolsMacrosCancelMenuItem.Tag = "ToolsMacrosCancel";
			this.toolsMacrosCancelMenuItem.Text = "C&ancel";
			this.toolsMacrosCancelMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.windowSplitHorizontallyMenuItem.Tag = "WindowSplitHorizontally";
			this.windowSplitHorizontallyMenuItem.Text = "Split &Horizontally";
			this.windowSplitHorizontallyMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.windowSplitVerticallyMenuItem.Tag = "WindowSplitVertically";
			this.windowSplitVerticallyMenuItem.Text = "Split &Vertically";
			this.windowSplitVerticallyMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.windowSplitFourWayMenuItem.Tag = "WindowSplitFourWay";
			this.windowSplitFourWayMenuItem.Text = "Split &Four Way";
			this.windowSplitFourWayMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.windowNoSplitsMenuItem.Tag = "WindowNoSplits";
			this.windowNoSplitsMenuItem.Text = "&No Splits";
			this.windowNoSplitsMenuItem.Click += new System.EventHandler(this.appActionMenuItem_Click);
			this.menuItem1.Text = "-";
			this.windowUserMarginVisible.Tag = "WindowUserMarginVisible";
			this.windowUserMarginVisible.Text = "&User Margin Visible";
			this.windowUserMarginVisible.Click += new System.EventHandler(this.appActionMenuItem_Click);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
														this.fileNewButton,
														this.fileOpenButton,
														this.fileSaveButton,
														this.separator1,
														this.editCutButton,
														this.editCopyButton,
														this.editPasteButton,
														this.editDeleteButton,
														this.separator2,
														this.editUndoButton,
														this.editRedoButton,
														this.separator3,
														this.editToggleBookmarkButton,
														this.editNextBookmarkButton,
														this.editPreviousBookmarkButton,
														this.editClearBookmarksButton,
														this.separator4,
														this.filePrintButton,
														this.filePrintPreviewButton,
														this.separator5,
														this.editIndentButton,
														this.editOutdentButton,
														this.separator6,
														this.editCommentSelectionButton,
														this.editUncommentSelectionButton,
														this.separator7,
														this.toolsMacrosRunButton,
														this.toolsMacrosRecordButton,
														this.toolsMacrosPauseButton,
														this.toolsMacrosCancelButton,
														this.separator8,
														this.toolsSpellCheckButton,
														this.searchFindReplaceButton});
			this.toolBar.Divider = false;
			this.toolBar.DropDownArrows = true;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.TabIndex = 0;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			this.fileNewButton.Tag = "FileNew";
			this.fileNewButton.Text = "New";
			this.fileOpenButton.Tag = "FileOpen";
			this.fileOpenButton.Text = "Open";
			this.fileSaveButton.Tag = "FileSave";
			this.fileSaveButton.Text = "Save";
			this.separator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.editCutButton.Tag = "EditCut";
			this.editCutButton.Text = "Cut";
			this.editCopyButton.Tag = "EditCopy";
			this.editCopyButton.Text = "Copy";
			this.editPasteButton.Tag = "EditPaste";
			this.editPasteButton.Text = "Paste";
			this.editDeleteButton.Tag = "EditDelete";
			this.editDeleteButton.Text = "Delete";
			this.separator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.editUndoButton.Tag = "EditUndo";
			this.editUndoButton.Text = "Undo";
			this.editRedoButton.Tag = "EditRedo";
			this.editRedoButton.Text = "Redo";
			this.separator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.editToggleBookmarkButton.Tag = "EditToggleBookmark";
			this.editToggleBookmarkButton.Text = "Bookmark";
			this.editNextBookmarkButton.Tag = "EditNextBookmark";
			this.editNextBookmarkButton.Text = "Next";
			this.editPreviousBookmarkButton.Tag = "EditPreviousBookmark";
			this.editPreviousBookmarkButton.Text = "Previous";
			this.editClearBookmarksButton.Tag = "EditClearBookmarks";
			this.editClearBookmarksButton.Text = "Clear";
			this.separator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.filePrintButton.Tag = "FilePrint";
			this.filePrintButton.Text = "Print";
			this.filePrintPreviewButton.Tag = "FilePrintPreview";
			this.filePrintPreviewButton.Text = "Preview";
			this.separator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.editIndentButton.Tag = "EditIndent";
			this.editIndentButton.Text = "Indent";
			this.editOutdentButton.Tag = "EditOutdent";
			this.editOutdentButton.Text = "Outdent";
			this.separator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.editCommentSelectionButton.Tag = "EditCommentSelection";
			this.editCommentSelectionButton.Text = "Comment";
			this.editUncommentSelectionButton.Tag = "EditUncommentSelection";
			this.editUncommentSelectionButton.Text = "Uncomment";
			this.separator7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolsMacrosRunButton.Tag = "ToolsMacrosRun";
			this.toolsMacrosRunButton.Text = "Run";
			this.toolsMacrosRecordButton.Tag = "ToolsMacrosRecord";
			this.toolsMacrosRecordButton.Text = "Record";
			this.toolsMacrosPauseButton.Tag = "ToolsMacrosPause";
			this.toolsMacrosPauseButton.Text = "Pause";
			this.toolsMacrosCancelButton.Tag = "ToolsMacrosCancel";
			this.toolsMacrosCancelButton.Text = "Cancel";
			this.separator8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolsSpellCheckButton.Tag = "ToolsSpellCheck";
			this.toolsSpellCheckButton.Text = "Spelling";
			this.searchFindReplaceButton.Tag = "SearchFindReplace";
			this.searchFindReplaceButton.Text = "Find";
			// 
			// statusBar
			// 
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.messagePanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.TabIndex = 2;
			// 
			// messagePanel
			// 
			this.messagePanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// controlContainerPanel
			// 
			this.controlContainerPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.editor,
																								this.propertyGrid,
																								this.consoleTextBox});
			this.controlContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlContainerPanel.Name = "controlContainerPanel";
			this.controlContainerPanel.TabIndex = 1;
			// 
			// editor
			// 
			this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editor.LineNumberMarginVisible = true;
			this.editor.Document.LineModificationMarkingEnabled = true;
			this.editor.Name = "editor";
			this.editor.TabIndex = 0;
			this.editor.Trigger += new ActiproSoftware.SyntaxEditor.TriggerEventHandler(this.editor_Trigger);
			this.editor.UserMarginMouseDown += new ActiproSoftware.SyntaxEditor.UserMarginMouseEventHandler(this.editor_UserMarginMouseDown);
			this.editor.UserMarginMouseHover += new ActiproSoftware.SyntaxEditor.UserMarginMouseEventHandler(this.editor_UserMarginMouseHover);
			this.editor.UserMarginPaint += new ActiproSoftware.SyntaxEditor.UserMarginPaintEventHandler(this.editor_UserMarginPaint);
			this.editor.ViewSplitAdded += new ActiproSoftware.SyntaxEditor.SyntaxEditorSplitEventHandler(this.editor_ViewSplitAdded);
			this.editor.ViewSplitMoved += new ActiproSoftware.SyntaxEditor.SyntaxEditorSplitEventHandler(this.editor_ViewSplitMoved);
			this.editor.ViewSplitRemoved += new ActiproSoftware.SyntaxEditor.SyntaxEditorSplitEventHandler(this.editor_ViewSplitRemoved);
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(220, 400);
			this.propertyGrid.TabIndex = 1;
			// 
			// consoleTextBox
			// 
			this.consoleTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.consoleTextBox.Multiline = true;
			this.consoleTextBox.Name = "consoleTextBox";
			this.consoleTextBox.ReadOnly = true;
			this.consoleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.consoleTextBox.Size = new System.Drawing.Size(800, 80);
			this.consoleTextBox.TabIndex = 2;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.controlContainerPanel,
																		  this.toolBar,
																		  this.statusBar});
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Text Editor";
			((System.ComponentModel.ISupportInitialize)(this.messagePanel)).EndInit();
			this.controlContainerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control and Menu Event Handlers
		private void appActionMenuItem_Click(object sender, EventArgs e)
		{
			// The Tag must exactly match an AppAction member name, or Enum.Parse throws.
			this.ExecuteAppAction((AppAction)Enum.Parse(typeof(AppAction), ((MenuItem)sender).Tag.ToString()));
		}

		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			this.ExecuteAppAction((AppAction)Enum.Parse(typeof(AppAction), e.Button.Tag.ToString()));
		}

		private void languageMenuItem_Click(object sender, EventArgs e)
		{
			this.LoadXmlLanguageDefinition((Language)Enum.Parse(typeof(Language), ((MenuItem)sender).Tag.ToString()));
		}

		private void languageLoadFromEncryptedXmlMenuItem_Click(object sender, EventArgs e)
		{
			this.LoadEncryptedXmlLanguageDefinition();
		}

		private void languageSaveToEncryptedXmlMenuItem_Click(object sender, EventArgs e)
		{
			this.SaveEncryptedXmlLanguageDefinition();
		}

		private void languageDynamicallyCreateMenuItem_Click(object sender, EventArgs e)
		{
			this.DynamicallyCreateLanguageDefinition();
		}

		private void fileAutoLoadLanguageExampleTextMenuItem_Click(object sender, EventArgs e)
		{
			this.fileAutoLoadLanguageExampleTextMenuItem.Checked = !this.fileAutoLoadLanguageExampleTextMenuItem.Checked;
		}

		private void fileExitMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
