/*
 * One-line dialog: the editor loads the C# language, starts with a sample statement, and loses
 * every line feed on each text change.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Shows the editor used as a one-line input box (C# language); a line break typed or pasted
	/// into it is removed.
	/// </summary>
	public class SingleLineModeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label descriptionLabel;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor singleLineEditor;
		private System.Windows.Forms.Button closeButton;

		public SingleLineModeForm(string languagePath)
		{
			this.InitializeComponent();

			// languagePath must end with a separator, e.g. "Langs\" gives
			// "Langs\ActiproSoftware.CSharp.xml"; a failed load is only printed and the form still
			// opens.
			try { singleLineEditor.Document.LoadLanguageFromXml(languagePath + "ActiproSoftware.CSharp.xml", 0); }
			catch (Exception e) { Console.WriteLine(e.Message); }
			singleLineEditor.Text = "int count = 10;";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.singleLineEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.descriptionLabel.Location = new System.Drawing.Point(8, 8);
			this.descriptionLabel.Size = new System.Drawing.Size(380, 16);
			this.descriptionLabel.Text = "The editor in single-line mode:";
			this.singleLineEditor.Location = new System.Drawing.Point(8, 28);
			this.singleLineEditor.Name = "singleLineEditor";
			this.singleLineEditor.Size = new System.Drawing.Size(380, 24);
			this.singleLineEditor.TextChanged += new System.EventHandler(this.singleLineEditor_TextChanged);
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.Location = new System.Drawing.Point(308, 60);
			this.closeButton.Name = "closeButton";
			this.closeButton.Text = "Close";
			this.AcceptButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(396, 92);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.descriptionLabel,
																		  this.singleLineEditor,
																		  this.closeButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SingleLineModeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Single Line Mode";
			this.ResumeLayout(false);
		}
		#endregion

		private void singleLineEditor_TextChanged(object sender, EventArgs e)
		{
			// The reassignment raises TextChanged again, which then finds no line feed and stops.
			if (singleLineEditor.Text.IndexOf('\n') >= 0)
				singleLineEditor.Text = singleLineEditor.Text.Replace("\n", "");
		}
	}
}
