/*
 * Edits a field table shown in a read-only grid whose DataSource the caller binds. Choosing a row
 * copies its values into the boxes under the grid, Save writes the boxes back as a replaced or
 * added row, and Delete removes the current row. Cells are read by column name and written by
 * position, so the table must have Field Name, Type, Class, Size, Default, Description and IsMain
 * in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// The fields of a variant. The grid only shows them; a field is added, changed or removed
	/// with the boxes under it, which write to the variant's field table.
	/// </summary>
	public class VariantForm : Form
	{
		public DataGrid largegrid;
		public ComboBox cmbDataType;
		public ComboBox cmbClass;
		private TextBox txtName, txtSize, txtDefault, txtDescription;
		private CheckBox chkIsMain;
		private Button saveButton, deleteButton, okButton, cancelButton;
		private VariantSprite variant;

		public VariantForm(VariantSprite variant)
		{
			this.variant = variant;
			InitializeComponent();
		}

		/// <summary>
		/// Puts a 16-pixel caption at (x, y) and the control directly under it, both w pixels wide.
		/// </summary>
		private void add(Control c, string label, int x, int y, int w)
		{
			Label l = new Label();
			l.Text = label;
			l.SetBounds(x, y, w, 16);
			c.SetBounds(x, y + 16, w, 21);
			Controls.Add(l);
			Controls.Add(c);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.largegrid = new DataGrid();
			this.largegrid.SetBounds(8, 8, 600, 220);
			this.largegrid.CaptionText = "Fields";
			this.largegrid.ReadOnly = true;
			this.largegrid.CurrentCellChanged += new EventHandler(largegrid_CurrentCellChanged);
			this.Controls.Add(largegrid);
			txtName = new TextBox(); cmbDataType = new ComboBox(); cmbClass = new ComboBox();
			txtSize = new TextBox(); txtDefault = new TextBox(); txtDescription = new TextBox(); chkIsMain = new CheckBox();
			cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbClass.DropDownStyle = ComboBoxStyle.DropDownList;
			add(txtName, "Field Name", 8, 236, 110);
			add(cmbDataType, "Type", 122, 236, 90);
			add(cmbClass, "Class", 216, 236, 80);
			add(txtSize, "Size", 300, 236, 40);
			add(txtDefault, "Default", 344, 236, 80);
			add(txtDescription, "Description", 428, 236, 120);
			chkIsMain.Text = "Main";
			chkIsMain.SetBounds(552, 252, 56, 21);
			Controls.Add(chkIsMain);
			saveButton = new Button(); saveButton.Text = "Save"; saveButton.SetBounds(8, 284, 75, 23);
			saveButton.Click += new EventHandler(saveButton_Click);
			deleteButton = new Button(); deleteButton.Text = "Delete"; deleteButton.SetBounds(88, 284, 75, 23);
			deleteButton.Click += new EventHandler(deleteButton_Click);
			okButton = new Button(); okButton.Text = "OK"; okButton.DialogResult = DialogResult.OK; okButton.SetBounds(452, 284, 75, 23);
			cancelButton = new Button(); cancelButton.Text = "Cancel"; cancelButton.DialogResult = DialogResult.Cancel; cancelButton.SetBounds(533, 284, 75, 23);
			Controls.AddRange(new Control[] { saveButton, deleteButton, okButton, cancelButton });
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(616, 316);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Variant Fields";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every handler below reads the table through this cast, so a DataTable must be bound to
		/// the grid before any row is chosen or any button is pressed.
		/// </summary>
		private DataTable fields { get { return (DataTable)largegrid.DataSource; } }

		private void largegrid_CurrentCellChanged(object sender, EventArgs e)
		{
			int i = largegrid.CurrentRowIndex;
			// Skips grid positions that have no row in the table.
			if (i < 0 || i >= fields.Rows.Count)
				return;
			DataRow row = fields.Rows[i];
			txtName.Text = row["Field Name"].ToString();
			cmbDataType.SelectedItem = row["Type"].ToString();
			cmbClass.SelectedItem = row["Class"].ToString();
			txtSize.Text = row["Size"].ToString();
			txtDefault.Text = row["Default"].ToString();
			txtDescription.Text = row["Description"].ToString();
			chkIsMain.Checked = Convert.ToBoolean(row["IsMain"]);
		}

		/// <summary>Changes the field of that name, or adds it.</summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			int size;
			// An empty size box counts as 0, and any other text must parse as an int. So "12"
			// passes, but "abc" or "1.5" stops the save.
			if (txtName.Text.Trim() == "" || !int.TryParse(txtSize.Text == "" ? "0" : txtSize.Text, out size))
			{
				MessageBox.Show("Enter a field name and a numeric size.");
				return;
			}
			// A type or class with nothing selected falls back to String or Ordinary. The values
			// follow the table's column order because ItemArray and Rows.Add fill columns by
			// position.
			object[] values = { txtName.Text.Trim(), cmbDataType.SelectedItem == null ? "String" : cmbDataType.SelectedItem.ToString(),
				cmbClass.SelectedItem == null ? "Ordinary" : cmbClass.SelectedItem.ToString(), size, txtDefault.Text, txtDescription.Text, chkIsMain.Checked };
			int i = largegrid.CurrentRowIndex;
			// A row is overwritten in place only when the current row has the same name. A new
			// name adds a row and keeps the selected one, so changing "Code" to "Id" leaves both
			// rows.
			if (i >= 0 && i < fields.Rows.Count && fields.Rows[i]["Field Name"].ToString() == txtName.Text.Trim())
				fields.Rows[i].ItemArray = values;
			else if (fields.Rows.Find(values[0]) == null)
				fields.Rows.Add(values);
			else
				MessageBox.Show("The field " + values[0] + " already exists.");
			largegrid.Refresh();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			int i = largegrid.CurrentRowIndex;
			if (i >= 0 && i < fields.Rows.Count)
				fields.Rows[i].Delete();
			// AcceptChanges makes the deleted row leave Rows at once. It also commits every other
			// pending change in the table.
			fields.AcceptChanges();
			largegrid.Refresh();
		}
	}
}
