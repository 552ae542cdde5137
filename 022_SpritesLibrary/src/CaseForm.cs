/*
 * Shows a one-line case editor whose OK and Cancel close it with their dialog results.
 * "Formula..." asks the process of the flow's diagram to fill the entity, result, variable and
 * parameter nodes, then opens the formula editor in its bool mode on the current text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary
{
	/// <summary>
	/// The case (a bool formula) of a flow leaving a switch. "Formula..." opens the formula
	/// editor over the entities, results, variables and parameters the flow's process offers.
	/// </summary>
	public class CaseForm : Form
	{
		public TextBox CaseTextBox;
		/// <summary>
		/// The flow must already sit on a surface whose diagram has a process, because
		/// formulaButton_Click reads flow.area.diagram.process.
		/// </summary>
		private FlowSprite flow;
		private Label caseLabel;
		private Button formulaButton;
		private Button okButton;
		private Button cancelButton;

		public CaseForm(FlowSprite flow)
		{
			this.flow = flow;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.caseLabel = new Label();
			this.CaseTextBox = new TextBox();
			this.formulaButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.caseLabel.Location = new Point(12, 15);
			this.caseLabel.Size = new Size(50, 20);
			this.caseLabel.Text = "Case :";
			this.CaseTextBox.Location = new Point(64, 12);
			this.CaseTextBox.Size = new Size(300, 20);
			this.CaseTextBox.Name = "CaseTextBox";
			this.formulaButton.Location = new Point(370, 10);
			this.formulaButton.Size = new Size(75, 23);
			this.formulaButton.Text = "Formula...";
			this.formulaButton.Click += new EventHandler(formulaButton_Click);
			this.okButton.Location = new Point(289, 48);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.Location = new Point(370, 48);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(457, 84);
			this.Controls.AddRange(new Control[] { caseLabel, CaseTextBox, formulaButton, okButton, cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Case";
			this.ResumeLayout(false);
		}

		private void formulaButton_Click(object sender, EventArgs e)
		{
			TreeNode ents = new TreeNode("Ents"), rets = new TreeNode("Rets"), vars = new TreeNode("Vars"), pars = new TreeNode("Params");
			ArrayList names = new ArrayList(), types = new ArrayList();
			// prepareNodes fills the four nodes by reference and adds to the names and types
			// lists, which then go to the editor.
			flow.area.diagram.process.prepareNodes(ref ents, ref rets, ref vars, ref pars, names, types);
			FormulaEditorFrm editor = new FormulaEditorFrm(vars, ents, rets, pars, names, types, "WorkFlow", "bool");
			editor.FormulaTextBox.Text = CaseTextBox.Text;
			// The text is copied back only when the editor closes with OK; Cancel leaves the case
			// as it was.
			if (editor.ShowDialog().Equals(DialogResult.OK))
				CaseTextBox.Text = editor.FormulaTextBox.Text;
		}
	}
}
