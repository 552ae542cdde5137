/*
 * Edits a view sprite's settings in a dialog. The constructor loads the name, the type and the
 * names of the project's tables; choosing an entity lists that entity's fields, with the ones the
 * view already shows checked. apply copies the boxes back into the view. It runs on OK and before
 * the field properties dialog opens, so that dialog works on the checked fields. Cancel closes
 * without applying anything.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// The settings of a view: its name, type, entity and the entity's fields it shows.
	/// "Field Properties..." opens ViewPropertiesForm on the shown fields, "Processes..." the
	/// processes the view calls.
	/// </summary>
	public class ViewForm : Form
	{
		public ViewSprite view;
		public TextBox nameTextBox;
		public ComboBox typeComboBox;
		public ComboBox entityComboBox;
		public CheckedListBox fieldsCLB;
		private Button propertiesButton, processesButton, okButton, cancelButton;

		public ViewForm(ViewSprite view)
		{
			this.view = view;
			InitializeComponent();
			nameTextBox.Text = view.Name;
			typeComboBox.Items.AddRange(new object[] { "DataView", "MasterView", "DetailView" });
			// AttachedView has no item in this list, so a view of that type has no matching entry
			// here.
			typeComboBox.SelectedItem = view.viewType.ToString();
			foreach (Sprite s in view.area.diagram.tree.getAllTables())
				entityComboBox.Items.Add(s.Name);
			// Selecting the entity fires entityComboBox_SelectedIndexChanged, which fills the
			// field list. An entity name not found among the tables leaves both boxes empty.
			if (entityComboBox.Items.Contains(view.BiznessEntity))
				entityComboBox.SelectedItem = view.BiznessEntity;
		}

		/// <summary>
		/// Adds only the caption, at the left of row y. The control keeps the bounds it was given
		/// before the call.
		/// </summary>
		private void add(Control c, string label, int y)
		{
			Label l = new Label();
			l.Text = label;
			l.SetBounds(8, y + 3, 80, 18);
			Controls.Add(l);
			Controls.Add(c);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			nameTextBox = new TextBox(); nameTextBox.SetBounds(92, 8, 200, 20);
			add(nameTextBox, "Name :", 8);
			typeComboBox = new ComboBox(); typeComboBox.SetBounds(92, 36, 200, 21);
			typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			add(typeComboBox, "Type :", 36);
			entityComboBox = new ComboBox(); entityComboBox.SetBounds(92, 64, 200, 21);
			entityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			entityComboBox.SelectedIndexChanged += new EventHandler(entityComboBox_SelectedIndexChanged);
			add(entityComboBox, "Entity :", 64);
			fieldsCLB = new CheckedListBox(); fieldsCLB.SetBounds(92, 92, 200, 150);
			fieldsCLB.CheckOnClick = true;
			add(fieldsCLB, "Fields :", 92);
			propertiesButton = new Button(); propertiesButton.Text = "Field Properties..."; propertiesButton.SetBounds(8, 252, 120, 23);
			propertiesButton.Click += new EventHandler(propertiesButton_Click);
			processesButton = new Button(); processesButton.Text = "Processes..."; processesButton.SetBounds(132, 252, 90, 23);
			processesButton.Click += new EventHandler(processesButton_Click);
			okButton = new Button(); okButton.Text = "OK"; okButton.SetBounds(136, 284, 75, 23);
			okButton.Click += new EventHandler(okButton_Click);
			cancelButton = new Button(); cancelButton.Text = "Cancel"; cancelButton.DialogResult = DialogResult.Cancel; cancelButton.SetBounds(217, 284, 75, 23);
			Controls.AddRange(new Control[] { propertiesButton, processesButton, okButton, cancelButton });
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(302, 316);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "View";
			this.ResumeLayout(false);
		}

		/// <summary>Lists the entity's fields; those the view shows are checked.</summary>
		private void entityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			fieldsCLB.Items.Clear();
			TableSprite table = view.area.diagram.tree.getTable(entityComboBox.SelectedItem.ToString());
			if (table == null)
				return;
			// Checks come from the view only while it still shows the selected entity. After
			// switching entities, every field starts unchecked, even one whose name the view
			// shows.
			bool sameEntity = entityComboBox.SelectedItem.ToString() == view.BiznessEntity;
			foreach (DataRow row in table.largetable.Rows)
				fieldsCLB.Items.Add(row[0].ToString(), sameEntity && view.fieldsList.Contains(row[0].ToString()));
		}

		/// <summary>Writes name, type, entity and fields into the view.</summary>
		public void apply()
		{
			// Comparing first avoids running the Name and BiznessEntity setters when nothing
			// changed. Those setters rename the tree node and the form's entry, or relink the
			// entity's data.
			if (nameTextBox.Text != view.Name)
				view.Name = nameTextBox.Text;
			if (typeComboBox.SelectedItem != null)
				view.viewType = (ViewSprite.ViewType)Enum.Parse(typeof(ViewSprite.ViewType), typeComboBox.SelectedItem.ToString());
			if (entityComboBox.SelectedItem != null && entityComboBox.SelectedItem.ToString() != view.BiznessEntity)
				view.BiznessEntity = entityComboBox.SelectedItem.ToString();
			// The checked items become the view's fields in list order, which is the entity's
			// field order. setFields drops the rows of fields left unchecked.
			ArrayList fields = new ArrayList();
			foreach (object o in fieldsCLB.CheckedItems)
				fields.Add(o.ToString());
			view.setFields(fields);
		}

		/// <summary>The field properties dialog over the view's fields.</summary>
		public ViewPropertiesForm prepareProperties()
		{
			// apply runs first so the view's table holds exactly the checked fields before the
			// grid is bound to it.
			apply();
			ViewPropertiesForm properties = new ViewPropertiesForm(this);
			properties.grid.DataSource = view.datatable;
			return properties;
		}

		private void propertiesButton_Click(object sender, EventArgs e)
		{
			prepareProperties().ShowDialog();
			// A default that does not fit its field's type is cleared.
			((ViewSpriteData)view.getData()).CheckAndCorrectFieldsDefaultValues();
		}

		private void processesButton_Click(object sender, EventArgs e)
		{
			new ViewProcessesForm(view).ShowDialog();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			apply();
			DialogResult = DialogResult.OK;
		}
	}
}
