using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// The processes a view may call: one row per process of the project, IsUsed ticks it, and
	/// the grid under it holds the values the view passes to the chosen process's parameters.
	/// </summary>
	public class ViewProcessesForm : Form
	{
		private ViewSprite view;
		private DataGrid processesGrid;
		private DataGrid paramsGrid;
		private Button closeButton;

		public ViewProcessesForm(ViewSprite view)
		{
			this.view = view;
			InitializeComponent();
			((ViewSpriteData)view.getData()).currentViewProcessesFrm = this;
			// Every process file of the project gets a row.
			foreach (Sprite s in view.area.diagram.tree.getAllFiles())
			{
				ContainerSprite file = s as ContainerSprite;
				if (file != null && file.IsProcess && view.processesDataTable.Rows.Find(file.Name) == null)
					view.processesDataTable.Rows.Add(new object[] { file.Name, false, "Add", file.Name });
			}
			processesGrid.DataSource = view.processesDataTable;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			processesGrid = new DataGrid();
			processesGrid.CaptionText = "Processes";
			processesGrid.SetBounds(8, 8, 420, 150);
			processesGrid.CurrentCellChanged += new EventHandler(processesGrid_CurrentCellChanged);
			paramsGrid = new DataGrid();
			paramsGrid.CaptionText = "Parameters";
			paramsGrid.SetBounds(8, 166, 420, 130);
			closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.DialogResult = DialogResult.OK;
			closeButton.SetBounds(353, 304, 75, 23);
			Controls.AddRange(new Control[] { processesGrid, paramsGrid, closeButton });
			this.AcceptButton = closeButton;
			this.ClientSize = new Size(436, 336);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "View Processes";
			this.ResumeLayout(false);
		}

		private void processesGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			int i = processesGrid.CurrentRowIndex;
			if (i < 0 || i >= view.processesDataTable.Rows.Count)
				return;
			paramsGrid.DataSource = view.getUsedProcessParamsTable(view.processesDataTable.Rows[i][0].ToString());
		}
	}
}
