/*
 * Edits the parameters and the name of the Process in process, which must be set before the form
 * is used, since every handler reads it. Picking a grid row copies that row into the boxes below.
 * Save checks the boxes and passes them to saveParameter, and Delete drops the current row; both
 * accept the table's changes and mark the process modified. OK renames the process and closes the
 * dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// The parameters of a workflow process. The grid only shows them; the boxes under it add,
	/// change or delete a parameter, and the process passes each change on to the invokes,
	/// flows, reports and views that use it. OK renames the process.
	/// </summary>
	public class ProcessForm : Form
	{
		public DataGrid grid;
		public TextBox ProcessNameTextBox;
		public ComboBox cmbDataType;
		public Process process;
		private TextBox txtParameter, txtSize, txtValue;
		private CheckBox chkOutput;
		private Button saveButton, deleteButton, okButton, cancelButton;

		public ProcessForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Places a 16 pixel high caption at (x, y) and the control 21 pixels high right under it,
		/// both w wide. At y 256 the control spans 272 to 293.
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
			ProcessNameTextBox = new TextBox();
			add(ProcessNameTextBox, "Process Name", 8, 8, 200);
			grid = new DataGrid();
			grid.SetBounds(8, 50, 480, 200);
			grid.CaptionText = "Parameters";
			grid.ReadOnly = true;
			grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
			Controls.Add(grid);
			txtParameter = new TextBox(); cmbDataType = new ComboBox(); txtSize = new TextBox(); txtValue = new TextBox(); chkOutput = new CheckBox();
			cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			add(txtParameter, "Parameter", 8, 256, 120);
			add(cmbDataType, "Type", 132, 256, 100);
			add(txtSize, "Size", 236, 256, 50);
			add(txtValue, "Value", 290, 256, 120);
			chkOutput.Text = "Output";
			chkOutput.SetBounds(416, 272, 72, 21);
			Controls.Add(chkOutput);
			saveButton = new Button(); saveButton.Text = "Save"; saveButton.SetBounds(8, 304, 75, 23);
			saveButton.Click += new EventHandler(saveButton_Click);
			deleteButton = new Button(); deleteButton.Text = "Delete"; deleteButton.SetBounds(88, 304, 75, 23);
			deleteButton.Click += new EventHandler(deleteButton_Click);
			okButton = new Button(); okButton.Text = "OK"; okButton.SetBounds(332, 304, 75, 23);
			okButton.Click += new EventHandler(okButton_Click);
			cancelButton = new Button(); cancelButton.Text = "Close"; cancelButton.DialogResult = DialogResult.Cancel; cancelButton.SetBounds(413, 304, 75, 23);
			Controls.AddRange(new Control[] { saveButton, deleteButton, okButton, cancelButton });
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(496, 336);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Process";
			this.ResumeLayout(false);
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			int i = grid.CurrentRowIndex;
			// CurrentRowIndex is -1 when there is no current row and can point past the table's
			// rows; in both cases the boxes keep what they hold.
			if (i < 0 || i >= process.datatable.Rows.Count)
				return;
			DataRow row = process.datatable.Rows[i];
			txtParameter.Text = row["paramParameter"].ToString();
			cmbDataType.SelectedItem = row["paramType"].ToString();
			txtSize.Text = row["paramSize"].ToString();
			txtValue.Text = row["paramValue"].ToString();
			chkOutput.Checked = Convert.ToBoolean(row["paramIsOutput"]);
		}

		/// <summary>
		/// With a row selected its parameter is changed (renamed, retyped); otherwise a new one is
		/// added. The process learns the old names first, so a rename reaches every user.
		/// </summary>
		public void saveParameter(string name, string type, string size, string value, bool isOutput, int row)
		{
			process.takeCurrentParams();
			// The items follow the table's column order, because they fill a whole ItemArray or a
			// new row.
			object[] values = { name, type, size, value, isOutput };
			if (row >= 0 && row < process.datatable.Rows.Count)
			{
				string oldType = process.datatable.Rows[row]["paramType"].ToString();
				process.datatable.Rows[row].ItemArray = values;
				if (oldType != type)
					process.ParameterDataTypeChanged(name);
			}
			else
				process.datatable.Rows.Add(values);
			process.datatable.AcceptChanges();
			process.takeCurrentParams();
			process.isModified = true;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			string name = txtParameter.Text.Trim();
			if (name == "" || cmbDataType.SelectedItem == null)
			{
				MessageBox.Show("Enter a parameter name and a type.");
				return;
			}
			int row = grid.CurrentRowIndex;
			// A current cell alone is not enough: unless its row is also selected, Save adds a new
			// parameter instead of changing one.
			bool selected = row >= 0 && row < process.datatable.Rows.Count && grid.IsSelected(row);
			DataRow existing = process.datatable.Rows.Find(name);
			// Find looks the name up by the table's key. A match is accepted only when it is the
			// selected row itself, so saving the edited row under its own name passes, while
			// taking another row's name is refused.
			if (existing != null && (!selected || process.datatable.Rows.IndexOf(existing) != row))
			{
				MessageBox.Show("The parameter " + name + " already exists.");
				return;
			}
			saveParameter(name, cmbDataType.SelectedItem.ToString(), txtSize.Text, txtValue.Text, chkOutput.Checked, selected ? row : -1);
			grid.Refresh();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			int row = grid.CurrentRowIndex;
			if (row >= 0 && row < process.datatable.Rows.Count)
			{
				process.takeCurrentParams();
				process.datatable.Rows[row].Delete();
				process.datatable.AcceptChanges();
				process.isModified = true;
				grid.Refresh();
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string name = ProcessNameTextBox.Text.Trim();
			if (name != process.processName)
			{
				if (process.diagram != null)
					process.diagram.Name = name;
				else
					process.processName = name;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
