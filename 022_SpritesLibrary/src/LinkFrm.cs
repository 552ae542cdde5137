/*
 * Edits a link's settings in a fixed-size dialog whose controls are public, so the caller fills
 * and reads them around ShowDialog. The constructor builds the layout, then loads the three
 * drop-down-only combo boxes with the enum names for type, ordinal and direction. The "..." button
 * opens the formula editor on the source condition and copies the text back only on OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary
{
	/// <summary>
	/// The settings of a link between two entities: name, type, ordinal, direction, the source
	/// condition (a bool formula over the source entity), the display names and the linking
	/// points (fields of the source entity).
	/// </summary>
	public class LinkFrm : Form
	{
		public TextBox nameTextBox;
		public ComboBox typeComboBox;
		public ComboBox OrdinalComboBox;
		public ComboBox DirectionComboBox;
		public TextBox srcCondTextBox;
		public TextBox txtSourceDisplayName;
		public TextBox txtDestDisplayName;
		public CheckedListBox linkingPointsCLB;
		private Button formulaButton;
		private Button okButton;
		private LinkSprite link;

		public LinkFrm(LinkSprite link)
		{
			this.link = link;
			InitializeComponent();
			typeComboBox.Items.AddRange(Enum.GetNames(typeof(LinkSprite.LinkType)));
			OrdinalComboBox.Items.AddRange(Enum.GetNames(typeof(LinkSprite.LinkOrdinal)));
			DirectionComboBox.Items.AddRange(Enum.GetNames(typeof(LinkSprite.LinkDirection)));
		}

		private Label label(string text, int y)
		{
			Label l = new Label();
			l.Text = text;
			// Each label sits 3 pixels below its control's row; for example, row 40 puts the label
			// at 43.
			l.Location = new Point(12, y + 3);
			l.Size = new Size(120, 18);
			Controls.Add(l);
			return l;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.nameTextBox = new TextBox();
			this.typeComboBox = new ComboBox();
			this.OrdinalComboBox = new ComboBox();
			this.DirectionComboBox = new ComboBox();
			this.srcCondTextBox = new TextBox();
			this.formulaButton = new Button();
			this.txtSourceDisplayName = new TextBox();
			this.txtDestDisplayName = new TextBox();
			this.linkingPointsCLB = new CheckedListBox();
			this.okButton = new Button();
			label("Name :", 12);
			this.nameTextBox.SetBounds(136, 12, 220, 20);
			label("Type :", 40);
			this.typeComboBox.SetBounds(136, 40, 220, 21);
			label("Ordinal :", 68);
			this.OrdinalComboBox.SetBounds(136, 68, 220, 21);
			label("Direction :", 96);
			this.DirectionComboBox.SetBounds(136, 96, 220, 21);
			foreach (ComboBox c in new ComboBox[] { typeComboBox, OrdinalComboBox, DirectionComboBox })
				c.DropDownStyle = ComboBoxStyle.DropDownList;
			label("Source Condition :", 124);
			this.srcCondTextBox.SetBounds(136, 124, 190, 20);
			this.formulaButton.SetBounds(330, 123, 26, 22);
			this.formulaButton.Text = "...";
			this.formulaButton.Click += new EventHandler(formulaButton_Click);
			label("Source Display Name :", 152);
			this.txtSourceDisplayName.SetBounds(136, 152, 220, 20);
			label("Dest Display Name :", 180);
			this.txtDestDisplayName.SetBounds(136, 180, 220, 20);
			label("Linking Points :", 208);
			this.linkingPointsCLB.SetBounds(136, 208, 220, 100);
			this.linkingPointsCLB.CheckOnClick = true;
			this.okButton.SetBounds(281, 318, 75, 23);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.AcceptButton = this.okButton;
			this.Controls.AddRange(new Control[] { nameTextBox, typeComboBox, OrdinalComboBox, DirectionComboBox, srcCondTextBox, formulaButton, txtSourceDisplayName, txtDestDisplayName, linkingPointsCLB, okButton });
			this.ClientSize = new Size(370, 352);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Link";
			this.ResumeLayout(false);
		}

		private void formulaButton_Click(object sender, EventArgs e)
		{
			TreeNode ents = new TreeNode("Ents");
			ArrayList names = new ArrayList(), types = new ArrayList();
			// Without a source entity, the editor opens with an empty Ents tree and empty name and
			// type lists.
			if (link.getSource() != null)
				link.PrepareNodes(link.getSource(), ref ents, ref names, ref types);
			FormulaEditorFrm editor = new FormulaEditorFrm(null, ents, null, null, names, types, "VariationLinks", "bool");
			editor.FormulaTextBox.Text = srcCondTextBox.Text;
			if (editor.ShowDialog().Equals(DialogResult.OK))
				srcCondTextBox.Text = editor.FormulaTextBox.Text;
		}
	}
}
