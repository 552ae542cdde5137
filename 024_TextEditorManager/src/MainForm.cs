/*
 * Declares the main window of a SyntaxEditor demo as one part of a partial class: the controls it
 * owns, the project and language paths, and the startup sequence. The constructor first builds the
 * controls through InitializeComponent. It then derives projectPath from the executable's
 * location, and builds languagePath and the two code snippet folders from projectPath. Next it
 * clicks the C# language menu item to pick the starting language, and finally binds the property
 * grid to the editor. The fields are shared state for the rest of the class, and the paths must be
 * set before anything that builds file names from them.
 */
#region Using directives

using System.IO;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;

#endregion

namespace TextEditorManager {
	/// <summary>
	/// TextEditorManager is a sample application that demonstrates how to use the various features of 
	/// the SyntaxEditor control.  
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form {
        #region Fields
		/// <summary>
		/// Not created by the designer; the last step of the constructor assigns it from the static
		/// SyntaxEditor.ReflectionImageList property, so it stays null until that step has run.
		/// </summary>
		private System.Windows.Forms.ImageList reflectionImageList;
		/// <summary>
		/// One snippet folder per language, each built in the constructor from a display name and a
		/// directory under projectPath's Snippets folder; both stay null until the paths have been
		/// computed.
		/// </summary>
		private ActiproSoftware.SyntaxEditor.CodeSnippetFolder cSharpCodeSnippetFolder;
		private ActiproSoftware.SyntaxEditor.CodeSnippetFolder vbCodeSnippetFolder;
		/// <summary>
		/// Encryption key used to encrypt language definition files.
		/// </summary>
		private const int EncryptionKey = 5800141;
        #endregion

        #region Private Fields

        /// <summary>
        /// Container for non-visual components that the designer code may register; Dispose
        /// releases it, and with it each component it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Six status bar panels are declared in this block and the ones below, so that separate
        /// pieces of editor state can each show in their own slot of the one status bar.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel positionPanel;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.StatusBarPanel messagePanel;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// The main menu and its items use the owner-drawn types from WinUICore rather than plain
        /// MenuItem; they are still cast to MenuItem where base menu behaviour such as PerformClick
        /// is used.
        /// </summary>
        private ActiproSoftware.WinUICore.OwnerDrawMainMenu mainMenu;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparatorMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileOpenMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageCSharpMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageVBDotNetMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator2MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSeparatorMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileNewMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileExitMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageNoneMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageSQLMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageXMLMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editRedoMenuItem;

        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editNextBookmarkMenuItem;

        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editClearBookmarksMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteMenuItem;

        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCopyMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editPasteMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editUndoMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCutMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editToggleBookmarkMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editPreviousBookmarkMenuItem;
        /// <summary>
        /// Two context menus for undo and redo names; the ten fields below hold five undo items and
        /// five redo items by name rather than in a collection.
        /// </summary>
        private System.Windows.Forms.ContextMenu undoNames;
        private System.Windows.Forms.ContextMenu redoNames;

        private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName1MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName2MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName3MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName4MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName5MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName1MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName2MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName3MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName4MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName5MenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageHTMLMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageCSSMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveAsHtmlMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveAsRtfMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem3;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageJScriptMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageVBScriptMenuItem;
        private System.Windows.Forms.StatusBarPanel languagePanel;
        private System.Windows.Forms.StatusBarPanel statePanel;
        private System.Windows.Forms.StatusBarPanel tokenPanel;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchMenu;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchFindMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchBar1MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchGoToLineMenuItem;
        private System.Windows.Forms.StatusBarPanel hierarchyLevelPanel;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchIncrementalSearchMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchBar2MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchReverseIncrementalSearchMenuItem;
        private System.Windows.Forms.TextBox consoleTextBox;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach the editor
        /// directly; the constructor also hands this same instance to the property grid.
        /// </summary>
        public ActiproSoftware.SyntaxEditor.SyntaxEditor editor;
        /// <summary>
        /// Bound to the editor at the end of the constructor, so every change made through the grid
        /// acts on the live editor.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Panel controlContainerPanel;
        /// <summary>
        /// Public like the editor, so the toolbar can be reached from outside the form.
        /// </summary>
        public System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton fileNewButton;
        private System.Windows.Forms.ToolBarButton fileOpenButton;
        private System.Windows.Forms.ToolBarButton fileSaveButton;
        private System.Windows.Forms.ToolBarButton editCutButton;
        private System.Windows.Forms.ToolBarButton separator1;
        private System.Windows.Forms.ToolBarButton editCopyButton;
        private System.Windows.Forms.ToolBarButton editPasteButton;
        private System.Windows.Forms.ToolBarButton editDeleteButton;
        private System.Windows.Forms.ToolBarButton separator2;

        private System.Windows.Forms.ToolBarButton editUndoButton;
        private System.Windows.Forms.ToolBarButton editRedoButton;
        private System.Windows.Forms.ToolBarButton separator3;
        private System.Windows.Forms.ToolBarButton editToggleBookmarkButton;
        private System.Windows.Forms.ToolBarButton editNextBookmarkButton;
        private System.Windows.Forms.ToolBarButton editPreviousBookmarkButton;
        private System.Windows.Forms.ToolBarButton editClearBookmarksButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePrintPreviewMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem2;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePageSetupMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePrintMenuItem;
        private System.Windows.Forms.ToolBarButton separator4;
        private System.Windows.Forms.ToolBarButton filePrintButton;
        private System.Windows.Forms.ToolBarButton filePrintPreviewButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsHighlightingStyleEditorMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMakeUppercaseMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMakeLowercaseMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editIndentMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editOutdentMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator3MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageLoadFromEncryptedXmlMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageBar1MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpAboutMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCommentSelectionMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editUncommentSelectionMenuItem;
        private System.Windows.Forms.ToolBarButton separator5;
        private System.Windows.Forms.ToolBarButton editIndentButton;
        private System.Windows.Forms.ToolBarButton editOutdentButton;
        private System.Windows.Forms.ToolBarButton separator6;
        private System.Windows.Forms.ToolBarButton editCommentSelectionButton;
        private System.Windows.Forms.ToolBarButton editUncommentSelectionButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteHorizontalWhitespaceMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitHorizontallyMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitVerticallyMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitFourWayMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowNoSplitsMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageCustomMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator4MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMarkLineModificationsMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editBookmarksMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningToggleAllOutliningMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageSaveToEncryptedXmlMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem4;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileAutoLoadLanguageExampleTextMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageDynamicallyCreateMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem5;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageReparseDocumentMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStopOutliningMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningHideSelectionMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningToggleOutliningExpansionMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStopHidingCurrentMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStartAutomaticOutliningMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem singleLineModeDemoMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsBarMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageINIFileMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePythonMenuItem;
        private System.Windows.Forms.ToolBarButton separator7;
        private System.Windows.Forms.ToolBarButton toolsMacrosRunButton;
        private System.Windows.Forms.ToolBarButton toolsMacrosRecordButton;
        private System.Windows.Forms.ToolBarButton toolsMacrosPauseButton;
        private System.Windows.Forms.ToolBarButton toolsMacrosCancelButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsBar2MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosRunMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosRecordMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosPauseMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosCancelMenuItem;
        private System.Windows.Forms.ToolBarButton separator8;
        private System.Windows.Forms.ToolBarButton toolsSpellCheckButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsSpellCheckMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editHighlightCurrentLineMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePHPMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageBatchFileMenuItem;
        private System.Windows.Forms.ToolBarButton searchFindReplaceButton;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editEnableBookmarkMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePerlMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageJavaMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editInsertCodeSnippetMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator5MenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem editShowColumnGuideMenuItem;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem1;
        private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowUserMarginVisible;
        private System.Windows.Forms.Panel uiToolBarDockAreaPanel;
        /// <summary>
        /// Both paths are assigned in the constructor before any other code reads them;
        /// languagePath is built from projectPath, so their order must stay as it is.
        /// </summary>
        private string projectPath = "";
        private string languagePath = "";
        /// <summary>
        /// Created once with the form at field initialization, so the same options object is reused
        /// every time it is needed for the form's whole lifetime, and settings placed on it carry
        /// over between uses.
        /// </summary>
        private ActiproSoftware.SyntaxEditor.FindReplaceOptions findReplaceOptions = new ActiproSoftware.SyntaxEditor.FindReplaceOptions();
        #endregion

        #region Constructor
        /// <summary>
        /// The steps run in a fixed order. InitializeComponent creates every control field, so
        /// nothing before it may touch a control. The paths come next, then the snippet folders
        /// built from them. Only then is the C# language item clicked through PerformClick, which
        /// raises its Click event just as a user's choice would, so startup and later menu use
        /// share one handler. Finally the property grid is pointed at the editor, and the
        /// reflection image list is taken from SyntaxEditor.
        /// </summary>
        public MainForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize fields
            //
            projectPath = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..\\..\\");
            // projectPath is the executable's directory with two parent steps appended, normalized
            // by Path.GetFullPath. For an executable in a project's bin\Debug folder, the result
            // is the project folder with a trailing backslash. That trailing separator is why
            // "Languages\\" here and "Snippets\\" below can be appended directly, without adding
            // another separator.
            languagePath = projectPath + "Languages\\";

            // Each folder gets a display name and a directory under projectPath. They are built
            // after the paths are known and before the default language is selected, so they
            // already exist when that selection runs.
            cSharpCodeSnippetFolder = new CodeSnippetFolder("C#", projectPath + "Snippets\\C#");
            vbCodeSnippetFolder = new CodeSnippetFolder("VB", projectPath + "Snippets\\VB");
            //
            // Set the default language
            //
            ((MenuItem)languageCSharpMenuItem).PerformClick();

            //
            // Update display
            //
            propertyGrid.SelectedObject		= editor;
            
            //
            // Initialize image lists for code model browsing
            //
            reflectionImageList				= ActiproSoftware.SyntaxEditor.SyntaxEditor.ReflectionImageList;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// The standard dispose pattern for a Form. disposing is true when called through
        /// Dispose(), and false when reached from a finalizer, where managed objects such as the
        /// component container must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed resources are released only on the explicit path; on the finalizer path this
            // block is skipped and only the base class cleanup below runs.
            if (disposing) {

                // Guarded because the field holds no container if InitializeComponent never
                // assigned one; disposing the container in turn disposes each component registered
                // in it.
                if (components != null) {
                    components.Dispose();
                }

            }

            // Runs on both paths so the Form base class can release its window handle and dispose
            // its child controls, the editor, toolbar and property grid among them; skipping this
            // call would leave them undisposed.
            base.Dispose(disposing);
        }
        #endregion
    }

}
