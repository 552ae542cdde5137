/*
 * Known words come from an optional word file plus the language's keyword groups; each unknown
 * occurrence in the document gets a named squiggle, each distinct unknown word one list entry, and
 * Next or a double-click on the list jumps to the following squiggle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Checks the words of the editor's document against the word list
	/// &lt;BaseDirectory&gt;\Resources\Dictionary.txt (one word a line) and the language's keywords;
	/// unknown words get a red squiggle and are listed in a modeless window.
	/// </summary>
	public class SpellCheckForm : System.Windows.Forms.Form
	{
		private const string IndicatorName = "SpellingError";
		private SyntaxEditor editor;
		private System.Windows.Forms.Label resultLabel;
		private System.Windows.Forms.ListBox wordsListBox;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button closeButton;

		public SpellCheckForm(SyntaxEditor editor)
		{
			this.InitializeComponent();
			this.editor = editor;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.resultLabel = new System.Windows.Forms.Label();
			this.wordsListBox = new System.Windows.Forms.ListBox();
			this.nextButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.resultLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Size = new System.Drawing.Size(260, 20);
			this.wordsListBox.Location = new System.Drawing.Point(8, 24);
			this.wordsListBox.Name = "wordsListBox";
			this.wordsListBox.Size = new System.Drawing.Size(160, 160);
			this.wordsListBox.DoubleClick += new System.EventHandler(this.nextButton_Click);
			this.nextButton.Location = new System.Drawing.Point(176, 24);
			this.nextButton.Name = "nextButton";
			this.nextButton.Text = "&Next";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			this.closeButton.Location = new System.Drawing.Point(176, 54);
			this.closeButton.Name = "closeButton";
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(260, 192);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.resultLabel,
																		  this.wordsListBox,
																		  this.nextButton,
																		  this.closeButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SpellCheckForm";
			this.ShowInTaskbar = false;
			this.Text = "Spell Check";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Marks the unknown words and shows the window listing them.
		/// </summary>
		public void CheckSpelling()
		{
			// Case-insensitive, so "Int" in the text counts as the keyword "int".
			HashSet<string> known = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			string dictionaryPath = AppDomain.CurrentDomain.BaseDirectory + @"\Resources\Dictionary.txt";
			if (File.Exists(dictionaryPath))
				known.UnionWith(File.ReadAllLines(dictionaryPath));
			// Explicit groups hold whitespace-separated keywords; a pattern "if else\n while" adds
			// if, else and while.
			foreach (LexicalState state in editor.Document.Language.LexicalStates)
				foreach (LexicalPatternGroup group in state.LexicalPatternGroups)
					if (group.Type == LexicalPatternType.Explicit)
						known.UnionWith(group.Pattern.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

			// Old marks go first so a rerun doesn't stack a second squiggle on each word.
			editor.Document.Indicators.Clear(IndicatorName);
			wordsListBox.Items.Clear();
			// Only runs of two or more ASCII letters bounded by non-word characters match:
			// "my_var" and "count2" give nothing, as "_" and "2" are word characters.
			foreach (Match word in Regex.Matches(editor.Document.Text, @"\b[A-Za-z]{2,}\b"))
			{
				if (known.Contains(word.Value))
					continue;
				SquiggleLineIndicator indicator = new SquiggleLineIndicator(IndicatorName, 1, Color.Red);
				indicator.Tag = word.Value;
				editor.Document.Indicators.Add(indicator, word.Index, word.Length);
				if (!wordsListBox.Items.Contains(word.Value))
					wordsListBox.Items.Add(word.Value);
			}
			resultLabel.Text = wordsListBox.Items.Count == 0 ? "No spelling errors were found." : wordsListBox.Items.Count + " unknown word(s):";
			// Repaint so the new squiggles show.
			editor.Invalidate(true);
			this.Show();
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			// Goes by indicator name, so only this form's squiggles are visited.
			editor.SelectedView.GotoNextSpanIndicator(IndicatorName);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
