/*
 * Builds a fixed-size dialog with a name text box and an ordinal drop-down; OK and Cancel close it
 * with their matching dialog results, and Enter and Escape press them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// Dialog of a CML relation: its name and ordinal. The caller fills the fields and reads them
	/// back when the dialog returns OK.
	/// </summary>
	public class CMLRelationFrm : Form
	{
		public TextBox nameTextBox;
		/// <summary>
		/// Its items are the LinkOrdinal names, which Enum.GetNames returns in value order; the
		/// values run 0 to 3, so SelectedIndex equals the enum value.
		/// </summary>
		public ComboBox OrdinalComboBox;
		private Label nameLabel;
		private Label ordinalLabel;
		private Button OK_Button;
		private Button Cancel_Button;
		private CMLRelationSprite relation;

		public CMLRelationFrm(CMLRelationSprite relation)
		{
			this.relation = relation;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			nameLabel = new Label();
			nameTextBox = new TextBox();
			ordinalLabel = new Label();
			OrdinalComboBox = new ComboBox();
			OK_Button = new Button();
			Cancel_Button = new Button();

			nameLabel.Text = "Name";
			nameLabel.Location = new Point(12, 15);
			nameLabel.Size = new Size(60, 20);
			nameTextBox.Location = new Point(80, 12);
			nameTextBox.Size = new Size(180, 20);

			ordinalLabel.Text = "Ordinal";
			ordinalLabel.Location = new Point(12, 45);
			ordinalLabel.Size = new Size(60, 20);
			OrdinalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			OrdinalComboBox.Location = new Point(80, 42);
			OrdinalComboBox.Size = new Size(180, 21);
			OrdinalComboBox.Items.AddRange(Enum.GetNames(typeof(CMLRelationSpriteData.LinkOrdinal)));

			OK_Button.Text = "OK";
			OK_Button.DialogResult = DialogResult.OK;
			OK_Button.Location = new Point(80, 80);
			Cancel_Button.Text = "Cancel";
			Cancel_Button.DialogResult = DialogResult.Cancel;
			Cancel_Button.Location = new Point(180, 80);

			AcceptButton = OK_Button;
			CancelButton = Cancel_Button;
			ClientSize = new Size(280, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Relation";
			Controls.AddRange(new Control[] { nameLabel, nameTextBox, ordinalLabel, OrdinalComboBox, OK_Button, Cancel_Button });
		}
	}
}
