/*
 * Runs a modeless find/replace window owned by the main editor form. It works on a search options
 * object passed in by the caller, and the constructor fills its fields from that object. Each
 * button first copies the fields into the object through UpdateOptions, then runs the selected
 * view's find or replace with it. Results are reported through the main form's status message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Modeless find/replace window of MainForm. The options object is the form's own, so the last
	/// search settings come back when the window is opened again.
	/// </summary>
	public class FindReplaceForm : System.Windows.Forms.Form
	{
		private MainForm mainForm;
		private SyntaxEditor editor;
		private FindReplaceOptions options;

		private System.Windows.Forms.Label findLabel;
		private System.Windows.Forms.TextBox findTextBox;
		private System.Windows.Forms.Label replaceLabel;
		private System.Windows.Forms.TextBox replaceTextBox;
		private System.Windows.Forms.CheckBox matchCaseCheckBox;
		private System.Windows.Forms.CheckBox matchWholeWordCheckBox;
		private System.Windows.Forms.CheckBox searchUpCheckBox;
		private System.Windows.Forms.Button findNextButton;
		private System.Windows.Forms.Button replaceButton;
		private System.Windows.Forms.Button replaceAllButton;
		private System.Windows.Forms.Button closeButton;

		public FindReplaceForm(MainForm mainForm, SyntaxEditor editor, FindReplaceOptions options)
		{
			this.InitializeComponent();

			this.mainForm = mainForm;
			this.editor = editor;
			this.options = options;
			// Setting Owner keeps this tool window above the main form.
			this.Owner = mainForm;

			// Show the settings of the last search
			findTextBox.Text = (editor.SelectedView.Selection.Length > 0 && editor.SelectedView.SelectedText.IndexOf('\n') < 0) ? editor.SelectedView.SelectedText : options.FindText;
			replaceTextBox.Text = options.ReplaceText;
			matchCaseCheckBox.Checked = options.MatchCase;
			matchWholeWordCheckBox.Checked = options.MatchWholeWord;
			searchUpCheckBox.Checked = options.SearchUp;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.findLabel = new System.Windows.Forms.Label();
			this.findTextBox = new System.Windows.Forms.TextBox();
			this.replaceLabel = new System.Windows.Forms.Label();
			this.replaceTextBox = new System.Windows.Forms.TextBox();
			this.matchCaseCheckBox = new System.Windows.Forms.CheckBox();
			this.matchWholeWordCheckBox = new System.Windows.Forms.CheckBox();
			this.searchUpCheckBox = new System.Windows.Forms.CheckBox();
			this.findNextButton = new System.Windows.Forms.Button();
			this.replaceButton = new System.Windows.Forms.Button();
			this.replaceAllButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.findLabel.Location = new System.Drawing.Point(8, 11);
			this.findLabel.Size = new System.Drawing.Size(80, 16);
			this.findLabel.Text = "Fi&nd what:";
			this.findTextBox.Location = new System.Drawing.Point(90, 8);
			this.findTextBox.Name = "findTextBox";
			this.findTextBox.Size = new System.Drawing.Size(200, 20);
			this.findTextBox.TabIndex = 0;
			this.replaceLabel.Location = new System.Drawing.Point(8, 39);
			this.replaceLabel.Size = new System.Drawing.Size(80, 16);
			this.replaceLabel.Text = "Re&place with:";
			this.replaceTextBox.Location = new System.Drawing.Point(90, 36);
			this.replaceTextBox.Name = "replaceTextBox";
			this.replaceTextBox.Size = new System.Drawing.Size(200, 20);
			this.replaceTextBox.TabIndex = 1;
			this.matchCaseCheckBox.Location = new System.Drawing.Point(8, 66);
			this.matchCaseCheckBox.Name = "matchCaseCheckBox";
			this.matchCaseCheckBox.Size = new System.Drawing.Size(140, 20);
			this.matchCaseCheckBox.Text = "Match &case";
			this.matchWholeWordCheckBox.Location = new System.Drawing.Point(8, 88);
			this.matchWholeWordCheckBox.Name = "matchWholeWordCheckBox";
			this.matchWholeWordCheckBox.Size = new System.Drawing.Size(140, 20);
			this.matchWholeWordCheckBox.Text = "Match &whole word";
			this.searchUpCheckBox.Location = new System.Drawing.Point(8, 110);
			this.searchUpCheckBox.Name = "searchUpCheckBox";
			this.searchUpCheckBox.Size = new System.Drawing.Size(140, 20);
			this.searchUpCheckBox.Text = "Search &up";
			this.findNextButton.Location = new System.Drawing.Point(300, 6);
			this.findNextButton.Name = "findNextButton";
			this.findNextButton.Size = new System.Drawing.Size(90, 23);
			this.findNextButton.Text = "&Find Next";
			this.findNextButton.Click += new System.EventHandler(this.findNextButton_Click);
			this.replaceButton.Location = new System.Drawing.Point(300, 34);
			this.replaceButton.Name = "replaceButton";
			this.replaceButton.Size = new System.Drawing.Size(90, 23);
			this.replaceButton.Text = "&Replace";
			this.replaceButton.Click += new System.EventHandler(this.replaceButton_Click);
			this.replaceAllButton.Location = new System.Drawing.Point(300, 62);
			this.replaceAllButton.Name = "replaceAllButton";
			this.replaceAllButton.Size = new System.Drawing.Size(90, 23);
			this.replaceAllButton.Text = "Replace &All";
			this.replaceAllButton.Click += new System.EventHandler(this.replaceAllButton_Click);
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(300, 90);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(90, 23);
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.AcceptButton = this.findNextButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(398, 138);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.findLabel, this.findTextBox, this.replaceLabel, this.replaceTextBox,
																		  this.matchCaseCheckBox, this.matchWholeWordCheckBox, this.searchUpCheckBox,
																		  this.findNextButton, this.replaceButton, this.replaceAllButton, this.closeButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FindReplaceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find/Replace";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Copies the window's settings into the shared options before each search.
		/// </summary>
		private void UpdateOptions()
		{
			// Writing the settings back into the same object lets them reappear the next time the
			// window opens.
			options.FindText = findTextBox.Text;
			options.ReplaceText = replaceTextBox.Text;
			options.MatchCase = matchCaseCheckBox.Checked;
			options.MatchWholeWord = matchWholeWordCheckBox.Checked;
			options.SearchUp = searchUpCheckBox.Checked;
		}

		private void findNextButton_Click(object sender, EventArgs e)
		{
			this.UpdateOptions();
			// Find reports its matches as a collection; a count of zero shows a not-found message,
			// and any match clears the status line.
			if (editor.SelectedView.FindReplace.Find(options).Count == 0)
				mainForm.SetStatusMessage("The text \"" + options.FindText + "\" was not found.");
			else
				mainForm.SetStatusMessage("");
		}

		private void replaceButton_Click(object sender, EventArgs e)
		{
			this.UpdateOptions();
			// A single replace does not change the status line.
			editor.SelectedView.FindReplace.Replace(options);
		}

		private void replaceAllButton_Click(object sender, EventArgs e)
		{
			this.UpdateOptions();
			// Three replacements, for example, show "3 occurrence(s) replaced."
			int count = editor.SelectedView.FindReplace.ReplaceAll(options).Count;
			mainForm.SetStatusMessage(count + " occurrence(s) replaced.");
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
