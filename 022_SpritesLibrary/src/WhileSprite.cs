/*
 * Models a workflow loop node with two modes selected by isCursor. In plain mode it keeps a
 * boolean condition that is edited in the formula editor and checked through getErrors. In cursor
 * mode it keeps a join design edited in JoinFrm, and refreshOutputs turns the join's checked
 * fields and makeup rows into the outputs collection. That collection is registered in the
 * process's retCollections so formulas can reference the loop's fields. Renames are pushed to
 * connected flows, and getXMLNode and readXMLNode save and restore the settings and makeup rows
 * between the node and an end marker.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary
{
	/// <summary>
	/// A workflow loop. A plain loop repeats while its condition holds; a cursor loop walks the
	/// records of a join (designed in JoinFrm) and offers their fields as Rets.while.Table.Field.
	/// </summary>
	[Serializable]
	public class WhileSprite : OperationSprite
	{
		/// <summary>
		/// Static and only ever incremented, so default numbers are not reused within a run, even
		/// after loops are deleted.
		/// </summary>
		static int counter = 0;

		/// <summary>
		/// Kept equal to operationName and outputs.name by the constructor and the Name setter.
		/// </summary>
		public string whileName = "";
		public bool isCursor = false;
		/// <summary>
		/// Boolean formula text; empty means unset, which getErrors reports in plain mode.
		/// </summary>
		public string cond = "";
		/// <summary>
		/// Set from JoinFrm when the join dialog closes; empty in cursor mode is reported as an
		/// error.
		/// </summary>
		public string joinString = "";
		/// <summary>
		/// Holds the join design's sprites between openings of the join dialog.
		/// </summary>
		public ContainerSprite joinDiagram;
		/// <summary>
		/// The same object stays registered in retCollections, so refreshOutputs can clear and
		/// refill it without registering again.
		/// </summary>
		public stringsCollection outputs = new stringsCollection();
		// Computed fields of the cursor's join: formula, table, alias.
		public DataTable makeupDatatable;

		/// <summary>
		/// The name is set before register so the registered collection already carries it. The
		/// makeup columns are added in the order Formula, Table, Alias, which the XML methods read
		/// by position 0, 1 and 2.
		/// </summary>
		public WhileSprite(DrawingSurface drawingSurface)
		{
			area = drawingSurface;
			counter++;
			whileName = uniqueName("While" + counter);
			operationName = whileName;
			outputs.name = whileName;
			joinDiagram = new ContainerSprite();
			makeupDatatable = new DataTable("Makeup");
			makeupDatatable.Columns.Add("Formula");
			makeupDatatable.Columns.Add("Table");
			makeupDatatable.Columns.Add("Alias");
			register();
			buildMenu();
		}

		private void register()
		{
			// A null area, diagram or process skips registration; the Contains check stops a
			// second add when repair calls this again.
			if (area != null && area.diagram != null && area.diagram.process != null && !area.diagram.process.retCollections.Contains(outputs))
				area.diagram.process.retCollections.Add(outputs);
		}

		private void buildMenu()
		{
			menu = new ContextMenu();
			menu.MenuItems.Add(new MenuItem("Condition...", new EventHandler(handle_Condition)));
			MenuItem cursor = new MenuItem("Cursor", new EventHandler(handle_Cursor));
			// The check mark follows the current mode, so a menu rebuilt after loading or repair
			// shows the right state.
			cursor.Checked = isCursor;
			menu.MenuItems.Add(cursor);
			menu.MenuItems.Add(new MenuItem("Join...", new EventHandler(handle_Join)));
		}

		public override string Name
		{
			get { return whileName; }
			set
			{
				if (checkName(value))
				{
					string old = whileName;
					whileName = value;
					operationName = value;
					outputs.name = value;
					// Only a real change of a non-empty name is pushed to each connected
					// FlowSprite. For example, renaming While1 to Loop rewrites its While1
					// references as Loop.
					if (old != null && old != "" && old != value)
						foreach (Sprite s in flowSprites)
							if (s is FlowSprite)
								((FlowSprite)s).replaceRet(old, value);
				}
				else
					MessageBox.Show("The Name " + value + " is Illegal or has been used.", "While Name Problem");
			}
		}

		public override void Draw(Graphics graphics)
		{
			// A hexagon, the usual loop shape.
			int d = Math.Min(12, position.Width / 4);
			Point[] points = {
				new Point(position.Left + d, position.Top), new Point(position.Right - d, position.Top),
				new Point(position.Right, position.Top + position.Height / 2), new Point(position.Right - d, position.Bottom),
				new Point(position.Left + d, position.Bottom), new Point(position.Left, position.Top + position.Height / 2) };
			graphics.FillPolygon(Brushes.White, points);
			graphics.DrawPolygon(Pens.Black, points);
			drawName(graphics, whileName);
		}

		public override void RightMouseDown(Point point)
		{
			// A right click only swaps the surface's context menu to this loop's menu.
			area.ContextMenu = menu;
		}

		public override void DoubleClick(Point point)
		{
			// Opens the join editor in cursor mode and the condition editor otherwise.
			if (isCursor)
				handle_Join(this, EventArgs.Empty);
			else
				handle_Condition(this, EventArgs.Empty);
		}

		public override void repair()
		{
			// The menu and its handlers are rebuilt and the outputs registered again after the
			// base repair runs.
			base.repair();
			buildMenu();
			register();
		}

		/// <summary>A deleted loop's cursor fields are no longer offered to formulas.</summary>
		public override void Delete()
		{
			// The process is read before base.Delete runs, so the outputs are removed from the
			// process the loop belonged to.
			Process process = area == null ? null : area.diagram.process;
			base.Delete();
			if (process != null)
				process.retCollections.Remove(outputs);
		}

		private void handle_Condition(object sender, EventArgs e)
		{
			TreeNode ents = new TreeNode("Ents"), rets = new TreeNode("Rets"), vars = new TreeNode("Vars"), pars = new TreeNode("Params");
			ArrayList names = new ArrayList(), types = new ArrayList();
			prepareNodes(ref ents, ref rets, ref vars, ref pars, names, types);
			FormulaEditorFrm editor = new FormulaEditorFrm(vars, ents, rets, pars, names, types, "WorkFlow", "bool");
			editor.FormulaTextBox.Text = cond;
			// Only OK stores the text and marks the process modified; cancelling leaves cond
			// unchanged.
			if (editor.ShowDialog().Equals(DialogResult.OK))
			{
				cond = editor.FormulaTextBox.Text;
				area.diagram.process.isModified = true;
			}
		}

		private void handle_Cursor(object sender, EventArgs e)
		{
			// Turning cursor mode off leaves outputs empty, because refreshOutputs returns right
			// after clearing.
			isCursor = !isCursor;
			((MenuItem)sender).Checked = isCursor;
			refreshOutputs();
		}

		private void handle_Join(object sender, EventArgs e)
		{
			JoinFrm frm = new JoinFrm(this);
			// The grid is bound to this loop's own table, so edits in the dialog change
			// makeupDatatable in place.
			frm.makeupGrid.DataSource = makeupDatatable;
			MenuItem tableAdder = new MenuItem("Add Table");
			foreach (Sprite s in area.diagram.tree.getAllTables())
			{
				frm.entitiesListBox.Items.Add(s.Name);
				tableAdder.MenuItems.Add(new MenuItem(s.Name, new EventHandler(frm.handleTableSelection)));
			}
			frm.contextMenu.MenuItems.Add(tableAdder);
			frm.surface.ContextMenu = frm.contextMenu;
			frm.surface.diagram.menu = frm.contextMenu;
			// The dialog starts from a fresh collection filled with copies from getGarbedSprite.
			// Each table copy is wired to the workflow diagram and the makeup table before it is
			// added.
			frm.surface.diagram.sprites = new SpriteCollection();
			foreach (Sprite sprite in joinDiagram.sprites)
			{
				Sprite s = sprite.getGarbedSprite();
				s.area = frm.surface;
				if (s is CLBTableSprite)
				{
					((CLBTableSprite)s).setInvokeDiagram(area.diagram);
					((CLBTableSprite)s).setMakupDataTable(makeupDatatable);
					((CLBTableSprite)s).initComponents();
				}
				frm.surface.diagram.sprites.Add(s);
			}
			// Whatever the dialog returns, the join diagram is replaced with the dialog's sprites,
			// joinString is read, and the loop switches to cursor mode.
			frm.ShowDialog();
			joinDiagram.sprites.Clear();
			joinString = frm.getJoinString();
			foreach (Sprite sprite in frm.surface.diagram.sprites)
				joinDiagram.sprites.Add(sprite);
			isCursor = true;
			refreshOutputs();
		}

		/// <summary>A cursor offers the checked fields of its join and the computed aliases.</summary>
		public void refreshOutputs()
		{
			// Clearing first stops repeated calls from adding duplicates. For example, table
			// Orders with Id and "..." checked, plus a makeup row for Orders with alias Total,
			// gives Orders.Id and Orders.Total.
			outputs.Clear();
			if (!isCursor)
				return;
			foreach (Sprite s in joinDiagram.sprites)
				if (s.getGarbedSprite() is CLBTableSprite)
				{
					CLBTableSpriteData d = (CLBTableSpriteData)s.getGarbedSprite().getData();
					foreach (object f in d.checkedFields)
						if (!f.ToString().Equals("..."))
							outputs.Add(d.name + "." + f);
				}
			foreach (DataRow row in makeupDatatable.Rows)
				outputs.Add(row["Table"] + "." + row["Alias"]);
		}

		public override ArrayList getExpressions()
		{
			// Returns the condition if it is set and each non-empty makeup formula from column 0.
			ArrayList list = new ArrayList();
			if (cond != "") list.Add(cond);
			foreach (DataRow r in makeupDatatable.Rows) if (r[0].ToString() != "") list.Add(r[0].ToString());
			return list;
		}

		public override ArrayList getErrors(ArrayList texts, ArrayList returnedDataTypes, ArrayList objectsNames, ArrayList fieldsNames)
		{
			ArrayList errors = new ArrayList();
			// The four lists are filled in parallel, one entry each per expression to type-check,
			// so they must stay the same length. In cursor mode only joinString is checked.
			if (!isCursor)
			{
				if (cond == "")
					errors.Add(whileName + ": Empty Condition");
				else
				{
					texts.Add(cond);
					returnedDataTypes.Add("bool");
					objectsNames.Add(whileName);
					fieldsNames.Add("Condition");
				}
			}
			else if (joinString == "")
				errors.Add(whileName + ": the cursor has no entity");
			return errors;
		}

		public override XmlElement getXMLNode(XmlDocument doc)
		{
			// The layout is the base node, one while element, one makeup element per row, then the
			// End_WhileSprite marker that readXMLNode stops at.
			XmlElement node = base.getXMLNode(doc);
			XmlElement settings = doc.CreateElement("while");
			settings.SetAttribute("isCursor", isCursor.ToString());
			settings.SetAttribute("cond", cond);
			settings.SetAttribute("joinString", joinString);
			node.AppendChild(settings);
			foreach (DataRow row in makeupDatatable.Rows)
			{
				XmlElement r = doc.CreateElement("makeup");
				r.SetAttribute("formula", row[0].ToString());
				r.SetAttribute("table", row[1].ToString());
				r.SetAttribute("alias", row[2].ToString());
				node.AppendChild(r);
			}
			node.AppendChild(doc.CreateElement("End_WhileSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			// Steps through elements until the marker and skips names it does not know. Makeup
			// rows are appended to the table.
			reader.Read();
			while (!reader.Name.Equals("End_WhileSprite"))
			{
				switch (reader.Name)
				{
					case "while":
						isCursor = Convert.ToBoolean(reader.GetAttribute("isCursor"));
						cond = reader.GetAttribute("cond");
						joinString = reader.GetAttribute("joinString");
						break;
					case "makeup":
						makeupDatatable.Rows.Add(new object[] { reader.GetAttribute("formula"), reader.GetAttribute("table"), reader.GetAttribute("alias") });
						break;
				}
				reader.Read();
			}
			// Outputs are rebuilt, and the menu is rebuilt so the Cursor check matches the loaded
			// mode.
			refreshOutputs();
			buildMenu();
		}
	}
}
