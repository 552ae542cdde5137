/*
 * The dialog clones up to four caller-supplied tree nodes into its name tree and fills a panel
 * with operator buttons, plus function buttons when the language allows functions. Every insertion
 * goes through insert, which replaces the current selection in the text box. Check and OK both run
 * showErrors, which hands the text to FormulaManipulator along with the names and types lists
 * captured at construction. Those lists are kept for the dialog's lifetime, so they fix which
 * variables a formula may use.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary.FormulaEditor
{
	/// <summary>
	/// Edits a formula. The tree offers the names the formula may use (double-click inserts
	/// Category.Parent.Name), the buttons the operators and the language's functions. "Check"
	/// lists the errors; OK accepts a formula without errors (or with them, when confirmed).
	/// names and types are the variables in Category_Parent_Name form with their C# types;
	/// expectedType is the C# type the formula must give.
	/// </summary>
	public class FormulaEditorFrm : Form
	{
		public TextBox FormulaTextBox;
		private TreeView namesTree;
		private ListBox errorsListBox;
		private Panel operatorsPanel;
		private Button checkButton, okButton, cancelButton;
		private ArrayList names;
		private ArrayList types;
		private string lang;
		private string expectedType;

		public FormulaEditorFrm(TreeNode vars, TreeNode ents, TreeNode rets, TreeNode pars, ArrayList names, ArrayList types, string lang, string expectedType)
		{
			// A null list becomes an empty one, so the compiler later declares no variables
			// instead of reading a null list.
			this.names = names == null ? new ArrayList() : names;
			this.types = types == null ? new ArrayList() : types;
			this.lang = lang;
			this.expectedType = expectedType;
			InitializeComponent();
			// The roots are added in the order entities, returns, variables, parameters, which
			// differs from the argument order. Clones are needed because a TreeNode already owned
			// by another TreeView cannot be added to this one.
			foreach (TreeNode node in new TreeNode[] { ents, rets, vars, pars })
				if (node != null)
					namesTree.Nodes.Add((TreeNode)node.Clone());
			string[] operators = { "+", "-", "*", "/", "%", "(", ")", "==", "!=", "<", ">", "<=", ">=", "and", "or", "," };
			ArrayList buttons = new ArrayList(operators);
			if (FormulaManipulator.allowsFunctions(lang))
				foreach (string f in FormulaManipulator.Functions)
					buttons.Add(f + "(");
			int x = 0, y = 0;
			foreach (string op in buttons)
			{
				Button b = new Button();
				b.Text = op;
				// Longer labels get wider buttons: "SUM(" has 4 characters and gets 56 pixels,
				// while "and" has 3 and gets 36.
				b.SetBounds(x, y, op.Length > 3 ? 56 : 36, 24);
				b.Click += new EventHandler(operator_Click);
				operatorsPanel.Controls.Add(b);
				x += b.Width + 2;
				// The panel is 360 wide, so a row wraps once x passes 320 and the next row starts
				// 26 pixels lower.
				if (x > operatorsPanel.Width - 40) { x = 0; y += 26; }
			}
			this.Text = "Formula Editor (" + expectedType + ")";
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			namesTree = new TreeView();
			namesTree.SetBounds(8, 8, 200, 300);
			namesTree.PathSeparator = ".";
			namesTree.DoubleClick += new EventHandler(namesTree_DoubleClick);
			FormulaTextBox = new TextBox();
			FormulaTextBox.Multiline = true;
			FormulaTextBox.ScrollBars = ScrollBars.Vertical;
			FormulaTextBox.SetBounds(216, 8, 360, 80);
			operatorsPanel = new Panel();
			operatorsPanel.SetBounds(216, 94, 360, 110);
			errorsListBox = new ListBox();
			errorsListBox.SetBounds(216, 210, 360, 98);
			errorsListBox.HorizontalScrollbar = true;
			checkButton = new Button(); checkButton.Text = "Check"; checkButton.SetBounds(216, 316, 75, 23);
			checkButton.Click += new EventHandler(checkButton_Click);
			okButton = new Button(); okButton.Text = "OK"; okButton.SetBounds(420, 316, 75, 23);
			okButton.Click += new EventHandler(okButton_Click);
			cancelButton = new Button(); cancelButton.Text = "Cancel"; cancelButton.DialogResult = DialogResult.Cancel; cancelButton.SetBounds(501, 316, 75, 23);
			Controls.AddRange(new Control[] { namesTree, FormulaTextBox, operatorsPanel, errorsListBox, checkButton, okButton, cancelButton });
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(584, 348);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void insert(string text)
		{
			FormulaTextBox.SelectedText = text;
			FormulaTextBox.Focus();
		}

		private void namesTree_DoubleClick(object sender, EventArgs e)
		{
			TreeNode node = namesTree.SelectedNode;
			// Roots and inner nodes are not complete names, so only a leaf that has a parent is
			// inserted, as its dot-separated FullPath.
			if (node != null && node.Nodes.Count == 0 && node.Parent != null)
				insert(node.FullPath);
		}

		private void operator_Click(object sender, EventArgs e)
		{
			// The padding spaces keep words such as "and" from merging with neighbouring names;
			// the scanner skips whitespace.
			insert(" " + ((Button)sender).Text + " ");
		}

		private bool showErrors()
		{
			errorsListBox.Items.Clear();
			foreach (CompilerError error in getErrorsInFormula(FormulaTextBox.Text, lang, expectedType))
				errorsListBox.Items.Add(error.ErrorText);
			if (errorsListBox.Items.Count == 0)
				errorsListBox.Items.Add("No errors.");
			// True only when the placeholder is the single item, that is, when the compiler
			// reported nothing.
			return errorsListBox.Items.Count == 1 && errorsListBox.Items[0].ToString() == "No errors.";
		}

		private void checkButton_Click(object sender, EventArgs e)
		{
			showErrors();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// An empty formula is accepted without checking. showErrors runs before the question,
			// so the error list is already filled when the user decides.
			if (FormulaTextBox.Text.Trim() == "" || showErrors()
				|| MessageBox.Show("The formula has errors. Keep it anyway?", "Formula", MessageBoxButtons.YesNo) == DialogResult.Yes)
				DialogResult = DialogResult.OK;
		}

		/// <summary>The errors of formula in language lang when it must give type.</summary>
		public CompilerErrorCollection getErrorsInFormula(string formula, string lang, string type)
		{
			return FormulaManipulator.getErrorsInFormula(formula, lang, type, names, types);
		}

		/// <summary>The C# type the expression gives over this editor's names, or "".</summary>
		public string getReturnedType(string expression)
		{
			return FormulaManipulator.getReturnedType(expression, lang, names, types);
		}
	}
}
