/*
 * Holds the design data behind a view sprite: its fields, the processes it uses, permissions,
 * language captions and one parameter table per used process. The constructor builds every
 * DataTable through constructing(). Process rows feed the parameter tables through the first
 * ViewSprite instance, and permission rows are mirrored into the permessions collection by the row
 * handlers. Rename and delete methods rewrite process and field names across these lists, tables,
 * conditions and formulas, and a field rename ends by raising ViewFieldChanged. When the last
 * instance is removed, removeInstance unlinks the view from its processes, table and form.
 */
using System;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace SpritesLibrary
{
	[Serializable()]
	public class ViewSpriteData : SpriteData,System.Runtime.Serialization.IDeserializationCallback
	{
		/// <summary>
		/// Set to DataView by the constructor.
		/// </summary>
		public ViewSprite.ViewType viewType;
		/// <summary>
		/// Process names this view is linked to; removeInstance, deleteProcess and replaceProcess
		/// look names up and edit them in place here.
		/// </summary>
		public ArrayList fieldsList;
		public ArrayList processesList;
		/// <summary>
		/// Entity name written into record conditions as "Ents.&lt;ViewBE&gt;.&lt;field&gt;" when a
		/// field is renamed.
		/// </summary>
		public string ViewBE="";
		/// <summary>
		/// Source of field types for default-value checks; getType reads its largetable, so it must
		/// be set before IsValidDefaultValue runs.
		/// </summary>
		public TableSpriteData tableData;
		/// <summary>
		/// Form this view is listed on by name; cleared when the last instance is removed.
		/// </summary>
		public FormSprite form;
		// DataTable of the Fields.
		public DataTable datatable;
		// DataTable of the processes.
		public DataTable processesDataTable;
		//dataTable of the view's permessions.
		public DataTable permessionsDataTable;
		//dataTable of the view's languages.
		public DataTable languageDataTable;
		//dataTable of the processes languages.
		public DataTable languageProcessDataTable;
		//datatables params of the processes used.
		public ArrayList ProcessesParamsDataTables;


		
		/// <summary>
		/// Objects kept in step with permessionsDataTable rows by the row handlers and found again
		/// either by row reference or by process name.
		/// </summary>
		public PermessionsCollection permessions; 

		//to indicate if this view is attached to another form.
		public bool isAttached;

		// Variable used in setting the dafault name for any instance of this sprite (static).
		static int counter;

		//to store the current viewProcessesFrm instance created.
		[NonSerialized]
		public ViewProcessesForm currentViewProcessesFrm;

		

		#region events
		
		//ViewFieldChanged event
		public delegate void ViewFieldChangedHandler(object sender,ChangedFieldEventArgs e);
		/// <summary>
		/// Raised at the end of RowChangedInViewDataTable with the old and new field names.
		/// </summary>
		public event ViewFieldChangedHandler ViewFieldChanged;
		public virtual void OnViewFieldChanged(ChangedFieldEventArgs e)
		{
			// With no subscribers the event is null, so raising it is skipped.
			if(ViewFieldChanged!=null)
				ViewFieldChanged(this,e);
		}
		#endregion
		/// <summary>
		/// Constructor.
		/// </summary>
		public ViewSpriteData()
		{
			// Every new view starts as a data view.
			this.viewType=ViewSprite.ViewType.DataView;
			fieldsList=new ArrayList();
			processesList=new ArrayList();
			permessions=new PermessionsCollection();

			// The counter is static, so it is shared by every instance and is not part of the
			// serialized state; the third view built in a run is named "View3".
			counter++;
			name="View"+counter.ToString();
			ProcessesParamsDataTables=new ArrayList();
			
			// The tables must exist before any caller binds to or fills them.
			constructing();
		}
		
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
		}

		
		//to construct the data tables
		private void constructing()
		{
			// One row per view field, keyed by field name in column 0; column 5 holds the default
			// value that CheckAndCorrectFieldsDefaultValues validates.
			datatable = new DataTable("ViewTable");        
			
			DataColumn col0 = new DataColumn("field_col");
			DataColumn col1 = new DataColumn("displayName_col");
			DataColumn col2 = new DataColumn("formula_col");
			DataColumn col3 = new DataColumn("attachedView_col");
			DataColumn col4 = new DataColumn("fieldstate_col");
			DataColumn col5 = new DataColumn("defaultValue_col");
			
			// The key and formula columns are read-only to bound editors; code that writes a
			// formula unlocks formula_col for the write and locks it again.
			col0.ReadOnly = true;
			col2.ReadOnly = true;

			// A new field row starts in the "Passive" state.
			col4.DefaultValue = "Passive";            
			datatable.Columns.Add(col0);
			datatable.Columns.Add(col1);
			datatable.Columns.Add(col2);
			datatable.Columns.Add(col3);
			datatable.Columns.Add(col4);
			datatable.Columns.Add(col5);

			DataColumn[] keys = new DataColumn[1];
			keys[0] = col0;
			datatable.PrimaryKey = keys;

			/////////////////////////////

			processesDataTable=new DataTable("ViewProcessesTable");

			// Keyed by process name; IsUsed is a non-null boolean that defaults to false, and Type
			// defaults to "Add".
			DataColumn col10=new DataColumn("Process");
			col10.ReadOnly=true;
			DataColumn col11=new DataColumn("IsUsed");
			bool IsUsed=true;
			col11.DataType=IsUsed.GetType();
			col11.DefaultValue=false;
			col11.AllowDBNull=false;
			DataColumn col12=new DataColumn("Type");
			col12.DefaultValue="Add";
			DataColumn col13=new DataColumn("DisplayName");
			
			processesDataTable.Columns.Add(col10);
			processesDataTable.Columns.Add(col11);
			processesDataTable.Columns.Add(col12);
			processesDataTable.Columns.Add(col13);

			DataColumn[] keys1=new DataColumn[1];
			keys1[0]=col10;
			processesDataTable.PrimaryKey=keys1;

			// Grids bound to the default view can only edit the fixed set of process rows, not add
			// or delete them.
			processesDataTable.DefaultView.AllowDelete=false;
			processesDataTable.DefaultView.AllowNew=false;

			// Toggling IsUsed on a row creates or drops that process's parameter table.
			processesDataTable.RowChanged+=new DataRowChangeEventHandler(processesDataTable_RowChanged);

			//////////////////////////////
			
			permessionsDataTable=new DataTable("ViewPermessionsTable");

			// One permission row per process name; each new row starts as "Non Message/Message"
			// with message "Not Allowed".
			DataColumn col20=new DataColumn("proc2_col");
			col20.ReadOnly=true;
			permessionsDataTable.Columns.Add(col20);

			DataColumn col21=new DataColumn("permType_col");
			col21.DefaultValue="Non Message/Message";
			permessionsDataTable.Columns.Add(col21);

			DataColumn col22=new DataColumn("msg_col");
			col22.DefaultValue="Not Allowed";
			permessionsDataTable.Columns.Add(col22);

			DataColumn[] keys2=new DataColumn[1];
			keys2[0]=col20;
			permessionsDataTable.PrimaryKey=keys2;

			// As with processes, bound views can only edit the existing permission rows.
			permessionsDataTable.DefaultView.AllowDelete=false;
			permessionsDataTable.DefaultView.AllowNew=false;

			////////////////////////////////////

			languageDataTable=new DataTable("LanguageTable");

			// Column 0 holds the field name and is the key; every other column is named after
			// column 0 of a row in Languages.LanguagesDataTable.
			DataColumn col30=new DataColumn("FieldName");
			col30.AllowDBNull=false;
			col30.ReadOnly=true;

			languageDataTable.Columns.Add(col30);

			// The language columns are fixed when the view is built; languages added later do not
			// get a column in this table.
			for(int i=0;i<Languages.LanguagesDataTable.Rows.Count;i++)
			{
				DataColumn col=new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
				languageDataTable.Columns.Add(col);
			}

			
			DataColumn[] keys3=new DataColumn[1];
			keys3[0]=col30;
			languageDataTable.PrimaryKey=keys3;

			///////////////////////////////////////////

			languageProcessDataTable=new DataTable("LanguageProcessTable");

			// Same layout as the field language table, keyed by process name.
			DataColumn col31=new DataColumn("ProcessName");
			col31.AllowDBNull=false;
			col31.ReadOnly=true;

			languageProcessDataTable.Columns.Add(col31);

			for(int i=0;i<Languages.LanguagesDataTable.Rows.Count;i++)
			{
				DataColumn col=new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
				languageProcessDataTable.Columns.Add(col);
			}

			
			DataColumn[] keys4=new DataColumn[1];
			keys4[0]=col31;
			languageProcessDataTable.PrimaryKey=keys4;
			
		}


		/// <summary>
		/// Add builds a Permession tied to the new row by reference, taking its process name, type
		/// and message from columns 0 to 2; Change copies those columns onto the matching object;
		/// other actions are ignored.
		/// </summary>
		public void permessionsDataTable_RowChanged(object sender,DataRowChangeEventArgs e)
		{
			if(e.Action.Equals(DataRowAction.Add))
			{
				Permession p=new Permession(this);
				p.relatedRow=e.Row;
				p.procName=e.Row[0].ToString();
				p.type=e.Row[1].ToString();
				p.msg=e.Row[2].ToString();				
				permessions.Add(p);

			}
			else if(e.Action.Equals(DataRowAction.Change))
			{
				// Matched by row reference, so a change still finds its object after column 0 is
				// renamed.
				Permession p=this.getPermession(e.Row);
				if(p!=null)
				{
					p.procName=e.Row[0].ToString();
					p.type=e.Row[1].ToString();
					p.msg=e.Row[2].ToString();
				}
			}
		}

		/// <summary>
		/// Drops the Permession whose relatedRow is the deleted row.
		/// </summary>
		public void permessionsDataTable_RowDeleted(object sender,DataRowChangeEventArgs e)
		{
			Permession p=this.getPermession(e.Row);
			permessions.Remove(p);
		}

		/// <summary>
		/// Compares rows by reference; returns null when no object was built for the row.
		/// </summary>
		private Permession getPermession(DataRow row)
		{
			foreach(Permession p in permessions)
			{
				if(p.relatedRow!=null && p.relatedRow.Equals(row))
					return p;					
			}
			return null;
		}
		/// <summary>
		/// Returns the first permission with the given process name, or null when none matches.
		/// </summary>
		public Permession getPermession(string procName)
		{
			foreach(Permession p in permessions)
			{
				if( p.procName.Equals(procName) )
					return p;					
			}
			return null;
		}

		

		
		/// <summary>
		/// Fires on any change to a process row, Type edits included; the usesProcess checks mean a
		/// table is added only when none exists and removed only when one does, so repeated events
		/// do nothing.
		/// </summary>
		public void processesDataTable_RowChanged(object sender,DataRowChangeEventArgs e)
		{
			if(e.Row[1].Equals(true))//IsUsed
			{
				// Parameter tables are built and looked up through the first registered instance,
				// which must be a ViewSprite.
				if(!((ViewSprite)this.instances[0]).usesProcess(e.Row[0].ToString()))
				{
					ProcessesParamsDataTables.Add(((ViewSprite)instances[0]).getNewProcessParamsTable(e.Row[0].ToString()));
				}
			}
			else
			{
				if(((ViewSprite)instances[0]).usesProcess(e.Row[0].ToString()))
				{
					ProcessesParamsDataTables.Remove(((ViewSprite)instances[0]).getUsedProcessParamsTable(e.Row[0].ToString()));
				}
			}

		}

		
		
		/// <summary>
		/// overrides the virtual function ,to delete the view data after deleting an instance of the view in the code.
		/// </summary>
		/// <param name="sprite">Sprite.</param>
		public override void removeInstance(Sprite sprite)
		{
			// The base call updates instances first, so the count below already leaves out the
			// removed sprite.
			base.removeInstance (sprite);
			
			// Cleanup runs only when no instance of the view is left on any diagram.
			if(this.instances.Count==0)
			{
				foreach(string processName in this.processesList)
				{
					// Each process name is resolved to its container through the diagram tree of
					// the removed sprite.
					ContainerSprite container=sprite.area.diagram.tree.getFile(processName);
					if(container.IsProcess && container.process.ViewsData.contains(this))
						container.process.ViewsData.Remove(this);
				}

				if(tableData!=null)
					tableData.ViewsData.Remove(this);

				// The form's list holds view names, so the entry is removed by the current name.
				if(form!=null)
				{
					if(form.viewsList.Contains(name))
						form.viewsList.Remove(name);

					form=null;
				}
				
			}
		}
		
		/// <summary>
		/// In every parameter table named after the process, removes the first row whose column 0
		/// equals the parameter; a missing parameter leaves the table unchanged.
		/// </summary>
		public void deleteParam(string processName, string deletedParam)
		{
			foreach(DataTable table in this.ProcessesParamsDataTables)
			{
				if(table.TableName.Equals(processName))
				{
					int foundedRow=-1;
					for(int i=0;i<table.Rows.Count;i++)
					{
						if( ( table.Rows[i][0].Equals(deletedParam) ) )
						{
							foundedRow=i;
							break;
						}
					}
					if(foundedRow!=-1)
						table.Rows.RemoveAt(foundedRow);
				}
			}
		}

		/// <summary>
		/// Renames the first matching parameter in each table named after the process; column 0 is
		/// unlocked only for the write and is left read-only.
		/// </summary>
		public void replaceParam(string processName, string oldParam, string newParam)
		{
			foreach(DataTable table in this.ProcessesParamsDataTables)
			{
				if(table.TableName.Equals(processName))
				{				
					for(int i=0;i<table.Rows.Count;i++)
					{
						if( ( table.Rows[i][0].Equals(oldParam) ) )
						{
							table.Columns[0].ReadOnly=false;
							table.Rows[i][0]=newParam;
							table.Columns[0].ReadOnly=true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the first parameter table with that name, then the name from processesList.
		/// </summary>
		public void deleteProcess(string deletedProcess)
		{
			int foundedRow=-1;
			
			for(int i=0;i<this.ProcessesParamsDataTables.Count;i++)
			{
				if( ((DataTable)this.ProcessesParamsDataTables[i]).TableName.Equals(deletedProcess))
				{
					foundedRow=i;
					break;
				}
			}			
			if(foundedRow!=-1)
				this.ProcessesParamsDataTables.RemoveAt(foundedRow);

			if(this.processesList.Contains(deletedProcess))
				this.processesList.Remove(deletedProcess);



		}

		/// <summary>
		/// Renames the first matching entry in processesList, every parameter table with the old
		/// name, the first permission row and the first Permession with that process name.
		/// </summary>
		public void replaceProcess(string oldProcess, string newProcess)
		{
			for(int i=0;i<processesList.Count;i++)
			{
				if(processesList[i].Equals(oldProcess))
				{
					processesList[i]=newProcess;
					break;
				}
			}
			
			for(int i=0;i<this.ProcessesParamsDataTables.Count;i++)
			{
				if( ((DataTable)this.ProcessesParamsDataTables[i]).TableName.Equals(oldProcess))
				{
					((DataTable)this.ProcessesParamsDataTables[i]).TableName=newProcess;
				}
			}

			// Column 0 is the read-only key, so it is unlocked around the rename and locked again
			// afterwards.
			this.permessionsDataTable.Columns[0].ReadOnly=false;
			//Replace the new process name at the table.
			for(int i=0;i<this.permessionsDataTable.Rows.Count;i++)
			{
				if( this.permessionsDataTable.Rows[i][0].Equals(oldProcess))
				{
					this.permessionsDataTable.Rows[i][0]=newProcess;
					break;
				}

			}
			this.permessionsDataTable.Columns[0].ReadOnly=true;

			//replace the new process name at the list.
			foreach(Permession p in this.permessions)
			{
				if(p.procName==oldProcess)
				{
					p.procName=newProcess;
					break;
				}
			}

		}
	


		/// <summary>
		/// Check that all the fields default values are valid, if not change the value to default DBNULL
		/// </summary>
		public void CheckAndCorrectFieldsDefaultValues()
		{
			// For a field with no default, DBNull reads as "", so any numeric, bool or date field
			// fails the check and is set to DBNull again.
			for(int i=0;i < this.datatable.Rows.Count ; i++)
			{
				if(!IsValidDefaultValue(i))
				{
					datatable.Rows[i][5] = System.DBNull.Value;
				}
			}
		}

		/// <summary>
		/// Parses column 5 with the Convert method for the field's type and returns false if it
		/// throws; string fields and unknown types always pass. For example, an "Integer" field
		/// with default "abc" maps to "int", and Convert.ToInt32 throws, so the result is false.
		/// </summary>
		public bool IsValidDefaultValue(int row)
		{
			try
			{
				switch (getType(name,datatable.Rows[row][0].ToString()))
				{
					case "string":
						return true;
					case "bool":
						Convert.ToBoolean(datatable.Rows[row][5].ToString());
						break;
					case "int":
						Convert.ToInt32(datatable.Rows[row][5].ToString());
						break;
					case "DateTime":
						Convert.ToDateTime(datatable.Rows[row][5].ToString());
						break;
					case "float" :
						Convert.ToDouble(datatable.Rows[row][5].ToString());
						break;
					case "double" :
						Convert.ToDouble(datatable.Rows[row][5].ToString());
						break;
					case "System.Int16" :
						Convert.ToInt16(datatable.Rows[row][5].ToString());
						break;
					case "long" :
						Convert.ToInt64(datatable.Rows[row][5].ToString());
						break;
					case "Image" :
						return false;
					default:
						return true;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Linear search of the table's rows by "Field Name"; a field that is not found is treated
		/// as "int".
		/// </summary>
		private string getType(string viewName,string fieldName)
		{
			for(int i=0;i < tableData.largetable.Rows.Count ; i++)
			{
				if(tableData.largetable.Rows[i]["Field Name"].ToString().Equals(fieldName))
				{
					return GetSystemDataType(tableData.largetable.Rows[i]["Type"].ToString());
				}
			}
			return "int";			
		}

		/// <summary>
		/// Maps designer type names to the names that IsValidDefaultValue switches on; Date and
		/// Time both map to DateTime, Float maps to double, and Image and unknown names map to
		/// string.
		/// </summary>
		private string GetSystemDataType(string dataType)
		{
			switch (dataType)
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
				default :
					return "string";
			}
		}
		

		/// <summary>
		/// Propagates a field rename in three steps (parameter bindings, permission conditions,
		/// view formulas) and then raises ViewFieldChanged.
		/// </summary>
		public void  RowChangedInViewDataTable(string oldFieldName, string newFieldName)
		{			
			// Step1 : update the table of the params.
			for(int i=0;i<processesDataTable.Rows.Count;i++)
			{
				// Only processes marked IsUsed have a parameter table to update; column 1 of that
				// table holds the bound field name.
				if(processesDataTable.Rows[i][1].Equals(true))
				{
					DataTable paramsTable=getParamsDataTable(processesDataTable.Rows[i][0].ToString());
					if(paramsTable!=null)
					{
						for(int j=0;j<paramsTable.Rows.Count;j++)
						{
							if(paramsTable.Rows[j][1].ToString()==oldFieldName)
							{
								paramsTable.Rows[j][1]=newFieldName;
							}
						}
					}
				}
			}
			
			//Step2: update the table of the permessions.
			for(int i=0;i<this.permessionsDataTable.Rows.Count;i++)
			{
				// Each permission row is expected to have a Permession with the same process name.
				Permession p=getPermession(permessionsDataTable.Rows[i][0].ToString());
				//replace in hte record condition of the permession
				for(int j=0;j<p.recordsTable.Rows.Count;j++)
				{
					// Record conditions refer to fields as Ents.<ViewBE>.<field>, so the view's
					// entity name is passed as the entity to match.
					p.recordsTable.Rows[j][0]=replaceFieldInRecordCondition(p.recordsTable.Rows[j][0].ToString(),this.ViewBE,oldFieldName,newFieldName);
				}

				//replace in the field condition of the permession.
				for(int j=0;j<p.fieldsTable.Rows.Count;j++)
				{
					p.fieldsTable.Rows[j][0]=replaceFieldInFieldCondition(p.fieldsTable.Rows[j][0].ToString(),oldFieldName,newFieldName);
				}
				
			}
			
			//Step3:update the view fields formulas and the view message formulas.
			for(int i=0;i < this.datatable.Rows.Count ; i++)
			{
				// Formulas are rewritten only when they are non-empty and getViewFormulaErrors
				// reports no error for the row; here the instance is looked up by the view's name.
				if( datatable.Rows[i]["formula_col"].ToString()!=string.Empty)
				{
					if(!((ViewSprite)instances[this.name]).getViewFormulaErrors(i))
					{
						datatable.Columns["formula_col"].ReadOnly=false;
						datatable.Rows[i]["formula_col"]=replaceFieldInViewFormula(datatable.Rows[i]["formula_col"].ToString(),this.name,oldFieldName,newFieldName);
						datatable.Columns["formula_col"].ReadOnly=true;
					}
				}
			}
	
			ChangedFieldEventArgs evArgs=new ChangedFieldEventArgs();
			evArgs.oldField=oldFieldName;
			evArgs.newField=newFieldName;
			OnViewFieldChanged(evArgs);

		}


		/// <summary>
		/// returns the datatable params of the process given.
		/// </summary>
		/// <param name="processName">process name.</param>
		/// <returns>DataTable</returns>
		public DataTable getParamsDataTable(string processName)
		{
			// Returns the first parameter table whose name equals the process, or null when there
			// is none.
			foreach(DataTable table in this.ProcessesParamsDataTables)
			{
				if(table.TableName.Equals(processName))
					return table;
			}
			return null;
		}


		/// <summary>
		/// Walks the tokens while position tracks the same offset in the original expression, so
		/// the delimiter after each token is copied back unchanged. Example: "Views.V1.a+1" with
		/// view V1, a→b gives tokens "Views.V1.a" and "1"; the first becomes "Views.V1.b", position
		/// reaches 10, '+' is copied, and "1" ends at 12, which stops the loop, giving
		/// "Views.V1.b+1".
		/// </summary>
		public string replaceFieldInViewFormula(string expression, string viewName, string oldField, string newField)
		{
			string[] array=tokenize(expression);

			string exp="";
			int position=0;
			for(int i=0;i<array.Length;i++)
			{
				if(!array[i].Equals(""))
				{
					
					string[] parts=array[i].Split('.');

					// Only three-part dotted tokens can name a view field; a token with any other
					// number of parts is copied unchanged.
					if(parts.Length.Equals(3))//means that it has a '.' but if it is not Table.Field will be equivalent to parts.Length.Equals(1) that mean true at the else statement.
					{
						if(parts[0].Equals("Views") || parts[0].Equals("views") || parts[0].Equals("VIEWS"))
						{
							if(parts[1].Equals(viewName) && parts[2].Equals(oldField))
							{
								// The prefix is written as "Views" even when the input used
								// "views" or "VIEWS".
								exp+="Views."+viewName+"."+newField;
							}
							else
							{
								exp+=array[i];
							}

						}
						else
						{
							exp+=array[i];
						}
					
					}
					else// Or has'nt a '.' at all.
					{
						exp+=array[i];
					}

				}
				// Empty tokens from adjacent delimiters add no length, but the delimiter after
				// them is still copied.
				position+=array[i].Length;
				if(position >= expression.Length)
					break;
				
				exp+=expression[position].ToString();
				position+=1;
				
			}

			return exp;
		}

		/// <summary>
		/// Same token walk as replaceFieldInViewFormula, matching Ents.&lt;entity&gt;.&lt;field&gt;
		/// instead of Views.&lt;view&gt;.&lt;field&gt;.
		/// </summary>
		public string replaceFieldInRecordCondition(string expression, string entityName, string oldField, string newField)
		{
			string[] array=tokenize(expression);

			string exp="";
			int position=0;
			for(int i=0;i<array.Length;i++)
			{
				if(!array[i].Equals(""))
				{
					
					string[] parts=array[i].Split('.');

					if(parts.Length.Equals(3))//means that it has a '.' but if it is not Table.Field will be equivalent to parts.Length.Equals(1) that mean true at the else statement.
					{
						if(parts[0].Equals("Ents") || parts[0].Equals("ents") || parts[0].Equals("ENTS"))
						{
							if(parts[1].Equals(entityName) && parts[2].Equals(oldField))
							{
								exp+="Ents."+entityName+"."+newField;
							}
							else
							{
								exp+=array[i];
							}

						}
						else
						{
							exp+=array[i];
						}
					
					}
					else// Or has'nt a '.' at all.
					{
						exp+=array[i];
					}

				}
				position+=array[i].Length;
				if(position >= expression.Length)
					break;
				
				exp+=expression[position].ToString();
				position+=1;
				
			}

			return exp;
		}

		
		
		/// <summary>
		/// Exact, case-sensitive match on each comma-separated name; "a,b,a" with a→c becomes
		/// "c,b,c".
		/// </summary>
		private string replaceFieldInFieldCondition(string fieldCondition, string oldField, string newField)
		{
			char[] splitChars={','};
			string[] fields=fieldCondition.Split(splitChars);
			string newFieldCondition="";
			for(int j=0;j<fields.Length;j++)
			{
				if(fields[j]==oldField)
				{
					fields[j]=newField;					
				}
			}
			for(int j=0;j<fields.Length;j++)
			{
				if(j==0)
					newFieldCondition+=fields[j];
				else
					newFieldCondition+=","+fields[j];
			}
			return newFieldCondition;
		}

		public string[] tokenize(string expression)
		{
			// '.' is not a delimiter, so dotted names such as Views.V1.a stay whole tokens.
			char[] matches=new char[]{' ', '\t', '\n', '+' , '-' , '*' , '/' , '%' , '>' , '<' , '=' , '&' , '|' , '!', '(', ')',','};			
			return expression.Split(matches);
		}


		/// <summary>
		/// Appends the parameter to each table named after the process, with an empty field binding
		/// in column 1.
		/// </summary>
		public void addParam(string processName, string newParam)//when editing an old record contains this check box value equal True.
		{
			foreach(DataTable t in ProcessesParamsDataTables)
			{
				if(t.TableName.Equals(processName))
				{
					object[] arr=new object[2];
					arr[0]=newParam;
					arr[1]="";
					t.Rows.Add(arr);
				}
			}
		}
	}		
}
