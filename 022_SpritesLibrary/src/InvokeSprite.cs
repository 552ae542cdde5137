/*
 * The step keeps its settings in plain fields and six DataTables. prepareForm binds those tables
 * to InvokeFrm's grids, and acceptForm copies the other controls back, then rebuilds outputs and
 * variables and updates which processes see the step as using parameters. outputs and variables
 * are stringsCollections registered in the owning Process under the step's name; that is how other
 * steps and flows reach "Vars.step.var" and retrieved fields. Renaming, deleting, repairing and
 * loading keep this registration and the names in step. getErrors checks the step's own settings
 * and appends each non-empty formula, with the C# type it must give, to four parallel lists the
 * caller passes in.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>
	/// A workflow step that does one thing: retrieve, insert, update or delete records of an
	/// entity, initialize variables, invoke another process or a view's crud, exit, break or show
	/// an alert. Its settings live in the DataTables below; InvokeFrm edits them.
	/// </summary>
	[Serializable]
	public class InvokeSprite : OperationSprite
	{
		/// <summary>
		/// RerieveDS is a Retrieve with IsDSRetCB checked; the form shows it as "Retrieve" together
		/// with that box.
		/// </summary>
		public enum PortType { Retrieve, RerieveDS, Insert, Update, Delete, Initialize, Workflow, Crud, Exit, Break, Alert }

		/// <summary>
		/// Shared by all instances and only ever incremented, so each new step starts from a
		/// different candidate name: Invoke1, Invoke2, and so on.
		/// </summary>
		static int counter = 0;

		public PortType portType = PortType.Retrieve;
		public string invokeName = "";
		public string invokeBE = "";
		public string crudName = "";
		public string joinString = "";
		public string processName = "";
		public string cond = "";
		public string message = "";
		public bool isErrorMessage = false;
		public bool isJoinable = false;
		/// <summary>
		/// Field names checked in fieldsCLB; outside a join they become the outputs as
		/// invokeBE.field.
		/// </summary>
		public ArrayList selectedFields = new ArrayList();
		/// <summary>
		/// When isJoinable, the CLBTableSprite tables in this diagram supply the outputs from their
		/// checked fields.
		/// </summary>
		public ContainerSprite joinDiagram;
		// Outputs as Table.Field; name is the step's name.
		public stringsCollection outputs = new stringsCollection();
		// Variables declared by an Initialize step; name is the step's name.
		public stringsCollection variables = new stringsCollection();

		// Fields of invokeBE: use mark, field name, value.
		public DataTable datatable;
		// Variables: varName, varType, varSize, varValue.
		public DataTable varDatatable;
		// Variables of earlier steps given a new value: variable, value.
		public DataTable reusedVarDatatable;
		// Parameters of the invoked process: parameter, value, is output.
		public DataTable processParamsDatatable;
		// Parameters of the invoked crud: parameter, value.
		public DataTable CRUDsParamsDatatable;
		// Computed fields of a join: formula, table, alias.
		public DataTable makeupDatatable;

		/// <summary>The entity the step works on.</summary>
		public string BiznessEntity
		{
			get { return invokeBE; }
			set { invokeBE = value; }
		}

		/// <summary>
		/// The name is settled before register, so outputs and variables are registered under the
		/// step's name.
		/// </summary>
		public InvokeSprite(DrawingSurface drawingSurface)
		{
			// register, and the menu shown on right click, read area, so it is assigned first.
			area = drawingSurface;
			counter++;
			invokeName = uniqueName("Invoke" + counter);
			operationName = invokeName;
			position = new Rectangle(0, 0, 90, 40);
			// The tables must exist before anything reads them, including getExpressions and
			// readRow.
			constructTables();
			joinDiagram = new ContainerSprite();
			outputs.name = invokeName;
			variables.name = invokeName;
			register();
			buildMenu();
		}

		/// <summary>
		/// Column order is part of the format: getExpressions, rewriteExpressions and getErrors
		/// address cells by index (field value at 2, varValue at 3, value at 1, Formula at 0). The
		/// table names are the keys readRow matches when loading.
		/// </summary>
		private void constructTables()
		{
			datatable = new DataTable("InvokeFields");
			datatable.Columns.Add("mark", typeof(bool));
			datatable.Columns.Add("field");
			datatable.Columns.Add("value");
			varDatatable = new DataTable("InvokeVars");
			varDatatable.Columns.Add("varName");
			varDatatable.Columns.Add("varType");
			varDatatable.Columns.Add("varSize");
			varDatatable.Columns.Add("varValue");
			reusedVarDatatable = new DataTable("InvokeReusedVars");
			reusedVarDatatable.Columns.Add("variable");
			reusedVarDatatable.Columns.Add("value");
			processParamsDatatable = new DataTable("InvokeProcessParams");
			processParamsDatatable.Columns.Add("parameter");
			processParamsDatatable.Columns.Add("value");
			processParamsDatatable.Columns.Add("isOutput", typeof(bool));
			CRUDsParamsDatatable = new DataTable("InvokeCrudParams");
			CRUDsParamsDatatable.Columns.Add("parameter");
			CRUDsParamsDatatable.Columns.Add("value");
			makeupDatatable = new DataTable("Makeup");
			makeupDatatable.Columns.Add("Formula");
			makeupDatatable.Columns.Add("Table");
			makeupDatatable.Columns.Add("Alias");
		}

		/// <summary>Hands the outputs and variables to the process the step belongs to.</summary>
		private void register()
		{
			// Without a diagram process nothing is registered. The Contains checks keep repair's
			// second call from adding the same collection twice.
			if (area != null && area.diagram != null && area.diagram.process != null)
			{
				if (!area.diagram.process.retCollections.Contains(outputs))
					area.diagram.process.retCollections.Add(outputs);
				if (!area.diagram.process.varCollections.Contains(variables))
					area.diagram.process.varCollections.Add(variables);
			}
		}

		private void buildMenu()
		{
			menu = new ContextMenu();
			menu.MenuItems.Add(new MenuItem("Edit...", new EventHandler(handle_Edit)));
		}

		public override string Name
		{
			get { return invokeName; }
			set
			{
				// A rejected name changes nothing: the old name, collection names and flows all
				// stay as they were.
				if (checkName(value))
				{
					string old = invokeName;
					invokeName = value;
					operationName = value;
					outputs.name = value;
					variables.name = value;
					// Flows are only rewritten for a real rename; the first naming, with an empty
					// old value, has nothing to follow.
					if (old != null && old != "" && old != value)
						renameInFlows(old, value);
				}
				else
					MessageBox.Show("The Name " + value + " is Illegal or has been used.", "Invoke Name Problem");
			}
		}

		/// <summary>Flows whose cases read this step's results follow its new name.</summary>
		private void renameInFlows(string oldName, string newName)
		{
			foreach (Sprite s in flowSprites)
				if (s is FlowSprite)
					((FlowSprite)s).replaceRet(oldName, newName);
		}

		public override void Draw(Graphics graphics)
		{
			Rectangle r = position;
			graphics.FillRectangle(Brushes.LightYellow, r);
			graphics.DrawRectangle(Pens.Black, r);
			// The port type is shown under the name, for example "Invoke3" over "(Retrieve)".
			drawName(graphics, invokeName + "\n(" + portType + ")");
		}

		public override void RightMouseDown(Point point)
		{
			area.ContextMenu = menu;
		}

		public override void DoubleClick(Point point)
		{
			handle_Edit(this, EventArgs.Empty);
		}

		public override void repair()
		{
			// The menu is rebuilt and the collections registered again after the base repair;
			// register's Contains checks make the repeat harmless.
			base.repair();
			buildMenu();
			register();
		}

		/// <summary>A deleted step's results and variables are no longer offered to formulas.</summary>
		public override void Delete()
		{
			// The process is read before base.Delete runs, and the collections are unhooked only
			// afterwards. A step without a surface has no process to clean up.
			Process process = area == null ? null : area.diagram.process;
			base.Delete();
			if (process != null)
			{
				process.retCollections.Remove(outputs);
				process.varCollections.Remove(variables);
				if (process.invokesUsingParams.contains(this))
					process.invokesUsingParams.Remove(this);
			}
		}

		#region editing
		private void handle_Edit(object sender, EventArgs e)
		{
			InvokeFrm frm = prepareForm();
			// acceptForm runs only on OK and copies the non-grid controls; the grids work directly
			// on the step's tables.
			if (frm.ShowDialog().Equals(DialogResult.OK))
				acceptForm(frm);
		}

		/// <summary>
		/// Builds the Invoke Tool on this step: the entities, the processes, the cruds of the
		/// views and the variables of the other steps, with its grids bound to the step's tables.
		/// </summary>
		public InvokeFrm prepareForm()
		{
			InvokeFrm frm = new InvokeFrm(this);
			frm.initMenu();
			frm.InvokeNameTextBox.Text = invokeName;
			foreach (Sprite s in area.diagram.tree.getAllTables())
			{
				frm.EntitiesComboBox.Items.Add(s.Name);
				frm.tablesNames.Add(s.Name);
			}
			foreach (Sprite s in area.diagram.tree.getAllViews())
			{
				ViewSprite vs = (ViewSprite)s;
				// Only data and master views offer cruds, three each: a view Orders gives
				// addOrders, editOrders and deleteOrders.
				if (vs.viewType.Equals(ViewSprite.ViewType.DataView) || vs.viewType.Equals(ViewSprite.ViewType.MasterView))
				{
					frm.viewsCruds.Add("add" + vs.Name);
					frm.viewsCruds.Add("edit" + vs.Name);
					frm.viewsCruds.Add("delete" + vs.Name);
				}
			}
			// The step's own variables are left out; other steps' variables are offered as
			// "Vars.step.var".
			foreach (stringsCollection col in area.diagram.process.varCollections)
				if (col != variables)
					foreach (string v in col)
						frm.cmbReusedVariable.Items.Add("Vars." + col.name + "." + v);
			frm.fieldsGrid.DataSource = datatable;
			// varGrid is bound through the table's DefaultView; the other grids are bound to the
			// tables themselves.
			frm.varGrid.DataSource = varDatatable.DefaultView;
			frm.reusedVarGrid.DataSource = reusedVarDatatable;
			frm.processParamsGrid.DataSource = processParamsDatatable;
			frm.CRUDsParamsGrid.DataSource = CRUDsParamsDatatable;
			frm.condTextBox.Text = cond;
			frm.messageTextbox.Text = message;
			frm.isErrorMsgCB.Checked = isErrorMessage;
			frm.IsDSRetCB.Checked = portType == PortType.RerieveDS;
			// RerieveDS is shown as "Retrieve" with IsDSRetCB ticked; acceptForm combines the two
			// back into RerieveDS.
			frm.PortTypeComboBox.SelectedItem = portType == PortType.RerieveDS ? "Retrieve" : portType.ToString();
			frm.joinableCB.Checked = isJoinable;
			// A stored entity or process that no longer exists is simply not preselected.
			if (invokeBE != "" && frm.EntitiesComboBox.Items.Contains(invokeBE))
				frm.EntitiesComboBox.SelectedItem = invokeBE;
			if (processName != "" && frm.processesComboBox.Items.Contains(processName))
				frm.processesComboBox.SelectedItem = processName;
			// The crud list's event handlers are subscribed before the Crud handler is triggered
			// by hand, which puts a crud step's panel in its state.
			frm.CRUDsListEventSubscribtion();
			if (portType == PortType.Crud)
				frm.viewCrudRadioButton_CheckedChanged(this, EventArgs.Empty);
			return frm;
		}

		/// <summary>Takes the Invoke Tool's values back into the step.</summary>
		public void acceptForm(InvokeFrm frm)
		{
			// The Name setter runs only on a change; a rejected name shows its message and keeps
			// the old one.
			if (!frm.InvokeNameTextBox.Text.Equals(invokeName))
				Name = frm.InvokeNameTextBox.Text;
			if (frm.PortTypeComboBox.SelectedItem != null)
			{
				// Enum.Parse takes the combo text as an enum name, so the items must match
				// PortType names exactly.
				portType = (PortType)Enum.Parse(typeof(PortType), frm.PortTypeComboBox.SelectedItem.ToString());
				if (portType == PortType.Retrieve && frm.IsDSRetCB.Checked)
					portType = PortType.RerieveDS;
			}
			cond = frm.condTextBox.Text;
			message = frm.messageTextbox.Text;
			isErrorMessage = frm.isErrorMsgCB.Checked;
			isJoinable = frm.joinableCB.Checked;
			// With nothing selected the previous crudName is kept.
			if (frm.crudsListBox.SelectedItem != null)
				crudName = frm.crudsListBox.SelectedItem.ToString();
			selectedFields.Clear();
			foreach (object o in frm.fieldsCLB.CheckedItems)
				selectedFields.Add(o.ToString());
			// Outputs and variables are rebuilt from the new settings before the parameter uses
			// are recomputed.
			refreshOutputs();
			refreshUses();
			if (area.diagram.process != null)
				area.diagram.process.isModified = true;
		}

		/// <summary>
		/// Rebuilds the outputs (Table.Field of a retrieve, from the join's checked fields and
		/// computed aliases when joined) and the declared variables.
		/// </summary>
		public void refreshOutputs()
		{
			// Rebuilt from scratch each time, so a step that is not a retrieve ends with no
			// outputs.
			outputs.Clear();
			if (portType == PortType.Retrieve || portType == PortType.RerieveDS)
			{
				if (isJoinable)
				{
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
				else
					foreach (object f in selectedFields)
						outputs.Add(invokeBE + "." + f);
			}
			variables.Clear();
			// Only an Initialize step declares variables, one per varDatatable row.
			if (portType == PortType.Initialize)
				foreach (DataRow row in varDatatable.Rows)
					variables.Add(row["varName"].ToString());
		}

		/// <summary>
		/// Registers the step with the processes whose parameters it uses: its own when a formula
		/// reads a parameter, and the invoked one.
		/// </summary>
		private void refreshUses()
		{
			Process own = area.diagram.process;
			if (own != null)
			{
				bool uses = false;
				foreach (string e in getExpressions())
					if (expressionContainsAnyParam(e))
						uses = true;
				// Registration follows the current formulas: the step is added when any expression
				// reads a parameter and removed when none does.
				if (uses)
					own.invokesUsingParams.AddIfNotExists(this);
				else if (own.invokesUsingParams.contains(this))
					own.invokesUsingParams.Remove(this);
			}
			// The invoked process also lists this step; this code only adds it there and never
			// removes it.
			if (portType == PortType.Workflow && processName != "")
			{
				ContainerSprite invoked = area.diagram.tree.getFile(processName);
				if (invoked != null && invoked.IsProcess)
					invoked.process.invokesUsingParams.AddIfNotExists(this);
			}
		}
		#endregion

		#region parameters
		public override ArrayList getExpressions()
		{
			// Order: condition, field values, variable values, reused variable values, process
			// parameters, crud parameters, computed-field formulas; empty cells are skipped.
			ArrayList list = new ArrayList();
			if (cond != "") list.Add(cond);
			foreach (DataRow r in datatable.Rows) if (r[2].ToString() != "") list.Add(r[2].ToString());
			foreach (DataRow r in varDatatable.Rows) if (r[3].ToString() != "") list.Add(r[3].ToString());
			foreach (DataRow r in reusedVarDatatable.Rows) if (r[1].ToString() != "") list.Add(r[1].ToString());
			foreach (DataRow r in processParamsDatatable.Rows) if (r[1].ToString() != "") list.Add(r[1].ToString());
			foreach (DataRow r in CRUDsParamsDatatable.Rows) if (r[1].ToString() != "") list.Add(r[1].ToString());
			foreach (DataRow r in makeupDatatable.Rows) if (r[0].ToString() != "") list.Add(r[0].ToString());
			return list;
		}

		private bool ownsProcess(string processName)
		{
			return area != null && area.diagram.process != null && area.diagram.process.processName == processName;
		}

		/// <summary>Applies rewrite to every formula the step holds.</summary>
		private void rewriteExpressions(TokenRewriter rewriter)
		{
			// Every formula cell is covered, in the same columns getExpressions reads.
			cond = rewrite(cond, rewriter);
			rewriteColumn(datatable, 2, rewriter);
			rewriteColumn(varDatatable, 3, rewriter);
			rewriteColumn(reusedVarDatatable, 1, rewriter);
			rewriteColumn(processParamsDatatable, 1, rewriter);
			rewriteColumn(CRUDsParamsDatatable, 1, rewriter);
			rewriteColumn(makeupDatatable, 0, rewriter);
		}

		private static void rewriteColumn(DataTable table, int column, TokenRewriter rewriter)
		{
			foreach (DataRow row in table.Rows)
				if (row[column] != DBNull.Value)
					row[column] = rewrite(row[column].ToString(), rewriter);
		}

		public override bool containsParam(string processName, string paramName)
		{
			// Only a step that invokes processName holds rows for its parameters.
			if (!this.processName.Equals(processName))
				return false;
			foreach (DataRow row in processParamsDatatable.Rows)
				if (row[0].ToString().Equals(paramName))
					return true;
			return false;
		}

		public override void addParam(string processName, string paramName, bool isOutput)
		{
			// The new parameter starts with an empty value for the user to fill in.
			if (this.processName.Equals(processName))
				processParamsDatatable.Rows.Add(new object[] { paramName, "", isOutput });
		}

		public override void deleteParam(string processName, string paramName)
		{
			if (!this.processName.Equals(processName))
				return;
			// The loop runs backwards, so RemoveAt does not shift a row that has not been checked
			// yet.
			for (int i = processParamsDatatable.Rows.Count - 1; i >= 0; i--)
				if (processParamsDatatable.Rows[i][0].ToString().Equals(paramName))
					processParamsDatatable.Rows.RemoveAt(i);
		}

		/// <summary>
		/// There are two roles here: the parameter row of the process this step invokes, and the
		/// formulas of the process this step belongs to.
		/// </summary>
		public override void replaceParam(string processName, string oldParam, string newParam)
		{
			if (this.processName.Equals(processName))
				foreach (DataRow row in processParamsDatatable.Rows)
					if (row[0].ToString().Equals(oldParam))
						row[0] = newParam;
			if (ownsProcess(processName))
				rewriteExpressions(delegate(string t) { return t.Equals("Params." + oldParam) ? "Params." + newParam : t; });
		}

		public override void setParamOutputValue(string processName, string paramName, bool isOutput)
		{
			if (this.processName.Equals(processName))
				foreach (DataRow row in processParamsDatatable.Rows)
					if (row[0].ToString().Equals(paramName))
						row[2] = isOutput;
		}

		public override void deleteProcess(string processName)
		{
			// Forgetting the process also drops its parameter rows, so none of them refer to it
			// any more.
			if (this.processName.Equals(processName))
			{
				this.processName = "";
				processParamsDatatable.Rows.Clear();
			}
		}
		#endregion

		#region variables
		/// <summary>
		/// A variable of an Initialize step changed type: the steps and flows reading it may no
		/// longer type-check, so the user is offered to correct them.
		/// </summary>
		public void VariableDataTypeChanged(string invokeName, string varName)
		{
			// varDatatable is read again first, so variables matches the current rows before users
			// are checked.
			refreshOutputs();
			// The token looked for has the form "Vars.Init1.x", the form prepareForm offers for
			// reuse.
			offerCorrection(usersOf("Vars." + invokeName + "." + varName), "Changing The Type Of The Variable \" " + varName + " \" may Cause Errors");
		}

		public void VariableDeleted(string invokeName, string varName)
		{
			refreshOutputs();
			offerCorrection(usersOf("Vars." + invokeName + "." + varName), "Deleting The Variable \" " + varName + " \" Caused Errors");
		}

		/// <summary>
		/// Whole-token matches in any expression of another operation step, or in a flow's Case,
		/// mark a user; each sprite is added once.
		/// </summary>
		private SpriteCollection usersOf(string token)
		{
			SpriteCollection users = new SpriteCollection();
			// Garbed sprites are the ones compared, so a wrapped step or flow is found through its
			// wrapper.
			foreach (Sprite s in area.diagram.sprites)
			{
				Sprite g = s.getGarbedSprite();
				if (g is OperationSprite && g != this)
				{
					foreach (string e in ((OperationSprite)g).getExpressions())
						if (tokens(e).Contains(token))
						{
							users.AddIfNotExists(g);
							break;
						}
				}
				else if (g is FlowSprite && tokens(((FlowSprite)g).Case).Contains(token))
					users.AddIfNotExists(g);
			}
			return users;
		}

		/// <summary>
		/// Only users that now report errors are offered, and each is opened in its editor through
		/// DoubleClick.
		/// </summary>
		private void offerCorrection(SpriteCollection users, string text)
		{
			SpriteCollection wrong = new SpriteCollection();
			foreach (Sprite s in users)
				if (s.getErrors().Count > 0)
					wrong.Add(s);
			if (wrong.Count > 0 && MessageBox.Show(text + " in some steps.\nDo you want to Correct these Errors now?", "Variable Problem", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
				foreach (Sprite s in wrong)
					s.DoubleClick(new Point(0, 0));
		}
		#endregion

		#region errors
		/// <summary>
		/// Setting errors are returned; formulas are only queued in the four lists and are not
		/// checked here.
		/// </summary>
		public override ArrayList getErrors(ArrayList texts, ArrayList returnedDataTypes, ArrayList objectsNames, ArrayList fieldsNames)
		{
			ArrayList errors = new ArrayList();
			Process process = area.diagram.process;
			switch (portType)
			{
				case PortType.Retrieve:
				case PortType.RerieveDS:
				case PortType.Insert:
				case PortType.Update:
				case PortType.Delete:
					// A joined retrieve takes its tables from joinDiagram, so it has no single
					// entity to check.
					if (!isJoinable && area.diagram.tree.getTable(invokeBE) == null)
						errors.Add(invokeName + ": the entity \"" + invokeBE + "\" does not exist");
					break;
				case PortType.Workflow:
					if (processName == "" || area.diagram.tree.getFile(processName) == null)
						errors.Add(invokeName + ": no process to invoke");
					break;
				case PortType.Crud:
					if (crudName == "")
						errors.Add(invokeName + ": no crud chosen");
					break;
			}
			if (cond != "")
				addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, cond, "bool", "Condition");
			foreach (DataRow r in datatable.Rows)
				if (r[2].ToString() != "")
				{
					// A field value must give the entity field's type from the process, or object
					// when none is found.
					string type = process.getType("Ents", invokeBE, r[1].ToString());
					addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, r[2].ToString(), type == "" ? "object" : type, r[1].ToString());
				}
			foreach (DataRow r in varDatatable.Rows)
				if (r[3].ToString() != "")
				{
					// A variable's value must give the C# type of its declared type, or object
					// when none is found.
					string type = process.CSharpType(r[1].ToString());
					addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, r[3].ToString(), type == "" ? "object" : type, r[0].ToString());
				}
			foreach (DataRow r in reusedVarDatatable.Rows)
				if (r[1].ToString() != "")
					addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, r[1].ToString(), "object", r[0].ToString());
			foreach (DataRow r in processParamsDatatable.Rows)
				if (r[1].ToString() != "")
					addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, r[1].ToString(), "object", r[0].ToString());
			foreach (DataRow r in CRUDsParamsDatatable.Rows)
				if (r[1].ToString() != "")
					addFormula(texts, returnedDataTypes, objectsNames, fieldsNames, r[1].ToString(), "object", r[0].ToString());
			return errors;
		}

		/// <summary>
		/// The four lists grow together, so index k refers to the same formula in each; the step's
		/// name becomes the object name.
		/// </summary>
		private void addFormula(ArrayList texts, ArrayList types, ArrayList objects, ArrayList fields, string text, string type, string field)
		{
			texts.Add(text);
			types.Add(type);
			objects.Add(invokeName);
			fields.Add(field);
		}
		#endregion

		#region save/load
		public override XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement node = base.getXMLNode(doc);
			XmlElement settings = doc.CreateElement("invoke");
			settings.SetAttribute("portType", portType.ToString());
			settings.SetAttribute("invokeBE", invokeBE);
			settings.SetAttribute("crudName", crudName);
			settings.SetAttribute("processName", processName);
			settings.SetAttribute("joinString", joinString);
			settings.SetAttribute("cond", cond);
			settings.SetAttribute("message", message);
			settings.SetAttribute("isErrorMessage", isErrorMessage.ToString());
			settings.SetAttribute("isJoinable", isJoinable.ToString());
			node.AppendChild(settings);
			foreach (object f in selectedFields)
			{
				XmlElement field = doc.CreateElement("selectedField");
				field.SetAttribute("value", f.ToString());
				node.AppendChild(field);
			}
			// Each row is saved as a "row" element, with its table's name and one attribute per
			// column; bool cells are written as True or False.
			foreach (DataTable table in new DataTable[] { datatable, varDatatable, reusedVarDatatable, processParamsDatatable, CRUDsParamsDatatable, makeupDatatable })
				foreach (DataRow row in table.Rows)
				{
					XmlElement r = doc.CreateElement("row");
					r.SetAttribute("table", table.TableName);
					for (int i = 0; i < table.Columns.Count; i++)
						r.SetAttribute(table.Columns[i].ColumnName, row[i].ToString());
					node.AppendChild(r);
				}
			// readXMLNode stops reading at this marker.
			node.AppendChild(doc.CreateElement("End_InvokeSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			reader.Read();
			// Loading reads the following nodes up to the end marker; nodes of any other name are
			// passed over.
			while (!reader.Name.Equals("End_InvokeSprite"))
			{
				switch (reader.Name)
				{
					case "invoke":
						portType = (PortType)Enum.Parse(typeof(PortType), reader.GetAttribute("portType"));
						invokeBE = reader.GetAttribute("invokeBE");
						crudName = reader.GetAttribute("crudName");
						processName = reader.GetAttribute("processName");
						joinString = reader.GetAttribute("joinString");
						cond = reader.GetAttribute("cond");
						message = reader.GetAttribute("message");
						isErrorMessage = Convert.ToBoolean(reader.GetAttribute("isErrorMessage"));
						isJoinable = Convert.ToBoolean(reader.GetAttribute("isJoinable"));
						break;
					case "selectedField":
						selectedFields.Add(reader.GetAttribute("value"));
						break;
					case "row":
						// Rows are appended to the tables already present, so loading expects the
						// empty tables from construction.
						readRow(reader);
						break;
				}
				reader.Read();
			}
			// Outputs and variables are not saved themselves, so they are rebuilt from the loaded
			// settings.
			refreshOutputs();
		}

		private void readRow(XmlTextReader reader)
		{
			string name = reader.GetAttribute("table");
			// A row whose table name matches none of the six tables is dropped.
			foreach (DataTable table in new DataTable[] { datatable, varDatatable, reusedVarDatatable, processParamsDatatable, CRUDsParamsDatatable, makeupDatatable })
				if (table.TableName.Equals(name))
				{
					DataRow row = table.NewRow();
					for (int i = 0; i < table.Columns.Count; i++)
					{
						string v = reader.GetAttribute(table.Columns[i].ColumnName);
						if (table.Columns[i].DataType == typeof(bool))
							row[i] = v == "" || v == null ? (object)false : Convert.ToBoolean(v);
						else
							row[i] = v;
					}
					table.Rows.Add(row);
				}
		}
		#endregion
	}
}
