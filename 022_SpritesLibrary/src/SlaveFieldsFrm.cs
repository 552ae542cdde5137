/*
 * A fixed dialog with two labels over a checked list, all filled by the caller through the public
 * fields. OK and Cancel close it with their dialog results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// Picks the fields of a lookup's related entity that come along with the looked-up field.
	/// </summary>
	public class SlaveFieldsFrm : Form
	{
		public Label RelatedBELabel;
		public Label fieldLabel;
		public CheckedListBox slaveFieldsCLB;
		private Button okButton;
		private Button cancelButton;

		public SlaveFieldsFrm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.RelatedBELabel = new Label();
			this.fieldLabel = new Label();
			this.slaveFieldsCLB = new CheckedListBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.fieldLabel.Location = new Point(12, 9);
			this.fieldLabel.Size = new Size(240, 18);
			this.fieldLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.RelatedBELabel.Location = new Point(12, 29);
			this.RelatedBELabel.Size = new Size(240, 18);
			this.slaveFieldsCLB.Location = new Point(12, 50);
			this.slaveFieldsCLB.Size = new Size(240, 184);
			this.slaveFieldsCLB.CheckOnClick = true;
			this.okButton.Location = new Point(96, 242);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.Location = new Point(177, 242);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(264, 276);
			this.Controls.AddRange(new Control[] { fieldLabel, RelatedBELabel, slaveFieldsCLB, okButton, cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Slave Fields";
			this.ResumeLayout(false);
		}
	}
}
