/*
 * Shows a view's field properties in a DataGrid and lets the user edit formulas, check default
 * values and reorder rows. A right-click on the formula column (column 2) records the clicked row
 * in currentRow and attaches the "Get Formula..." menu. Choosing that item opens a formula editor
 * loaded with the numeric, non-relational fields of the related views. Field types come from
 * getType, which looks the field up in its entity table and maps the stored type through
 * GetSystemDataType. Moving the current cell checks the cell just left, using
 * oldCurrentRow/oldCurrentCol, and the arrow buttons move the highlighted row by rebuilding it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for ViewPropertiesForm.
	/// </summary>
	public class ViewPropertiesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK_button;
		public System.Windows.Forms.DataGrid grid;
		private System.Windows.Forms.ContextMenu gridContextMenu;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Owning view form; its view supplies the datatable, name, type and diagram tree that
		/// every lookup here goes through.
		/// </summary>
		private ViewForm viewForm;
		private System.Windows.Forms.ToolTip RightClickToGetFormula;
		/// <summary>
		/// Row of the formula cell last hit by a right-click, or -1 before any hit; written by
		/// formulaColumnContains and read by handleGettingFormula.
		/// </summary>
		private int currentRow = -1;
		/// <summary>
		/// Together with oldCurrentCol, the cell that had focus before the latest
		/// CurrentCellChanged; both start at 0.
		/// </summary>
		private int oldCurrentRow;
		private int oldCurrentCol;
		private int newCurrentRow = -1;
		private int newCurrentCol = -1;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		/// <summary>
		/// Turned off while grid_CurrentCellChanged moves focus back, so the event raised by that
		/// move skips validation.
		/// </summary>
		private bool okToValidate=true;
		/// <summary>
		/// InitializeComponent must run first because it creates the grid; the header colour set
		/// here replaces the designer's DarkGreen. The formula menu is built once but attached only
		/// by grid_MouseDown.
		/// </summary>
		public ViewPropertiesForm(ViewForm v)
		{
			viewForm = v;
			InitializeComponent();
			grid.PreferredColumnWidth = 101;
			grid.HeaderBackColor = Color.Silver;
			grid.MouseMove += new MouseEventHandler(grid_MouseMove);
			grid.CurrentCellChanged += new System.EventHandler(grid_CurrentCellChanged);
			gridContextMenu = new ContextMenu();
			gridContextMenu.MenuItems.Add("Get Formula...", new EventHandler(handleGettingFormula));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tooltip.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grid = new System.Windows.Forms.DataGrid();
			this.OK_button = new System.Windows.Forms.Button();
			this.RightClickToGetFormula = new System.Windows.Forms.ToolTip(this.components);
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowSorting = false;
			this.grid.AlternatingBackColor = System.Drawing.Color.White;
			this.grid.BackColor = System.Drawing.Color.White;
			this.grid.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.CaptionBackColor = System.Drawing.Color.Silver;
			this.grid.CaptionFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.CaptionForeColor = System.Drawing.Color.Black;
			this.grid.DataMember = "";
			this.grid.FlatMode = true;
			this.grid.Font = new System.Drawing.Font("Courier New", 9F);
			this.grid.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.grid.GridLineColor = System.Drawing.Color.DarkGray;
			this.grid.HeaderBackColor = System.Drawing.Color.DarkGreen;
			this.grid.HeaderFont = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.HeaderForeColor = System.Drawing.Color.White;
			this.grid.LinkColor = System.Drawing.Color.DarkGreen;
			this.grid.Location = new System.Drawing.Point(40, 32);
			this.grid.Name = "grid";
			this.grid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
			this.grid.ParentRowsForeColor = System.Drawing.Color.Black;
			this.grid.SelectionBackColor = System.Drawing.Color.DarkSeaGreen;
			this.grid.SelectionForeColor = System.Drawing.Color.Black;
			this.grid.Size = new System.Drawing.Size(488, 168);
			this.grid.TabIndex = 0;
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			// 
			// OK_button
			// 
			this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_button.Location = new System.Drawing.Point(256, 216);
			this.OK_button.Name = "OK_button";
			this.OK_button.Size = new System.Drawing.Size(72, 32);
			this.OK_button.TabIndex = 1;
			this.OK_button.Text = "OK";
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(546, 117);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(24, 25);
			this.btnDown.TabIndex = 64;
			this.btnDown.Text = "▼";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(546, 90);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(24, 25);
			this.btnUp.TabIndex = 63;
			this.btnUp.Text = "▲";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// ViewPropertiesForm
			// 
			this.AcceptButton = this.OK_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(589, 266);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.OK_button);
			this.Controls.Add(this.grid);
			this.Name = "ViewPropertiesForm";
			this.Text = "Properties Form";
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		
		/// <summary>
		/// Runs before the context menu opens, so it picks which menu the right-click shows: the
		/// formula menu over a column-2 cell, otherwise an empty menu. The hit test also updates
		/// currentRow as a side effect.
		/// </summary>
		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button.Equals(MouseButtons.Right))
			{
				if(this.formulaColumnContains(new Point(e.X,e.Y)))
				{
					grid.ContextMenu = gridContextMenu;
					grid.ContextMenu = gridContextMenu;
				}
				else
				{
					grid.ContextMenu = new ContextMenu();
					grid.ContextMenu = new ContextMenu();
				}
			}
		}
		/// <summary>
		/// Tests the bounds of column 2 for each row of the view's datatable and stores the first
		/// matching row; on a miss it returns false and leaves currentRow as it was.
		/// </summary>
		private bool formulaColumnContains(Point point)
		{
			for(int i = 0; i < viewForm.view.datatable.Rows.Count;i++)
			{
				if(grid.GetCellBounds(i,2).Contains(point))
				{
					currentRow = i;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Does nothing while currentRow is -1. The field name comes from column 0 of the recorded
		/// row.
		/// </summary>
		void handleGettingFormula(object sender,EventArgs e)
		{
			if(currentRow!=-1)
			{
				string functionsType;
				if(EnsureFormulaFieldWithTrueType(viewForm.view.Name,viewForm.view.datatable.Rows[currentRow][0].ToString()))
				{
			// Only Data, Master and Detail views get the editor; other types reach the message in
			// the matching else.
			if(viewForm.view.viewType==ViewSprite.ViewType.DataView ||viewForm.view.viewType == ViewSprite.ViewType.MasterView || viewForm.view.viewType == ViewSprite.ViewType.DetailView)
			{
				// Set to 1 when an attached view already has a node under the root, so its fields
				// are added only once.
				int check=0;

				TreeNode node=new TreeNode("Views");
				// items and types are filled in step, so entry k of each describes the same field;
				// items hold "Views_<view>_<field>" names.
				ArrayList items = new ArrayList();
				ArrayList types = new ArrayList();

						// With no ThisViewForm, or one whose viewsList is empty, only this view
						// and its attached views are listed. Otherwise every view named in
						// viewsList is listed.
						if(viewForm.view.ThisViewForm==null)
						{
							TreeNode thisView = new TreeNode(viewForm.view.Name);
							ArrayList viewFields = GetViewFields(viewForm.view.Name);
							TableSprite thisTable = viewForm.view.area.diagram.tree.getTable(viewForm.view.BiznessEntity);
							foreach(Object obj in viewFields)
							{
								// A field linked to an attached view adds a node for that view,
								// holding its qualifying fields. These nodes go under the root
								// before the current view's own node. For example, a view A whose
								// field is attached to view B yields root children B, then A.
								if(viewForm.view.IsHaveAttachedView(obj.ToString()))
								{
									ViewSprite attachedView = viewForm.view.GetAttachedView(obj.ToString());
									TreeNode attObjNode = new TreeNode(attachedView.Name);
									check = 0;
									for(int i=0;i<node.Nodes.Count;i++)
									{
										if(node.Nodes[i].Text== attachedView.Name)
										{
											check = 1;
											break;
										}
									}
									if(check == 0)
									{
										ArrayList attachedViewFields = GetViewFields(attachedView.Name);
										TableSprite attachedTable = attachedView.area.diagram.tree.getTable(attachedView.BiznessEntity);
										foreach(object item in attachedViewFields)
										{
											if(!attachedTable.IsFieldRelational(item.ToString()) && 
											getType(attachedView.Name,item.ToString()) != "bool" &&
											getType(attachedView.Name,item.ToString()) != "string" &&
											getType(attachedView.Name,item.ToString()) != "DateTime" &&
											getType(attachedView.Name,item.ToString()) != "Image")
											{
												attObjNode.Nodes.Add(item.ToString());
												items.Add("Views_"+attachedView.Name+"_"+item.ToString());
												types.Add(getType(attachedView.Name,item.ToString()));
											}
										}
										node.Nodes.Add(attObjNode);
									}
								}
								// A field qualifies when it is not relational and its mapped type
								// is not bool, string, DateTime or Image. That leaves int, long,
								// System.Int16 and double, plus fields getType cannot find, which
								// it reports as "int".
								if( !thisTable.IsFieldRelational(obj.ToString()) && 
								    (getType(viewForm.view.Name,obj.ToString()) != "bool") && 
									(getType(viewForm.view.Name,obj.ToString()) != "string") &&
									(getType(viewForm.view.Name,obj.ToString()) != "DateTime") &&
									(getType(viewForm.view.Name,obj.ToString()) != "Image"))
								{
									thisView.Nodes.Add(obj.ToString());
									items.Add("Views_"+viewForm.view.Name+"_"+obj.ToString());
									types.Add(getType(viewForm.view.Name,obj.ToString()));
								}
							}
							node.Nodes.Add(thisView);
						}
						else if(viewForm.view.ThisViewForm.viewsList.Count==0)
						{
							TreeNode thisView = new TreeNode(viewForm.view.Name);
							ArrayList viewFields = GetViewFields(viewForm.view.Name);
							TableSprite thisTable = viewForm.view.area.diagram.tree.getTable(viewForm.view.BiznessEntity);
							foreach(Object obj in viewFields)
							{
								if(viewForm.view.IsHaveAttachedView(obj.ToString()))
								{
									ViewSprite attachedView = viewForm.view.GetAttachedView(obj.ToString());
									TreeNode attObjNode = new TreeNode(attachedView.Name);
									check = 0;
									for(int i=0;i<node.Nodes.Count;i++)
									{
										if(node.Nodes[i].Text== attachedView.Name)
										{
											check = 1;
											break;
										}
									}
									if(check == 0)
									{
										ArrayList attachedViewFields = GetViewFields(attachedView.Name);
										TableSprite attachedTable = attachedView.area.diagram.tree.getTable(attachedView.BiznessEntity);
										foreach(object item in attachedViewFields)
										{
											if(!attachedTable.IsFieldRelational(item.ToString()) && 
											getType(attachedView.Name,item.ToString()) != "bool" &&
											getType(attachedView.Name,item.ToString()) != "string" &&
											getType(attachedView.Name,item.ToString()) != "DateTime" &&
											getType(attachedView.Name,item.ToString()) != "Image")
											{
												attObjNode.Nodes.Add(item.ToString());
												items.Add("Views_"+attachedView.Name+"_"+item.ToString());
												types.Add(getType(attachedView.Name,item.ToString()));
											}
										}
										node.Nodes.Add(attObjNode);
									}
								}
								if( !thisTable.IsFieldRelational(obj.ToString()) && 
									getType(viewForm.view.Name,obj.ToString()) != "bool" &&
									getType(viewForm.view.Name,obj.ToString()) != "string" &&
									getType(viewForm.view.Name,obj.ToString()) != "DateTime"  && 
									getType(viewForm.view.Name,obj.ToString()) != "Image")
								{
									thisView.Nodes.Add(obj.ToString());
									items.Add("Views_"+viewForm.view.Name+"_"+obj.ToString());
									types.Add(getType(viewForm.view.Name,obj.ToString()));
								}
							}
							node.Nodes.Add(thisView);
						}
						else
						{
							// Each listed view is resolved by name through the diagram tree, and
							// its fields are filtered by that view's own entity table.
							foreach(Object obj in viewForm.view.ThisViewForm.viewsList)
							{
								TreeNode parentNode = new TreeNode(obj.ToString());
								ArrayList parentViewFields = GetViewFields(obj.ToString());
								ViewSprite parentView = viewForm.view.area.diagram.tree.getView(obj.ToString());
								TableSprite thisTable = viewForm.view.area.diagram.tree.getTable(parentView.BiznessEntity);
								foreach(Object subObj in parentViewFields)
								{
									if(parentView.IsHaveAttachedView(subObj.ToString()))
									{
										ViewSprite attachedView = parentView.GetAttachedView(subObj.ToString());
										TreeNode attObjNode = new TreeNode(attachedView.Name);
										check = 0;
										for(int i=0;i<node.Nodes.Count;i++)
										{
											if(node.Nodes[i].Text== attachedView.Name)
											{
												check = 1;
												break;
											}
										}
										if(check == 0)
										{
											ArrayList attachedViewFields = GetViewFields(attachedView.Name);
											TableSprite attachedTable = attachedView.area.diagram.tree.getTable(attachedView.BiznessEntity);
											foreach(object item in attachedViewFields)
											{
												if(!attachedTable.IsFieldRelational(item.ToString()) && 
													getType(attachedView.Name,item.ToString()) != "bool" &&
													getType(attachedView.Name,item.ToString()) != "string" &&
													getType(attachedView.Name,item.ToString()) != "DateTime" &&
													getType(attachedView.Name,item.ToString()) != "Image")
												{
													attObjNode.Nodes.Add(item.ToString());
													items.Add("Views_"+attachedView.Name+"_"+item.ToString());
													types.Add(getType(attachedView.Name,item.ToString()));
												}
											}
											node.Nodes.Add(attObjNode);
										}
									}
									if( !thisTable.IsFieldRelational(subObj.ToString()) && 
										getType(parentView.Name,subObj.ToString()) != "bool" &&
										getType(parentView.Name,subObj.ToString()) != "string" &&
										getType(parentView.Name,subObj.ToString()) != "DateTime"  && 
										getType(parentView.Name,subObj.ToString()) != "Image")
									{
										parentNode.Nodes.Add(subObj.ToString());
										items.Add("Views_"+obj.ToString()+"_"+subObj.ToString());
										types.Add(getType(obj.ToString(),subObj.ToString()));
									}
								}
								node.Nodes.Add(parentNode);
							}
						} 

				// Only Master views get the editor mode that includes functions.
				if(viewForm.view.viewType==ViewSprite.ViewType.MasterView)
				{
					functionsType="ViewFormulaWithFunctions";  
				}
				else
				{
					functionsType="ViewFormulaWithoutFunctions";
				}
				// Besides the tree, lists and mode, the editor receives the type of the target
				// field, so it knows what result type the formula must have.
				SpritesLibrary.FormulaEditor.FormulaEditorFrm testFrm =
					new SpritesLibrary.FormulaEditor.FormulaEditorFrm(null,node,null,null,
					items,types,functionsType,getType(viewForm.view.Name,viewForm.view.datatable.Rows[currentRow][0].ToString()));
						
					// Starts the editor from the formula already stored in column 2.
					testFrm.FormulaTextBox.Text= viewForm.view.datatable.Rows[currentRow][2].ToString();
					if(testFrm.ShowDialog().Equals(DialogResult.OK))
					{
						string str=testFrm.FormulaTextBox.Text;
						// The formula column is unlocked only for this one write and then locked
						// again, so the grid never lets users type formulas directly.
						viewForm.view.datatable.Columns["formula_col"].ReadOnly=false;
						viewForm.view.datatable.Rows[currentRow][2]= str;
						viewForm.view.datatable.Columns["formula_col"].ReadOnly=true;
						grid.Refresh ();
					}
				}
				else
				{
					MessageBox.Show("You can not get a formula in view types other than Data ,Master or Detail Views");
					return; 
				}
			}
			else
			{
				// A rejected field also loses any stored formula: column 2 is set to DBNull under
				// the same unlock/relock.
				MessageBox.Show("You can not get formula for this field type or class");
				viewForm.view.datatable.Columns["formula_col"].ReadOnly=false;
				viewForm.view.datatable.Rows[currentRow][2]=System.DBNull.Value ;
				viewForm.view.datatable.Columns["formula_col"].ReadOnly=true;

			}
		}

		}
		/// <summary>
		/// Returns true only for a formula field of a numeric type that is not relational. It
		/// checks relational first, then the type, then the table's formula flag.
		/// </summary>
		private bool EnsureFormulaFieldWithTrueType(string viewName,string fieldName)
		{
			ViewSprite thisView=viewForm.view.area.diagram.tree.getView(viewName);
			TableSprite thisTable = viewForm.view.area.diagram.tree.getTable(thisView.BiznessEntity);
			if(thisTable.IsFieldRelational(fieldName))
				return false;
			if(getType(viewName,fieldName)=="string" || getType(viewName,fieldName)=="bool" || getType(viewName,fieldName)=="DateTime" || getType(viewName,fieldName)=="Image")
				return false;
			if(!thisTable.IsFormulaField(fieldName))
				return false;
			return true;
		}
		/// <summary>
		/// Collects column 0 of each row of the named view's datatable as strings, in row order.
		/// </summary>
		private ArrayList GetViewFields(string viewName)
		{
			ArrayList viewFields = new ArrayList();
			ViewSprite thisView=viewForm.view.area.diagram.tree.getView(viewName);
			for(int i=0;i<thisView.datatable.Rows.Count;i++)
			{
				viewFields.Add(thisView.datatable.Rows[i][0].ToString());
			}
			return viewFields;
		}
		/// <summary>
		/// Resolves the view to its entity table, then searches that table's largetable for the
		/// first row whose "Field Name" exactly matches. Returns "int" when no row matches. For
		/// example, a stored Type of "BigInteger" yields "long".
		/// </summary>
		private string getType(string viewName,string fieldName)
		{
			ViewSprite thisView=viewForm.view.area.diagram.tree.getView(viewName);
			TableSprite thisTable = viewForm.view.area.diagram.tree.getTable(thisView.BiznessEntity);
			for(int i=0;i<thisTable.largetable.Rows.Count;i++)
			{
				if(thisTable.largetable.Rows[i]["Field Name"].ToString().Equals(fieldName))
				{
					return GetSystemDataType(thisTable.largetable.Rows[i]["Type"].ToString());
				}
			}
			return "int";
		}
		/// <summary>
		/// Maps the stored type names to the names used by the type filters and the editor. "Date"
		/// and "Time" both become "DateTime"; "Image" and any unknown name become "string".
		/// </summary>
		private string GetSystemDataType(string dataType)
		{
			switch(dataType)
			{
				case "String":
					return "string";
				case "Bit":
					return "bool";
				case "Integer":
					return "int";
				case "BigInteger":
					return "long";
				case "SmallInteger":
					return "System.Int16"; 
				case "DateTime":
				case "Date":
				case "Time":
					return "DateTime";
				case "Float":
					return "double";
				case "Image":
					return "string";
				default:
					return "string";
			}
		}


		/// <summary>
		/// Runs on each mouse move. Row &gt; -1 keeps header areas out, and setting empty text
		/// clears the hint elsewhere.
		/// </summary>
		private void grid_MouseMove(object sender, MouseEventArgs e)
		{
			DataGrid.HitTestInfo hitTest = ((DataGrid)sender).HitTest(new Point(e.X, e.Y));
			bool showToolTip = (hitTest.Column == 2 && hitTest.Row > -1);
			if(showToolTip)
				RightClickToGetFormula.SetToolTip((DataGrid)sender,"Right Click ..");
			
			else
				RightClickToGetFormula.SetToolTip((DataGrid)sender,"");
		}

		/// <summary>
		/// Checks the cell that was just left. If it fails, focus goes back to it, and in column 5
		/// the value is cleared. Trace: leaving (1,5) for (2,0) with a bad value moves focus back
		/// to (1,5). The event raised by that move overwrites newCurrentRow/newCurrentCol with
		/// (1,5) and skips validation. The outer code then stores (1,5) as the old cell, so that
		/// cell is checked again on the next move.
		/// </summary>
		private void grid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{			
				newCurrentRow  = grid.CurrentCell.RowNumber;
				newCurrentCol = grid.CurrentCell.ColumnNumber;
				string oldRowText = grid[oldCurrentRow,oldCurrentCol].ToString();
				if(okToValidate && !IsValidValue(oldCurrentRow, oldCurrentCol, oldRowText))
				{
					okToValidate = false;
					grid.CurrentCell=new DataGridCell(oldCurrentRow,oldCurrentCol);
					if (oldCurrentCol == 5)
					{
						grid[grid.CurrentCell]= System.DBNull.Value;
					}
					okToValidate = true;
				}				
				oldCurrentRow=newCurrentRow;
				oldCurrentCol=newCurrentCol;	
			}
			catch
			{
				oldCurrentRow=newCurrentRow;
				oldCurrentCol=newCurrentCol;
			}
		}

		/// <summary>
		/// Only column 5, the default value, is checked, and empty text always passes. The field's
		/// type comes from column 0 of the same grid row. The text passes if it converts to that
		/// type.
		/// </summary>
		public bool IsValidValue(int row, int col, string newText)
		{
			if (col == 5)//the default value column
			{
				
				// A conversion that fails lands in the catch and returns false. For example, "12a"
				// for an int throws a FormatException, and "300000" for System.Int16 throws an
				// OverflowException.
				try
				{
					if(!newText.Equals(string.Empty))
					{
						string s = getType(viewForm.view.Name,grid[row,0].ToString());
						switch(s)
						{
							case "string" :
								return true;
							case "bool" :
								// Convert.ToBoolean accepts only "True"/"False" text, in any
								// letter case.
								bool bVal = Convert.ToBoolean(newText);
								break;
							case "int" :
								int iVal = Convert.ToInt32(newText);
								break;
							case "DateTime" :
								DateTime dVal = Convert.ToDateTime(newText);
								break;
							case "float" :
							case "double" :
						
								double fVal = Convert.ToDouble(newText);
								break;
							case "System.Int16" :
								Int16 i16Val = Convert.ToInt16(newText);
								break;
							case "long":
								Int64 i64Val = Convert.ToInt64(newText);

								break;
							case "Image" :
								if(!newText.Equals(""))
								{
									MessageBox.Show("You can not assign a default value for an image data type");
									grid[row,5]=System.DBNull.Value;
								}
								return true;
							default:
								return true;
						}
						
						return true;
					}
					else return true;
				}
				catch 
				{
					MessageBox.Show("Not valid value : Incorrect data type");
					return false;
				}
			}
			else
				return true;
		}

		/// <summary>
		/// Needs a current row other than the first, and that row must be highlighted. The grid's
		/// DataSource must be a DataTable with at least six columns. The six values are copied into
		/// a new row before RemoveAt, because the removed row's values cannot be read afterwards.
		/// The copy is then inserted one place higher. For example, row 3 becomes row 2, and the
		/// selection and current row follow it.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if(grid.CurrentRowIndex!=-1 && grid.CurrentRowIndex!=0 )
			{
				if(grid.IsSelected(grid.CurrentRowIndex))
				{
					int j = grid.CurrentRowIndex-1;
					DataRow fdr = ((DataTable)grid.DataSource).NewRow();
					fdr[0] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][0];
					fdr[1] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][1];
					fdr[2] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][2];
					fdr[3] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][3];
					fdr[4] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][4];
					fdr[5] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][5];

					((DataTable)grid.DataSource).Rows.RemoveAt(grid.CurrentRowIndex);
					((DataTable)grid.DataSource).Rows.InsertAt(fdr,j);
					grid.Select(j);
					grid.CurrentRowIndex=j;
				}
				else
					MessageBox.Show("you must highlight the filter you want to move");
			}

		}

		/// <summary>
		/// Same rebuild as btnUp_Click, one place lower; the last row cannot move. Because j is
		/// computed before the removal, InsertAt(j) in the shortened table lands after the former
		/// next row. For example, with 4 rows, row 1 moves to index 2.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if(grid.CurrentRowIndex!=-1 && ((DataTable)grid.DataSource).Rows.Count-1!=grid.CurrentRowIndex )
			{
				if(grid.IsSelected(grid.CurrentRowIndex))
				{
					int j = grid.CurrentRowIndex+1;
					DataRow fdr = ((DataTable)grid.DataSource).NewRow();
					fdr[0] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][0];
					fdr[1] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][1];
					fdr[2] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][2];
					fdr[3] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][3];
					fdr[4] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][4];
					fdr[5] = ((DataTable)grid.DataSource).Rows[grid.CurrentRowIndex][5];

					((DataTable)grid.DataSource).Rows.RemoveAt(grid.CurrentRowIndex);
					((DataTable)grid.DataSource).Rows.InsertAt(fdr,j);
					grid.Select(j);
					grid.CurrentRowIndex=j;
				}
				else
					MessageBox.Show("you must highlight the filter you want to move");
			}
		}
	}
}
