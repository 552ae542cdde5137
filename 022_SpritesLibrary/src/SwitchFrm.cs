/*
 * A fixed dialog that asks for a switch name in OperationNameTextBox; Enter closes it with OK and
 * Escape with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>The name of a workflow switch.</summary>
	public class SwitchFrm : Form
	{
		public TextBox OperationNameTextBox;
		private Label nameLabel;
		private Button okButton;
		private Button cancelButton;

		public SwitchFrm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.OperationNameTextBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.nameLabel.Location = new Point(12, 15);
			this.nameLabel.Size = new Size(80, 20);
			this.nameLabel.Text = "Switch Name :";
			this.OperationNameTextBox.Location = new Point(96, 12);
			this.OperationNameTextBox.Size = new Size(180, 20);
			this.OperationNameTextBox.Name = "OperationNameTextBox";
			this.okButton.Location = new Point(120, 48);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.Location = new Point(201, 48);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(290, 84);
			this.Controls.AddRange(new Control[] { nameLabel, OperationNameTextBox, okButton, cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Switch";
			this.ResumeLayout(false);
		}
	}
}
