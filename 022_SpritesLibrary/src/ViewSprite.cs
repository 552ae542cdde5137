/*
 * Draws and edits a view and keeps all its state in a ViewSpriteData, which setData registers this
 * sprite with; every property reads or writes through that data. Renaming updates the tree node
 * and the form's list of views. Setting the entity links the data into that entity's ViewsData.
 * setFields brings the field table in line with a list of names, getNewProcessParamsTable builds a
 * parameter table for a process, and getViewFormulaErrors checks one field's formula. getXMLNode
 * and readXMLNode write and read the same element layout, ending at an End_ViewSprite element.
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
	/// A view of an entity: the fields it shows (with display names, formulas and defaults), the
	/// processes it calls and their parameters, and the form it sits on. Everything is kept in
	/// the shared ViewSpriteData; this sprite draws it and opens ViewForm.
	/// </summary>
	[Serializable]
	public class ViewSprite : Sprite
	{
		/// <summary>
		/// The names are written to XML and shown in ViewForm as text, then parsed back with
		/// Enum.Parse, so renaming a member stops saved files and the dialog from reading it.
		/// </summary>
		public enum ViewType { DataView, MasterView, DetailView, AttachedView }

		private ViewSpriteData data;

		public ViewSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			area = drawingSurface;
			connectable = true;
			// The data must be a ViewSpriteData; setData casts it, and any other kind throws.
			setData(data);
		}

		public override SpriteData getData() { return data; }

		public override void setData(SpriteData spriteData)
		{
			// Leaving the old data's instance list first keeps the sprite registered with only one
			// data object at a time.
			if (data != null)
				data.removeInstance(this);
			data = (ViewSpriteData)spriteData;
			data.addInstance(this);
			spriteName = data.name;
		}

		public override string Name
		{
			get { return data.name; }
			set
			{
				// A null name, or one equal to the current name, changes nothing.
				if (value == null || value == data.name)
					return;
				string old = data.name;
				data.name = value;
				spriteName = value;
				if (spriteNode != null)
					spriteNode.Text = value;
				if (data.form != null)
				{
					// The form lists its views by name, so the old name is replaced in place. A
					// form that does not list the view is left unchanged.
					int i = data.form.viewsList.IndexOf(old);
					if (i != -1)
						data.form.viewsList[i] = value;
				}
			}
		}

		#region the view's data
		public ViewType Type
		{
			get { return data.viewType; }
			set { data.viewType = value; }
		}

		/// <summary>
		/// viewType and Type read and write the same stored value.
		/// </summary>
		public ViewType viewType
		{
			get { return data.viewType; }
			set { data.viewType = value; }
		}

		public bool isAttached
		{
			get { return data.isAttached; }
			set { data.isAttached = value; }
		}

		public FormSprite ThisViewForm
		{
			get { return data.form; }
			set { data.form = value; }
		}

		public DataTable datatable { get { return data.datatable; } }
		public DataTable processesDataTable { get { return data.processesDataTable; } }
		public ArrayList fieldsList { get { return data.fieldsList; } }

		/// <summary>
		/// The entity the view shows. Setting it links the view's data to the entity's data, so
		/// the entity's renames and deletes reach the view.
		/// </summary>
		public string BiznessEntity
		{
			get { return data.ViewBE; }
			set
			{
				// The data is first removed from the old entity's ViewsData, so the view is listed
				// under only one entity. With no area or an unknown name, ViewBE keeps the name
				// but tableData stays null.
				if (data.tableData != null)
					data.tableData.ViewsData.Remove(data);
				data.ViewBE = value;
				data.tableData = null;
				TableSprite table = area == null ? null : area.diagram.tree.getTable(value);
				if (table != null)
				{
					data.tableData = (TableSpriteData)table.getData();
					data.tableData.ViewsData.AddIfNotExist(data);
				}
			}
		}

		/// <summary>
		/// Shows exactly the given fields of the entity, in that order: rows of fields left out
		/// are removed, new ones get their name as display name.
		/// </summary>
		public void setFields(ArrayList fields)
		{
			// Walks backwards so that RemoveAt does not shift rows still to be checked. Example:
			// rows A, B, C with fields [C, D] remove B and A, then add D with display name D, and
			// fieldsList becomes [C, D].
			for (int i = data.datatable.Rows.Count - 1; i >= 0; i--)
				if (!fields.Contains(data.datatable.Rows[i][0].ToString()))
					data.datatable.Rows.RemoveAt(i);
			foreach (object f in fields)
				if (data.datatable.Rows.Find(f) == null)
				{
					DataRow row = data.datatable.NewRow();
					row[0] = f;
					row[1] = f;
					data.datatable.Rows.Add(row);
				}
			data.fieldsList.Clear();
			data.fieldsList.AddRange(fields);
		}
		#endregion

		#region processes
		public bool usesProcess(string processName)
		{
			// A process counts as used when the data holds a parameter table for it.
			return data.getParamsDataTable(processName) != null;
		}

		public DataTable getUsedProcessParamsTable(string processName)
		{
			return data.getParamsDataTable(processName);
		}

		/// <summary>
		/// A parameter table for a process the view starts using: one row per parameter of the
		/// process, value empty. The process then tells the view about its parameter changes.
		/// </summary>
		public DataTable getNewProcessParamsTable(string processName)
		{
			DataTable table = new DataTable(processName);
			DataColumn param = new DataColumn("param");
			table.Columns.Add(param);
			table.Columns.Add(new DataColumn("value"));
			ContainerSprite file = area == null ? null : area.diagram.tree.getFile(processName);
			if (file != null && file.IsProcess)
			{
				foreach (DataRow row in file.process.datatable.Rows)
					table.Rows.Add(new object[] { row[0], "" });
				// Registering in the process's ViewsData gives the process a way to reach this
				// view's data.
				file.process.ViewsData.AddIfNotExist(data);
			}
			// Set after the rows are filled, so afterwards only the value column can be edited.
			param.ReadOnly = true;
			// The name is recorded even when no such process file exists, in which case the
			// returned table has no rows.
			if (!data.processesList.Contains(processName))
				data.processesList.Add(processName);
			return table;
		}
		#endregion

		#region fields
		public bool IsHaveAttachedView(string fieldName)
		{
			DataRow row = data.datatable.Rows.Find(fieldName);
			// DBNull.ToString gives "", so an empty or null attachedView_col both mean no attached
			// view.
			return row != null && row["attachedView_col"].ToString() != "";
		}

		public ViewSprite GetAttachedView(string fieldName)
		{
			DataRow row = data.datatable.Rows.Find(fieldName);
			if (row == null || row["attachedView_col"].ToString() == "")
				return null;
			return area.diagram.tree.getView(row["attachedView_col"].ToString());
		}

		/// <summary>
		/// True when the formula of field row has errors: it is checked over the view's fields
		/// (Views.view.field) and must give the field's type.
		/// </summary>
		public bool getViewFormulaErrors(int row)
		{
			// row is a position in the view's field table, not a field name.
			string formula = data.datatable.Rows[row]["formula_col"].ToString();
			if (formula == "")
				return false;
			ArrayList names = new ArrayList(), types = new ArrayList();
			string expected = "object";
			foreach (DataRow r in data.datatable.Rows)
			{
				string type = fieldType(r[0].ToString());
				// Every field of the view becomes a name such as Views_Orders_Total (view Orders,
				// field Total) with its type taken from the entity. The formula must produce the
				// type of its own row's field.
				names.Add("Views_" + Name + "_" + r[0]);
				types.Add(type);
				if (r == data.datatable.Rows[row])
					expected = type;
			}
			// Only a MasterView's formulas are checked with the language that allows functions.
			string lang = viewType == ViewType.MasterView ? "ViewFormulaWithFunctions" : "ViewFormulaWithoutFunctions";
			ArrayList texts = new ArrayList(); texts.Add(formula);
			ArrayList expectedTypes = new ArrayList(); expectedTypes.Add(expected);
			return FormulaManipulator.getErrorsInFormulas(texts, lang, expectedTypes, names, types).Count > 0;
		}

		private string fieldType(string fieldName)
		{
			// A field missing from the entity, or a view linked to no entity, gets object. For
			// example, an entity Type of Bit maps to bool and SmallInteger maps to System.Int16.
			DataRow row = data.tableData == null ? null : data.tableData.largetable.Rows.Find(fieldName);
			if (row == null)
				return "object";
			switch (row["Type"].ToString())
			{
				case "String": case "Image": return "string";
				case "Integer": return "int";
				case "Bit": return "bool";
				case "DateTime": case "Date": case "Time": return "DateTime";
				case "Float": return "double";
				case "SmallInteger": return "System.Int16";
				case "BigInteger": return "long";
				default: return "object";
			}
		}
		#endregion

		#region drawing and editing
		public override void Draw(Graphics graphics)
		{
			graphics.FillRectangle(Brushes.AliceBlue, position);
			graphics.DrawRectangle(Pens.SteelBlue, position);
			Rectangle header = new Rectangle(position.X, position.Y, position.Width, 18);
			graphics.FillRectangle(Brushes.LightSteelBlue, header);
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			graphics.DrawString(Name + " (" + viewType + ")", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, header, center);
			float y = position.Y + 20;
			foreach (object f in data.fieldsList)
			{
				// Names go down in 13-pixel steps below the header and stop before one would cross
				// the bottom edge. For a box 100 pixels high, names start at offsets 20, 33, 46,
				// 59, 72 and 85, so six fit.
				if (y + 12 > position.Bottom)
					break;
				graphics.DrawString(f.ToString(), new Font("Arial", 8), Brushes.Black, position.X + 4, y);
				y += 13;
			}
		}

		public override void DoubleClick(Point point)
		{
			// ViewForm writes into this view itself when OK is pressed, so the dialog's result is
			// not needed here.
			new ViewForm(this).ShowDialog();
		}

		#endregion

		#region save/load
		public override XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement node = base.getXMLNode(doc);
			XmlElement view = doc.CreateElement("view");
			view.SetAttribute("type", viewType.ToString());
			view.SetAttribute("entity", BiznessEntity);
			view.SetAttribute("isAttached", isAttached.ToString());
			node.AppendChild(view);
			foreach (DataRow row in data.datatable.Rows)
			{
				XmlElement field = doc.CreateElement("field");
				for (int i = 0; i < data.datatable.Columns.Count; i++)
					field.SetAttribute(data.datatable.Columns[i].ColumnName, row[i].ToString());
				node.AppendChild(field);
			}
			foreach (object p in data.processesList)
			{
				XmlElement process = doc.CreateElement("process");
				process.SetAttribute("name", p.ToString());
				node.AppendChild(process);
			}
			node.AppendChild(doc.CreateElement("End_ViewSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			// Steps past the base part, then handles each element until the End_ViewSprite marker.
			// Any other name, such as a closing tag, is skipped.
			reader.Read();
			ArrayList fields = new ArrayList();
			while (!reader.Name.Equals("End_ViewSprite"))
			{
				switch (reader.Name)
				{
					case "view":
						viewType = (ViewType)Enum.Parse(typeof(ViewType), reader.GetAttribute("type"));
						// Going through the BiznessEntity setter relinks the view to the entity's
						// data if that entity is already among the tables.
						BiznessEntity = reader.GetAttribute("entity");
						isAttached = Convert.ToBoolean(reader.GetAttribute("isAttached"));
						break;
					case "field":
						DataRow row = data.datatable.NewRow();
						for (int i = 0; i < data.datatable.Columns.Count; i++)
						{
							string v = reader.GetAttribute(data.datatable.Columns[i].ColumnName);
							// Empty or missing attributes are stored as DBNull, so a cell written
							// out empty reads back as DBNull.
							row[i] = v == null || v == "" ? (object)DBNull.Value : v;
						}
						data.datatable.Rows.Add(row);
						fields.Add(row[0].ToString());
						break;
					case "process":
						if (!data.processesList.Contains(reader.GetAttribute("name")))
							data.processesList.Add(reader.GetAttribute("name"));
						break;
				}
				reader.Read();
			}
			// fieldsList is rebuilt from the field rows that were read, in file order.
			data.fieldsList.Clear();
			data.fieldsList.AddRange(fields);
		}
		#endregion
	}
}
