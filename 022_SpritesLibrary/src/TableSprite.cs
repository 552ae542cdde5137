/*
 * Shows an entity as a painted caption over a read-only DataGrid child control placed on the
 * surface. The grid lists the field names from the shared data's datatable. The full field rows
 * are in largetable, which editFields edits in a modal dialog. largegrid_DoubleClick brings the
 * name list back in step with largetable. Handlers on largetable carry field renames and deletions
 * to the flows, links and views recorded in the data. A caption rename goes through Name, which
 * checks the name and updates those same users. Mouse events on the grid are shifted into surface
 * coordinates and handed to the surface, so the tools still act on the table.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary
{
	/// <summary>
	/// An entity box of the BizForge designer: a caption with the entity name over a grid of its
	/// field names. The fields themselves (largetable) and the reverse links live in the shared
	/// TableSpriteData, so every instance of the entity shows the same fields. Relations attach to
	/// single fields (getFieldIndex), variants hang below the entity.
	/// </summary>
	[Serializable]
	public class TableSprite : Sprite
	{
		/// <summary>The in-place editor of an entity's caption; one is shared by all tables.</summary>
		public static TextBox nameHeader = new TextBox();
		/// <summary>
		/// This is the one table whose caption nameHeader is editing now, or null; it is static
		/// because the editor is shared.
		/// </summary>
		[NonSerialized]
		private static TableSprite renamed;

		/// <summary>
		/// It is shared with every other instance of the same entity; setData keeps the instance
		/// lists consistent.
		/// </summary>
		private TableSpriteData data;
		public SpriteCollection relations = new SpriteCollection();
		public VariantsCollection variants = new VariantsCollection();

		/// <summary>
		/// The grids are not serialized; repair builds them again and puts them back on the
		/// surface.
		/// </summary>
		[NonSerialized]
		public DataGrid grid;
		[NonSerialized]
		public DataGrid largegrid;

		public const int HeaderHeight = 20;

		/// <summary>
		/// setData must come before buildControls, because the grid binds to the data's datatable
		/// and hooks its largetable.
		/// </summary>
		public TableSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			area = drawingSurface;
			connectable = true;
			position = new Rectangle(0, 0, 150, 120);
			setData(data);
			buildControls();
		}

		public DataTable datatable { get { return data.datatable; } }
		public DataTable largetable { get { return data.largetable; } }

		public override SpriteData getData() { return data; }

		public override void setData(SpriteData spriteData)
		{
			if (data != null)
				data.removeInstance(this);
			data = (TableSpriteData)spriteData;
			data.addInstance(this);
			spriteName = data.name;
		}

		public override string Name
		{
			get { return data.name; }
			set
			{
				// A null or unchanged name does nothing. A name that fails the identifier or
				// keyword check is refused with a message and left as it was.
				if (value == null || value == data.name)
					return;
				if (!isIdentifire(value) || isKeyWord(value))
				{
					MessageBox.Show("The Name " + value + " is Illegal.", "Entity Name Problem");
					return;
				}
				// The old name is kept so flows, links and views that mention it can swap it for
				// the new one.
				string old = data.name;
				data.name = value;
				spriteName = value;
				if (spriteNode != null)
					spriteNode.Text = value;
				foreach (Sprite s in data.flowSprites)
					((FlowSprite)s).replaceEntity(old, value);
				foreach (Sprite s in data.LinkSprites)
					((LinkSprite)s).replaceEntity(old, value);
				foreach (ViewSpriteData view in data.ViewsData)
					if (view.ViewBE == old)
						view.ViewBE = value;
			}
		}

		#region controls
		/// <summary>
		/// The small grid only displays names and passes mouse input to the surface. largegrid is
		/// the editor that editFields places in its dialog.
		/// </summary>
		private void buildControls()
		{
			grid = new DataGrid();
			grid.CaptionVisible = false;
			grid.AllowSorting = false;
			grid.ReadOnly = true;
			//the surface keeps the focus it takes, so its tool gets the keys
			grid.TabStop = false;
			grid.ColumnHeadersVisible = false;
			grid.BorderStyle = BorderStyle.FixedSingle;
			grid.BackgroundColor = Color.FromArgb(255, 251, 245);
			grid.SelectionBackColor = Color.DarkSeaGreen;
			grid.DataSource = data.datatable;
			//a click still focuses the grid, and Mono's DataGrid then edits row 0, which a read-only grid of no fields lacks
			data.datatable.DefaultView.AllowNew = false;
			grid.MouseDown += new MouseEventHandler(grid_MouseDown);
			grid.MouseUp += new MouseEventHandler(grid_MouseUp);
			grid.MouseMove += new MouseEventHandler(grid_MouseMove);
			grid.DoubleClick += new EventHandler(grid_DoubleClick);

			largegrid = new DataGrid();
			largegrid.CaptionText = "Fields";
			largegrid.Dock = DockStyle.Fill;
			largegrid.DoubleClick += new EventHandler(largegrid_DoubleClick);
			data.largetable.RowChanged += new DataRowChangeEventHandler(largetable_RowChanged);
			data.largetable.RowDeleting += new DataRowChangeEventHandler(largetable_RowDeleting);
		}

		/// <summary>
		/// Without a surface there is nothing to place the grid on. The Contains check keeps the
		/// grid from being added twice when the method runs again.
		/// </summary>
		public override void initComponents()
		{
			if (area == null)
				return;
			if (!area.Controls.Contains(grid))
				area.Controls.Add(grid);
			layoutGrid();
			grid.BringToFront();
		}

		private void layoutGrid()
		{
			// The grid starts under the caption and is never smaller than 20 by 20. A 150 by 120
			// table gets a grid of 150 by 100 at Y plus 20.
			grid.Location = new Point(position.X, position.Y + HeaderHeight);
			grid.Size = new Size(Math.Max(position.Width, 20), Math.Max(position.Height - HeaderHeight, 20));
			// The single column fills the width that is left after the row header, less 9 pixels.
			// With width 150 and a row header of 35, the column is 106.
			if (grid.Width - grid.RowHeaderWidth - 9 > 0)
				grid.PreferredColumnWidth = grid.Width - grid.RowHeaderWidth - 9;
		}

		public override bool hasControls() { return true; }

		/// <summary>
		/// base.repair runs first, then the unserialized grids are built again and placed.
		/// </summary>
		public override void repair()
		{
			base.repair();
			buildControls();
			initComponents();
		}

		public override void repair(int nodeIndex, TreeNode parentNode)
		{
			repair();
		}

		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
			// A right button on the grid is not passed on as a surface mouse-down.
			if (e.Button != MouseButtons.Right)
				area.DrawingSurface_MouseDown(sender, toSurface(e));
		}

		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
			area.DrawingSurface_MouseUp(sender, toSurface(e));
		}

		private void grid_MouseMove(object sender, MouseEventArgs e)
		{
			area.DrawingSurface_MouseMove(sender, toSurface(e));
		}

		private MouseEventArgs toSurface(MouseEventArgs e)
		{
			// Grid coordinates are shifted by the grid's location. A click at (5, 5) in a grid at
			// (100, 220) reaches the surface as (105, 225).
			return new MouseEventArgs(e.Button, e.Clicks, grid.Location.X + e.X, grid.Location.Y + e.Y, e.Delta);
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			editFields();
		}
		#endregion

		#region drawing
		public override void Draw(Graphics graphics)
		{
			Rectangle header = new Rectangle(position.X, position.Y, position.Width, HeaderHeight);
			graphics.FillRectangle(Brushes.LightYellow, header);
			graphics.DrawRectangle(Pens.Black, position);
			graphics.DrawRectangle(Pens.Black, header);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			graphics.DrawString(Name, new Font("Arial", 8, FontStyle.Bold), Brushes.Black, header, format);
			// The grid is laid out on every paint, so it follows moves and resizes of the box.
			if (grid != null)
				layoutGrid();
		}

		public override void Scale(int deltaX, int deltaY, HitPoint shp)
		{
			// Top and left handles move the origin by the delta and shrink the size by the same
			// delta, so the opposite edge stays put. BorderTL by 10 on X 0, W 150 gives X 10, W
			// 140.
			switch (shp)
			{
				case HitPoint.BorderTL: position.X += deltaX; position.Width -= deltaX; position.Y += deltaY; position.Height -= deltaY; break;
				case HitPoint.BorderTM: position.Y += deltaY; position.Height -= deltaY; break;
				case HitPoint.BorderTR: position.Width += deltaX; position.Y += deltaY; position.Height -= deltaY; break;
				case HitPoint.BorderML: position.X += deltaX; position.Width -= deltaX; break;
				case HitPoint.BorderMR: position.Width += deltaX; break;
				case HitPoint.BorderBL: position.X += deltaX; position.Width -= deltaX; position.Height += deltaY; break;
				case HitPoint.BorderBM: position.Height += deltaY; break;
				case HitPoint.BorderBR: position.Width += deltaX; position.Height += deltaY; break;
			}
			// The box is kept at least 40 wide and 40 high, the caption plus the grid's 20 pixel
			// minimum.
			if (position.Width < 40) position.Width = 40;
			if (position.Height < HeaderHeight + 20) position.Height = HeaderHeight + 20;
		}

		public override void DoubleClick(Point point)
		{
			// A double click on the 20 pixel caption edits the name; anywhere lower it edits the
			// fields.
			if (point.Y < position.Y + HeaderHeight)
				editName();
			else
				editFields();
		}

		public override void RightMouseDown(Point point)
		{
			ContextMenu m = new ContextMenu();
			m.MenuItems.Add("Edit Fields...", delegate { editFields(); });
			m.MenuItems.Add("Add Variant", delegate
			{
				// The table is both the entity and the parent, so the new variant hangs directly
				// under the entity.
				CreationTool.SetSpriteCreator(new VariantSpriteCreator(this, this));
				area.ChangeTool(CreationTool.Instance());
			});
			area.ContextMenu = m;
		}

		public override void Delete()
		{
			base.Delete();
			if (area != null)
			{
				area.Controls.Remove(grid);
				// The shared caption editor is removed only when this table owns it.
				if (renamed == this)
					area.Controls.Remove(nameHeader);
			}
		}
		#endregion

		#region name header
		/// <summary>Puts the shared caption editor over this table's caption.</summary>
		private void editName()
		{
			// Only one table may listen to the shared box's Leave, so the previous table's handler
			// is taken off first.
			if (renamed != null)
				nameHeader.Leave -= new EventHandler(renamed.nameHeader_Leave);
			renamed = this;
			nameHeader.Text = Name;
			nameHeader.Bounds = new Rectangle(position.X + 1, position.Y + 1, position.Width - 2, HeaderHeight - 2);
			nameHeader.Leave += new EventHandler(nameHeader_Leave);
			// The static KeyDown handler is removed before it is added, so repeated edits leave
			// exactly one.
			nameHeader.KeyDown -= new KeyEventHandler(nameHeader_KeyDown);
			nameHeader.KeyDown += new KeyEventHandler(nameHeader_KeyDown);
			area.Controls.Add(nameHeader);
			nameHeader.BringToFront();
			nameHeader.Focus();
		}

		private static void nameHeader_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter commits the edit through the owning table's Leave handler.
			if (e.KeyCode == Keys.Enter && renamed != null)
				renamed.nameHeader_Leave(sender, e);
		}

		private void nameHeader_Leave(object sender, EventArgs e)
		{
			// The handler unhooks itself first, so a second Leave, for example when the box is
			// removed, does not commit again.
			nameHeader.Leave -= new EventHandler(nameHeader_Leave);
			Name = nameHeader.Text;
			if (area != null)
			{
				area.Controls.Remove(nameHeader);
				area.Refresh();
			}
			renamed = null;
		}
		#endregion

		#region fields
		/// <summary>
		/// The field editor: largetable in largegrid, with OK and Cancel. Cancel puts the fields
		/// back as they were.
		/// </summary>
		public void editFields()
		{
			// The copy is the snapshot that Cancel merges back.
			DataTable before = data.largetable.Copy();
			// This records the current names by row index, so largetable_RowChanged can tell which
			// name a row had before the edit.
			data.takeCurrentFields();
			Form form = new Form();
			form.Text = Name + " Fields";
			form.Size = new Size(640, 360);
			form.StartPosition = FormStartPosition.CenterParent;
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(460, 6);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(545, 6);
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			// The same largegrid is reused on every call. It is taken off the form before Dispose,
			// so it outlives the dialog.
			largegrid.DataSource = data.largetable;
			form.Controls.Add(largegrid);
			form.Controls.Add(buttons);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// On OK, accepting the changes fixes the edit before the name list is resynced and
				// the instances are notified.
				data.largetable.AcceptChanges();
				largegrid_DoubleClick(largegrid, EventArgs.Empty);
				Notify();
			}
			else
			{
				// On Cancel, pending changes are rejected and the table is refilled from the
				// snapshot, then the name list is resynced.
				data.largetable.RejectChanges();
				data.largetable.Clear();
				data.largetable.Merge(before);
				largegrid_DoubleClick(largegrid, EventArgs.Empty);
			}
			form.Controls.Remove(largegrid);
			form.Dispose();
		}

		/// <summary>
		/// Brings the field-name grid in step with largetable: names gone from largetable leave,
		/// new ones are added in largetable's order.
		/// </summary>
		public void largegrid_DoubleClick(object sender, EventArgs e)
		{
			// Rows are walked backwards so RemoveAt does not shift rows that are still to be
			// checked.
			for (int i = data.datatable.Rows.Count - 1; i >= 0; i--)
				if (findField(data.datatable.Rows[i][0].ToString()) == -1)
					data.datatable.Rows.RemoveAt(i);
			// Deleted rows are skipped, since their current values cannot be read. Contains looks
			// names up by datatable's key.
			foreach (DataRow row in data.largetable.Rows)
				if (row.RowState != DataRowState.Deleted && !data.datatable.Rows.Contains(row[0]))
					data.datatable.Rows.Add(new object[] { row[0] });
			//Mono's read-only DataGrid loses the row of a first field (it edits that row before making it): its rows are made again
			if (grid != null && grid.IsHandleCreated)
				((CurrencyManager)grid.BindingContext[data.datatable]).Refresh();
			if (grid != null)
				grid.Refresh();
		}

		/// <summary>
		/// Returns the largetable row index of the first row with this name that is not deleted, or
		/// -1.
		/// </summary>
		private int findField(string name)
		{
			for (int i = 0; i < data.largetable.Rows.Count; i++)
				if (data.largetable.Rows[i].RowState != DataRowState.Deleted && data.largetable.Rows[i][0].ToString().Equals(name))
					return i;
			return -1;
		}

		/// <summary>
		/// A renamed field follows in the field-name grid, the flows' cases, the links and the
		/// views; a changed type is reported to the users of the field.
		/// </summary>
		private void largetable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Only changes to existing rows matter here. Added rows have no old name, and
			// deletions are handled in largetable_RowDeleting.
			if (e.Action != DataRowAction.Change)
				return;
			// The row's index is also its position in currentFields. Rows added after
			// takeCurrentFields fall past its end and are ignored.
			int index = data.largetable.Rows.IndexOf(e.Row);
			if (index < 0 || index >= data.currentFields.Count)
				return;
			// With currentFields holding Id and Name, renaming row 1 to Title gives oldName Name
			// and newName Title.
			string oldName = data.currentFields[index].ToString();
			string newName = e.Row[0].ToString();
			if (oldName != newName)
			{
				DataRow small = data.datatable.Rows.Find(oldName);
				if (small != null)
					small[0] = newName;
				foreach (Sprite s in data.flowSprites)
					((FlowSprite)s).replaceField(data.name, oldName, newName);
				foreach (Sprite s in data.LinkSprites)
					((LinkSprite)s).replaceField(data.name, oldName, newName);
				foreach (ViewSpriteData view in data.ViewsData)
					renameFieldInView(view, oldName, newName);
				// The record is updated, so a second edit of the same row compares against the
				// latest name.
				data.currentFields[index] = newName;
			}
		}

		private static void renameFieldInView(ViewSpriteData view, string oldName, string newName)
		{
			DataRow row = view.datatable.Rows.Find(oldName);
			if (row == null)
				return;
			// The view's name column is read-only; it is opened only for this one assignment.
			view.datatable.Columns[0].ReadOnly = false;
			row[0] = newName;
			view.datatable.Columns[0].ReadOnly = true;
			int i = view.fieldsList.IndexOf(oldName);
			if (i != -1)
				view.fieldsList[i] = newName;
			view.RowChangedInViewDataTable(oldName, newName);
		}

		private void largetable_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// The current version is read because the row is still being deleted. Flows are not
			// told about the deletion, only links and views.
			string field = e.Row[0, DataRowVersion.Current].ToString();
			foreach (Sprite s in data.LinkSprites)
				((LinkSprite)s).deleteField(data.name, field);
			foreach (ViewSpriteData view in data.ViewsData)
				removeFieldFromView(view, field);
		}

		private static void removeFieldFromView(ViewSpriteData view, string field)
		{
			DataRow row = view.datatable.Rows.Find(field);
			if (row != null)
				view.datatable.Rows.Remove(row);
			view.fieldsList.Remove(field);
		}

		/// <summary>The field row of the grid under a surface point, or -1.</summary>
		public int getFieldIndex(Point point)
		{
			// Each row's cell bounds are in grid coordinates and are shifted by the grid's
			// location before the hit test.
			for (int i = 0; i < data.datatable.Rows.Count; i++)
			{
				Rectangle rect = grid.GetCellBounds(i, 0);
				rect.X += grid.Location.X;
				rect.Y += grid.Location.Y;
				if (rect.Contains(point))
					return i;
			}
			return -1;
		}

		/// <summary>True when a relation already ends on field index of this entity.</summary>
		public bool isFieldRelational(int index)
		{
			// Deleted relations and other sprite kinds are skipped. Either end of a relation
			// counts when it is a field connection on this table at that row.
			foreach (Sprite s in relations)
			{
				RelationSprite r = s as RelationSprite;
				if (r == null || r.deleted)
					continue;
				if (isFieldEnd(r.ps2) && r.ps2.confieldindex == index)
					return true;
				if (isFieldEnd(r.ps3) && r.ps3.confieldindex == index)
					return true;
			}
			return false;
		}

		private bool isFieldEnd(PointSprite ps)
		{
			return ps.conSprite == this && (ps.connection == PointSprite.Connection.EFCON || ps.connection == PointSprite.Connection.WFCON);
		}

		public bool IsFieldRelational(string fieldName)
		{
			DataRow row = data.datatable.Rows.Find(fieldName);
			// The name is turned into its row in the field-name grid, the same index that relation
			// ends keep.
			return row != null && isFieldRelational(data.datatable.Rows.IndexOf(row));
		}

		public bool IsFormulaField(string fieldName)
		{
			DataRow row = data.largetable.Rows.Find(fieldName);
			return row != null && row["Class"].ToString().Equals("Formula");
		}

		public bool hasTreebleField()
		{
			return data.hasTreebleField();
		}

		/// <summary>Sets the type of field index (a row of the field-name grid).</summary>
		public void setFieldType(int index, string type)
		{
			if (index < 0 || index >= data.datatable.Rows.Count)
				return;
			// The index points into the field-name grid; its name finds the largetable row that
			// holds the type.
			DataRow row = data.largetable.Rows.Find(data.datatable.Rows[index][0]);
			if (row != null && !row["Type"].ToString().Equals(type))
			{
				row["Type"] = type;
				// Only a real change is reported, and it is reported with the row's largetable
				// index.
				FieldDataTypeChanged(data.largetable.Rows.IndexOf(row));
			}
		}

		/// <summary>A field used as a master-detail key is not shown on the entity's views.</summary>
		public void deleteFieldInViews(int index)
		{
			if (index < 0 || index >= data.datatable.Rows.Count)
				return;
			string field = data.datatable.Rows[index][0].ToString();
			foreach (ViewSpriteData view in data.ViewsData)
				removeFieldFromView(view, field);
		}

		/// <summary>
		/// The type of field index of largetable changed: flows whose cases read it may be wrong
		/// now, and the user is offered to correct them.
		/// </summary>
		public void FieldDataTypeChanged(int index)
		{
			SpriteCollection wrong = new SpriteCollection();
			// Every flow of the entity that reports any error is collected, whatever field caused
			// the error.
			foreach (Sprite s in data.flowSprites)
				if (s.getErrors().Count > 0)
					wrong.Add(s);
			// Yes opens each of those flows through its DoubleClick, so they can be corrected one
			// by one.
			if (wrong.Count > 0 && MessageBox.Show("Changing The Type Of The Field \" " + data.largetable.Rows[index][0] + " \" may Cause Errors in some Flows.\nDo you want to Correct these Errors now?", "Changing Field Type Problem", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
				foreach (Sprite s in wrong)
					s.DoubleClick(new Point(0, 0));
		}

		/// <summary>The data of the entities that are details of this one (master-detail relations).</summary>
		public SpriteDataCollection getAllDetails()
		{
			SpriteDataCollection details = new SpriteDataCollection();
			foreach (Sprite s in relations)
			{
				RelationSprite r = s as RelationSprite;
				// Only relations that are not deleted and are of the MasterDetail type count.
				if (r == null || r.deleted || !r.Type.Equals(RelationSprite.RelationType.MasterDetail))
					continue;
				if (r.getEntitableSideData() == data)
				{
					SpriteData detail = r.getFieldableSideData();
					// This entity must be on the entitable side. A relation to itself is left out,
					// and a detail that appears twice is listed once.
					if (detail is TableSpriteData && detail != data)
						details.AddIfNotExist(detail);
				}
			}
			return details;
		}
		#endregion

		#region save/load
		public override XmlElement getXMLNode(XmlDocument doc)
		{
			// The fields follow the base node, then come the two end markers that readXMLNode
			// scans for.
			XmlElement node = base.getXMLNode(doc);
			XmlElement fields = doc.CreateElement("largetable");
			foreach (DataRow row in data.largetable.Rows)
			{
				XmlElement field = doc.CreateElement("field");
				field.SetAttribute("fieldName", row["Field Name"].ToString());
				field.SetAttribute("type", row["Type"].ToString());
				field.SetAttribute("class", row["Class"].ToString());
				field.SetAttribute("size", row["Size"].ToString());
				field.SetAttribute("default", row["Default"].ToString());
				field.SetAttribute("description", row["Description"].ToString());
				field.SetAttribute("IsMain", row["IsMain"].ToString());
				fields.AppendChild(field);
			}
			node.AppendChild(fields);
			node.AppendChild(doc.CreateElement("End_largetable"));
			node.AppendChild(doc.CreateElement("End_TableSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			reader.Read();
			// Nodes are read until End_TableSprite. A field whose name largetable already holds is
			// passed over, so a second read adds no duplicates.
			while (!reader.Name.Equals("End_TableSprite"))
			{
				if (reader.Name.Equals("field") && data.largetable.Rows.Find(reader.GetAttribute("fieldName")) == null)
				{
					DataRow row = data.largetable.NewRow();
					row["Field Name"] = reader.GetAttribute("fieldName");
					row["Type"] = reader.GetAttribute("type");
					row["Class"] = reader.GetAttribute("class");
					// A missing size attribute becomes 0, and a missing IsMain becomes false.
					row["Size"] = Convert.ToInt32(reader.GetAttribute("size"));
					row["Default"] = reader.GetAttribute("default");
					row["Description"] = reader.GetAttribute("description");
					row["IsMain"] = Convert.ToBoolean(reader.GetAttribute("IsMain"));
					data.largetable.Rows.Add(row);
				}
				reader.Read();
			}
			// The field-name grid is filled from the loaded fields.
			largegrid_DoubleClick(largegrid, EventArgs.Empty);
		}
		#endregion
	}
}
