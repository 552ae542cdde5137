/*
 * Puts the language's own style objects in a list and hands the selected one to a property grid,
 * so edits change the styles directly; the editor is repainted when the form closes so those edits
 * show.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace TextEditorManager
{
	/// <summary>
	/// Lists the highlighting styles of the editor's language; the selected style is edited in a
	/// property grid (colours, bold, italic, underline).
	/// </summary>
	public class StyleEditorForm : System.Windows.Forms.Form
	{
		private SyntaxEditor editor;
		private System.Windows.Forms.ListBox stylesListBox;
		private System.Windows.Forms.PropertyGrid stylePropertyGrid;
		private System.Windows.Forms.Button closeButton;

		public StyleEditorForm(SyntaxEditor editor)
		{
			this.InitializeComponent();

			this.editor = editor;
			foreach (HighlightingStyle style in editor.Document.Language.HighlightingStyles)
				stylesListBox.Items.Add(style);
			// Selecting the first item raises SelectedIndexChanged, which fills the grid before
			// the form is shown.
			if (stylesListBox.Items.Count > 0)
				stylesListBox.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.stylesListBox = new System.Windows.Forms.ListBox();
			this.stylePropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.stylesListBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.stylesListBox.Name = "stylesListBox";
			this.stylesListBox.Size = new System.Drawing.Size(180, 300);
			this.stylesListBox.SelectedIndexChanged += new System.EventHandler(this.stylesListBox_SelectedIndexChanged);
			this.stylePropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stylePropertyGrid.Name = "stylePropertyGrid";
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.closeButton.Name = "closeButton";
			this.closeButton.Text = "Close";
			this.AcceptButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(460, 300);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.stylePropertyGrid,
																		  this.stylesListBox,
																		  this.closeButton});
			this.Name = "StyleEditorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Highlighting Style Editor";
			this.ResumeLayout(false);
		}
		#endregion

		private void stylesListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			stylePropertyGrid.SelectedObject = stylesListBox.SelectedItem;
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			editor.Invalidate(true);
		}
	}
}
