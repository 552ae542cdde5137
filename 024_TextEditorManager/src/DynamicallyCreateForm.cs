/*
 * Shows a dialog that collects a language key, a keyword list and a line-comment delimiter. On OK
 * it builds a SyntaxLanguage in code and closes with OK. The language has three highlighting
 * styles and a default lexical state that highlights the keywords. If a delimiter is given, it
 * also has a comment child state that runs to the end of the line. The Cancel button's
 * DialogResult closes the dialog without building anything, so Language stays null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Builds a language in code (no XML file): a key, a list of keywords and a line-comment
	/// delimiter. Language stays null when the dialog is cancelled.
	/// </summary>
	public class DynamicallyCreateForm : System.Windows.Forms.Form
	{
		private string languagePath;
		private SyntaxLanguage language;

		private System.Windows.Forms.Label keyLabel;
		private System.Windows.Forms.TextBox keyTextBox;
		private System.Windows.Forms.Label keywordsLabel;
		private System.Windows.Forms.TextBox keywordsTextBox;
		private System.Windows.Forms.Label commentLabel;
		private System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public DynamicallyCreateForm(string languagePath)
		{
			this.InitializeComponent();
			this.languagePath = languagePath;
		}

		/// <summary>
		/// The language built when the dialog was closed with OK.
		/// </summary>
		public SyntaxLanguage Language
		{
			get { return language; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.keyLabel = new System.Windows.Forms.Label();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.keywordsLabel = new System.Windows.Forms.Label();
			this.keywordsTextBox = new System.Windows.Forms.TextBox();
			this.commentLabel = new System.Windows.Forms.Label();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.keyLabel.Location = new System.Drawing.Point(8, 11);
			this.keyLabel.Size = new System.Drawing.Size(100, 16);
			this.keyLabel.Text = "Language key:";
			this.keyTextBox.Location = new System.Drawing.Point(110, 8);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(200, 20);
			this.keyTextBox.Text = "Dynamic";
			this.keywordsLabel.Location = new System.Drawing.Point(8, 39);
			this.keywordsLabel.Size = new System.Drawing.Size(100, 16);
			this.keywordsLabel.Text = "Keywords:";
			this.keywordsTextBox.Location = new System.Drawing.Point(110, 36);
			this.keywordsTextBox.Multiline = true;
			this.keywordsTextBox.Name = "keywordsTextBox";
			this.keywordsTextBox.Size = new System.Drawing.Size(200, 60);
			this.keywordsTextBox.Text = "begin end if then else while do";
			this.commentLabel.Location = new System.Drawing.Point(8, 107);
			this.commentLabel.Size = new System.Drawing.Size(100, 16);
			this.commentLabel.Text = "Line comment:";
			this.commentTextBox.Location = new System.Drawing.Point(110, 104);
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.Size = new System.Drawing.Size(60, 20);
			this.commentTextBox.Text = "//";
			this.okButton.Location = new System.Drawing.Point(154, 134);
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(236, 134);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(320, 166);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.keyLabel, this.keyTextBox, this.keywordsLabel, this.keywordsTextBox,
																		  this.commentLabel, this.commentTextBox, this.okButton, this.cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DynamicallyCreateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dynamically Create Language";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Builds the language: a default state with the keywords, and a comment state entered at
		/// the delimiter and left at the end of the line.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			SyntaxLanguage newLanguage = new SyntaxLanguage(keyTextBox.Text);
			// IsUpdating stays true while styles and states are added and is cleared only once the
			// language is complete.
			newLanguage.IsUpdating = true;
			newLanguage.HighlightingStyles.Add(new HighlightingStyle("DefaultStyle", null, Color.Black, Color.White, false, false, false));
			newLanguage.HighlightingStyles.Add(new HighlightingStyle("KeywordStyle", null, Color.Blue, Color.White, true, false, false));
			newLanguage.HighlightingStyles.Add(new HighlightingStyle("CommentStyle", null, Color.Green, Color.White, false, false, false));

			LexicalState defaultState = new LexicalState("DefaultState");
			defaultState.DefaultTokenKey = "DefaultToken";
			defaultState.DefaultHighlightingStyle = newLanguage.HighlightingStyles["DefaultStyle"];
			// A single Explicit pattern group takes the whole keywords text and gives its matches
			// the bold blue keyword style.
			defaultState.LexicalPatternGroups.Add(new LexicalPatternGroup(LexicalPatternType.Explicit, "KeywordToken", newLanguage.HighlightingStyles["KeywordStyle"], keywordsTextBox.Text));
			newLanguage.LexicalStates.Add(defaultState);

			// With an empty delimiter no comment state is created, so only keywords are
			// highlighted.
			if (commentTextBox.Text.Length > 0)
			{
				LexicalState commentState = new LexicalState("CommentState");
				commentState.DefaultTokenKey = "CommentDefaultToken";
				commentState.DefaultHighlightingStyle = newLanguage.HighlightingStyles["CommentStyle"];
				commentState.LexicalScopes.Add(new LexicalScope());
				commentState.LexicalScopes[0].StartLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "CommentStartToken", newLanguage.HighlightingStyles["CommentStyle"], commentTextBox.Text);
				// The regex end pattern \n closes the comment scope at the line break.
				commentState.LexicalScopes[0].EndLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Regex, "CommentEndToken", newLanguage.HighlightingStyles["CommentStyle"], @"\n");
				newLanguage.LexicalStates.Add(commentState);
				// The comment state becomes reachable only by being listed as a child of the
				// default state.
				defaultState.ChildLexicalStates.Add(commentState);
			}
			// With the default fields this gives "// A language built in code" followed by the
			// keyword line.
			newLanguage.ExampleText = commentTextBox.Text + " A language built in code\n" + keywordsTextBox.Text + "\n";
			newLanguage.IsUpdating = false;

			language = newLanguage;
			// language is assigned before the dialog closes, so a caller that sees OK can read
			// Language.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
