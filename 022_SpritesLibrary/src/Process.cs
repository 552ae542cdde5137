/*
 * Holds one process of a design: its parameter table, the sprites that refer to those parameters,
 * and helpers that work out names and C# types for formulas. Edits to the parameter DataTable
 * raise RowChanged and RowDeleting. Their handlers push additions, renames and deletions to
 * invokes, reports and views, and renames also to flows. Renames rely on currentParams holding the
 * names in row order, which takeCurrentParams sets up. constructing creates the collections, table
 * and grid style, constructFrm binds a ProcessForm to them, and repair rebuilds the style.
 * getType, PrepareAllVarsTypes and the prepare methods build parallel name and type lists in
 * Ents_, Rets_, Vars_ and Params_ form for the formula editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using SpritesLibrary.FormulaEditor;
namespace SpritesLibrary
{
    // used to carry all the Processes in the Design, collect some information about a certain Process 
    // and the code build for the Process
    [Serializable]
    public class Process
    { 
        #region public fields
        /// <summary>
        /// Columns, in order, are paramParameter, paramType, paramSize, paramValue and
        /// paramIsOutput; code below reads them by index 0 to 4 as well as by name, so the column
        /// order must stay as built in contructDataTable.
        /// </summary>
        public DataTable datatable;//the table that holds the Process params
        private string name;
        /// <summary>
        /// Static, so it is shared by every Process in the running program; each constructing call
        /// raises it, giving default names Process1, Process2 and so on even across different
        /// diagrams.
        /// </summary>
        private static int counter;// to name various processes with different names

        public ArrayList paramList;// the params list for process params
        /// <summary>
        /// Each element is read as a stringsCollection: its name becomes the middle part and each
        /// of its strings the last part of a Vars_ name in the formula lists.
        /// </summary>
        public ArrayList varCollections;
        /// <summary>
        /// Same shape as varCollections, for retrieved outputs; the strings are in Entity.Field
        /// form and their dots become underscores in Rets_ names.
        /// </summary>
        public ArrayList retCollections;
        public ArrayList viewsParams;

        /// <summary>
        /// Invokes, read as OperationSprite, that get parameters added, renamed, re-flagged and
        /// deleted when rows of datatable change, and that lose this process entirely in
        /// deleteProcessInInvokes.
        /// </summary>
        public SpriteCollection invokesUsingParams;
        /// <summary>
        /// Flow sprites receive only renames; additions and deletions are not sent to them.
        /// </summary>
        public SpriteCollection flowsUsingParams;
        public SpriteDataCollection reportsUsingParams;
        /// <summary>
        /// Parameter names in table row order as they were before the current edit; the rename
        /// handler indexes it by row position, so it must line up with the rows, which
        /// takeCurrentParams ensures.
        /// </summary>
        public ArrayList currentParams;
        /// <summary>
        /// View data entries that mirror this process's parameters and are renamed when processName
        /// changes; null until constructing creates it.
        /// </summary>
        public SpriteDataCollection ViewsData;

        public ArrayList reusedVarCollections;
        public ArrayList ListOfAbleToUseVariables;

        public bool isBuiltSuccessfully;//whether the built is in a successfull manner or not when the Process is declared
        /// <summary>
        /// deleteProcessInInvokes sets this flag on the processes that own the diagrams of the
        /// affected invokes.
        /// </summary>
        public bool isModified;//whether the flow sprites shapes of the Process have been changed before last build

        /// <summary>
        /// Fields marked NonSerialized come back null after binary deserialization; style is
        /// rebuilt through repair, frm through constructFrm, and diagram stays null until assigned,
        /// though the view and lookup methods need it.
        /// </summary>
        [NonSerialized]
        public ContainerSprite diagram;
        [NonSerialized]
        public ProcessForm frm;//the ProcessForm that shows up when doubleClicking the Process node in the tree 
        [NonSerialized]
        public DataGridTableStyle style; 
        
        #endregion
        #region constructors
        /// <summary>
        /// Without a diagram, the naming step in constructing skips the view tree, and methods that
        /// walk diagram.sprites or diagram.tree cannot be used until diagram is set.
        /// </summary>
        public Process()
        {
            constructing();
        }

        /// <summary>
        /// diagram is assigned before constructing so that naming the process can already walk the
        /// diagram's views.
        /// </summary>
        public Process(ContainerSprite d)
        {
            diagram = d;
            constructing();
        }
        #endregion

        #region properties of public fields
        /// <summary>
        /// Public name of the process, written into the XML and passed to every consumer as the key
        /// for its parameters.
        /// </summary>
        public string processName
        {
            get { return this.name; }
            set 
            {
                // Runs before the field is updated, so name still holds the old value; on the
                // first assignment from a constructor it is null, and no view row matches it.
                replaceProcessNameInViews(name, value); 
                name = value; 
            }
        } 
        #endregion

        //construction of table, form, and various collections
        #region constructing
        public void constructing()
        {
            // Example: the third Process created in a run gets counter 3 and the name Process3;
            // because the property is used, the name also goes through the view renaming.
            counter++;
            processName = "Process" + counter.ToString();
            
            // Consumer lists start empty; the row handlers below iterate whatever has been put
            // into them.
            invokesUsingParams = new SpriteCollection();
            flowsUsingParams = new SpriteCollection();
            reportsUsingParams = new SpriteDataCollection();
            currentParams = new ArrayList();
            ViewsData = new SpriteDataCollection();

            // The table must exist before constructStyle, which maps the grid style to its
            // TableName and subscribes to its row events.
            contructDataTable();

            constructStyle();//style of the process params grid
        }

        //contructing the Process params table
        private void contructDataTable()
        {
            // The name ProcessParamsTable is the mapping name the grid style uses to find this
            // table.
            this.datatable = new DataTable("ProcessParamsTable");
            // All per-parameter and formula collections are recreated along with the table, so
            // calling this again drops everything collected so far.
            paramList = new ArrayList();
            varCollections = new ArrayList();
            retCollections = new ArrayList();
            viewsParams = new ArrayList();
            reusedVarCollections = new ArrayList();
            ListOfAbleToUseVariables = new ArrayList();

            DataColumn c0 = new DataColumn("paramParameter");
            DataColumn c1 = new DataColumn("paramType");
            DataColumn c2 = new DataColumn("paramSize");
            DataColumn c3 = new DataColumn("paramValue");
            // The output flag is a real boolean with default false and no nulls, so
            // Convert.ToBoolean on column 4 in the handlers always gets a value.
            DataColumn c4 = new DataColumn("paramIsOutput", typeof(bool));
            c4.DefaultValue = false;
            c4.AllowDBNull = false;
            this.datatable.Columns.Add(c0);
            this.datatable.Columns.Add(c1);
            this.datatable.Columns.Add(c2);
            this.datatable.Columns.Add(c3);
            this.datatable.Columns.Add(c4);
            

            // Name and type may not be null; these are set after the columns are added, which
            // works because the table has no rows yet.
            c0.AllowDBNull = false;
            c1.AllowDBNull = false;
            
            // New rows without an explicit type get the designer type String, which CSharpType
            // maps to string.
            c1.DefaultValue = "String";
            
            // paramParameter is the primary key, so adding or renaming to an existing name raises
            // a ConstraintException; the handlers can therefore treat names as unique.
            DataColumn[] keys = new DataColumn[1];
            keys[0] = c0;
            this.datatable.PrimaryKey = keys;
        }

        // to set the style of the process params grid
        private void constructStyle()
        {
            // Builds the grid appearance and five column styles bound by name to the table's
            // columns, then rewires the row event handlers.
            this.style = new DataGridTableStyle();
            this.style.ForeColor = Color.DarkSlateGray;
            this.style.GridLineColor = Color.DarkGray;
            this.style.HeaderBackColor = Color.Silver;
            this.style.HeaderForeColor = Color.White;
            this.style.LinkColor = Color.DarkGray;
            this.style.SelectionBackColor = Color.DarkSeaGreen;
            this.style.SelectionForeColor = Color.Black;
            // The mapping name must equal datatable.TableName or the grid ignores this style.
            style.MappingName = datatable.TableName;
            DataGridTextBoxColumn c0 = new DataGridTextBoxColumn();
            c0.HeaderText = "Parameter";
            c0.MappingName = "paramParameter";
            // The type column offers the ten designer type names that CSharpType understands; its
            // combo is disabled.
            ComboBoxColumn c1 = new ComboBoxColumn();
            c1.HeaderText = "Type";
            c1.MappingName = "paramType";
            c1.combo.Items.Add("String");
            c1.combo.Items.Add("Integer");
            c1.combo.Items.Add("Bit");
            c1.combo.Items.Add("DateTime");
            c1.combo.Items.Add("Float");
            c1.combo.Items.Add("SmallInteger");
            c1.combo.Items.Add("BigInteger");
            c1.combo.Items.Add("Date");
            c1.combo.Items.Add("Time");
            c1.combo.Items.Add("Image");
            c1.combo.SelectedText = "String";
            c1.combo.Enabled = false;
            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
            c2.HeaderText = "Size";
            c2.MappingName = "paramSize";
            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
            c3.HeaderText = "Value";
            c3.MappingName = "paramValue";
            // Width 0 keeps the Value column bound but invisible in the grid.
            c3.Width = 0;
            DataGridBoolColumn c4 = new DataGridBoolColumn();
            c4.HeaderText = "Is Output";
            c4.MappingName = "paramIsOutput";
            // TrueValue and FalseValue match the boolean column, so checked and unchecked cells
            // store true and false.
            c4.TrueValue = true;
            c4.FalseValue = false;
 
            this.style.GridColumnStyles.Add(c0);
            this.style.GridColumnStyles.Add(c1);
            this.style.GridColumnStyles.Add(c2);
            this.style.GridColumnStyles.Add(c3);
            this.style.GridColumnStyles.Add(c4);
      
            this.style.PreferredRowHeight = 23;
            this.style.PreferredColumnWidth = 85;
            
            
            // The change handlers are wired here; repair calls this method again, so any earlier
            // subscription is removed first and each change runs the handlers once.
            datatable.RowChanged -= new DataRowChangeEventHandler(datatable_RowChanged);
            datatable.RowDeleting -= new DataRowChangeEventHandler(datatable_RowDeleting);
            datatable.RowChanged += new DataRowChangeEventHandler(datatable_RowChanged);
            datatable.RowDeleting += new DataRowChangeEventHandler(datatable_RowDeleting);
        }

        // to construct the ProcessForm
        public void constructFrm()
        {
            // Each call makes a new form, adds the shared style to its grid and binds the grid to
            // datatable, so the form works on this same table and its changes reach the handlers
            // below.
            this.frm = new ProcessForm();
            this.style.MappingName = datatable.TableName;
            style.DataGrid = frm.grid;
            this.frm.grid.TableStyles.Add(style);
            this.frm.grid.DataSource = datatable;
            this.frm.ProcessNameTextBox.Text = processName;
            this.frm.process = this;
            
            ((DataTable)frm.grid.DataSource).DefaultView.AllowNew = false;
            ((DataTable)frm.grid.DataSource).DefaultView.AllowEdit = false;
            ((DataTable)frm.grid.DataSource).DefaultView.AllowDelete = false;
            // Cleared first so any items the form already holds are replaced by exactly these ten
            // designer types, the same list as the grid's type column, with String preselected.
            frm.cmbDataType.Items.Clear();
            frm.cmbDataType.Items.Add("String");
            frm.cmbDataType.Items.Add("Integer");
            frm.cmbDataType.Items.Add("Bit");
            frm.cmbDataType.Items.Add("DateTime");
            frm.cmbDataType.Items.Add("Float");
            frm.cmbDataType.Items.Add("SmallInteger");
            frm.cmbDataType.Items.Add("BigInteger");
            frm.cmbDataType.Items.Add("Date");
            frm.cmbDataType.Items.Add("Time");
            frm.cmbDataType.Items.Add("Image");
            frm.cmbDataType.SelectedItem = "String";
        }

        // used when the FlowDiagram entity window is closing
        public void repair()
        {
            // Only the style and the row event wiring are rebuilt; datatable and all collections
            // keep their contents.
            constructStyle();
        }

        

        #endregion
        #region serialization and deserialization
        //serialization (return a node of type XmlElemnt)
        public System.Xml.XmlElement getXMLNode(System.Xml.XmlDocument doc)
        {
            // Produces a Process element with a processName attribute, holding a datatable element
            // with one param element per row, followed by an empty End_datatable sibling that
            // readXMLNode uses as the end marker of the rows.
            XmlElement node= doc.CreateElement("Process");
            node.SetAttribute("processName", processName);

            XmlElement data = doc.CreateElement("datatable");
            for (int i = 0; i < datatable.Rows.Count; i++)
            {
                XmlElement param = doc.CreateElement("param");
                // Each cell is written with ToString, so the output flag appears as True or False,
                // and an empty size or value becomes an empty attribute.
                param.SetAttribute("paramParameter", datatable.Rows[i][0].ToString());
                param.SetAttribute("paramType", datatable.Rows[i][1].ToString());
                param.SetAttribute("paramSize", datatable.Rows[i][2].ToString());
                param.SetAttribute("paramValue", datatable.Rows[i][3].ToString());
                param.SetAttribute("paramIsOutput", datatable.Rows[i][4].ToString());
                data.AppendChild(param);
            }
            node.AppendChild(data);
            node.AppendChild(doc.CreateElement("End_datatable"));

            return node;
        }

        // deserialization 
        public void readXMLNode(XmlTextReader reader)
        {
            // Reads back what getXMLNode wrote and appends the rows to the existing table; it
            // expects the reader on the Process element and returns once it reaches a node named
            // End_Process.
            string[] row = new string[4];
            // Steps off the Process element itself before scanning its children.
            reader.Read();
            while (!reader.Name.Equals("End_Process"))
            {
                switch (reader.Name)
                {
                    case "datatable":
                        reader.Read();
                        // The closing tag of datatable also carries the name datatable, so only
                        // the End_datatable element stops this inner loop; whitespace and other
                        // nodes are passed over.
                        while (!reader.Name.Equals("End_datatable"))
                        {
                            if (reader.Name.Equals("param"))
                            {
                                // One value per column, in column order, as Rows.Add with an
                                // object array expects.
                                row = new string[5];
                                row[0] = reader.GetAttribute("paramParameter");
                                row[1] = reader.GetAttribute("paramType");
                                row[2] = reader.GetAttribute("paramSize");
                                row[3] = reader.GetAttribute("paramValue");
                                row[4] = reader.GetAttribute("paramIsOutput");
                                // The DataTable converts the string True or False to the boolean
                                // column, and a repeated name fails the primary key; each add
                                // raises RowChanged with Action Add, which tells the current
                                // consumers about the parameter.
                                datatable.Rows.Add(row);
                            }
                            reader.Read();
                        }
                        break;
                }
                // Advances the outer scan; node names other than datatable fall through the
                // switch.
                reader.Read();
            }
        }
        #endregion
        #region methods that take care of updating the invokes and reports in case of parameters changing
        // to take care of changing the params in Entity window's table 
        // ( i.e: Invokes, Reports, and Views are moified accordingly) 
        private void datatable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Add rows are announced by name; any other action, such as a change or a commit, is
            // treated as a possible rename and relayed by row position. An exception from any
            // consumer is caught and not passed on, so the remaining consumers in that pass are
            // not reached.
            try
            {
                if (e.Action.Equals(DataRowAction.Add))
                {
                        // The output flag goes only to invokes; reports and views get just the
                        // name. currentParams is not extended here, so takeCurrentParams has to be
                        // called before a rename of a new row can be relayed.
                        foreach (OperationSprite invokeSp in invokesUsingParams)
                        {
                            invokeSp.addParam(processName, e.Row[0].ToString(), Convert.ToBoolean(e.Row[4]));
                        }
                        foreach (ReportSpriteData reportSp in reportsUsingParams)
                        {
                            reportSp.addParam(processName, e.Row[0].ToString());
                        }
                        foreach (ViewSpriteData viewSp in ViewsData)
                        {
                            viewSp.addParam(processName, e.Row[0].ToString());
                        }
                }
                else
                {
                    // Example: rows a and b, currentParams [a, b], row 1 renamed to c; i is 1,
                    // every consumer replaces b with c, the output flag of c is sent again to
                    // invokes, and currentParams becomes [a, c]. When the name is unchanged, the
                    // replace still runs with equal old and new names.
                    int i = getRowIndex(e.Row);
                    foreach (OperationSprite invokeSp in invokesUsingParams)
                    {
                        invokeSp.replaceParam(processName, currentParams[i].ToString(), e.Row[0].ToString());  
                        // Sent on every change that is not an add, so toggling Is Output alone
                        // also reaches the invokes.
                        invokeSp.setParamOutputValue(processName, currentParams[i].ToString(), Convert.ToBoolean(e.Row[4]));
                    }
                    foreach (FlowSprite flowSp in flowsUsingParams)
                    {
                        // Flows get the rename without the process name.
                        flowSp.replaceParam(currentParams[i].ToString(), e.Row[0].ToString());
                    }
                    foreach (ReportSpriteData reportSp in reportsUsingParams)
                    {
                        reportSp.replaceParam(processName, currentParams[i].ToString(), e.Row[0].ToString());
                    }
                    foreach (ViewSpriteData viewSp in ViewsData)
                    {
                        viewSp.replaceParam(processName, currentParams[i].ToString(), e.Row[0].ToString());
                    }
                    // Updated last so every consumer above saw the old name.
                    currentParams[i] = e.Row[0].ToString();
                }
            }
            catch(Exception ex)
            {
                string s = ex.Message + "\r\n" + ex.StackTrace;
            }
        }

        // to return the index of the given row in the params table
        private int getRowIndex(DataRow row)
        {
            // Finds a row's position by scanning its table and comparing with Equals, which
            // DataRow does not override, so it matches the same object; returns -1 when the row is
            // not in Rows.
            DataTable table = row.Table;
            for (int i = 0; i < table.Rows.Count; i++)
                if (table.Rows[i].Equals(row))
                    return i;
            return -1;
        }

        // to take the names of the current params in the table(instead of this.currentParams = datatable.Rows;...)
        public void takeCurrentParams()
        {
            // Rebuilds the snapshot from column 0 in row order; the rename handler depends on it
            // lining up with datatable.Rows.
            this.currentParams = new ArrayList();
            for (int i = 0; i < datatable.Rows.Count; i++)
                this.currentParams.Add(datatable.Rows[i][0].ToString());
        }

        // to take care of deleting a param, and correcting all errors in every invoke that may exist because of the delete
        private void datatable_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // RowDeleting fires before the row is removed, so its name can still be read. Views,
            // invokes and reports drop the parameter first; then the invokes that still mention
            // the name and report errors are gathered for the prompt.
            string paramName = e.Row[0].ToString();
            foreach (ViewSpriteData viewSp in ViewsData)
            {
                viewSp.deleteParam(processName, paramName);
            }
            SpriteCollection tempCol = new SpriteCollection();
            foreach (OperationSprite invokeSp in invokesUsingParams)
            {
                invokeSp.deleteParam(processName, paramName);
            }
            foreach (ReportSpriteData reportSp in reportsUsingParams)
                reportSp.deleteParam(processName, paramName);
            foreach (OperationSprite invokeSp in invokesUsingParams)
            {
                // The one-argument containsParam checks direct use of the name; the overload that
                // takes the process name is used in changeParamTypeInInvokes.
                if (invokeSp.containsParam(paramName) && invokeSp.getErrors().Count > 0)
                    tempCol.Add(invokeSp);
            }
            if (tempCol.Count > 0)
            {
                DialogResult res = MessageBox.Show("Deleting The Parameter \" " + paramName + " \" Caused" +
                " an Errors in some Invokes.\nDo you want to Correct these Errors now?", "Deleting Parameter Problem", MessageBoxButtons.YesNo);
                // On Yes, DoubleClick is called on each gathered invoke with point (0,0); on No
                // nothing more happens and the errors remain.
                if (res.Equals(DialogResult.Yes))
                {
                    foreach (OperationSprite invokeSp in tempCol)
                        invokeSp.DoubleClick(new Point(0, 0));
                }
            }
            // Removes the first entry equal to the name; later positions shift down, which keeps
            // them aligned with the rows left after the delete.
            currentParams.Remove(paramName);
        }


        // to take care of having errors in the invokes in case of modifying the param data type
        public void ParameterDataTypeChanged(string changedParamName)
        {
            // Only invokes are rechecked after a type change; reports, views and flows are not
            // told.
            changeParamTypeInInvokes(changedParamName);
        }
        private void changeParamTypeInInvokes(string changedParam)
        {
            // An invoke is gathered when it uses the name directly or through this process, via
            // the two containsParam overloads, and currently reports errors; the gathered invokes
            // then get the same Yes or No prompt and DoubleClick call as after a delete.
            SpriteCollection tempCol = new SpriteCollection();
            foreach (OperationSprite invokeSp in invokesUsingParams) // loop over the invokes that use the changed param directly
            {
                if (invokeSp.containsParam(changedParam))
                {
                    if (invokeSp.getErrors().Count > 0)
                        tempCol.Add(invokeSp);
                }
                else if (invokeSp.containsParam (processName, changedParam))
                    if (invokeSp.getErrors().Count > 0)
                        tempCol.Add(invokeSp); 
             }
            
            if (tempCol.Count > 0)
            {
                DialogResult res = MessageBox.Show("Changing The Type Of The Parameter \" " + changedParam + " \"may" +
                " Cause an Errors in some Invokes.\nDo you want to Correct these Errors now?", "Changing Parameter Type Problem", MessageBoxButtons.YesNo);
                if (res.Equals(DialogResult.Yes))
                {
                    foreach (OperationSprite invokeSp in tempCol)
                        invokeSp.DoubleClick(new Point(0, 0));
                }
            }
        }

        // replacing process name in views at changing the process name
        private void replaceProcessNameInViews(string oldProcessName, string newProcessName)
        {
            // ViewsData is still null during the first constructing, because processName is
            // assigned before the collections are created.
            if (ViewsData != null)
            {
                foreach (ViewSpriteData viewSpData in ViewsData)
                {
                    viewSpData.replaceProcess(oldProcessName, newProcessName);
                }
            }
            // Runs even when no view matched above; it is skipped while diagram is not yet set,
            // as with the parameterless constructor during constructing.
            if (diagram != null)
            foreach (ViewSprite viewSp in diagram.tree.getAllViews())
            {
                // Scans each view's processes table for a first cell equal to the old name; only
                // the first match in each view is changed.
                for (int j = 0; j < viewSp.processesDataTable.Rows.Count; j++)
                {
                    if (viewSp.processesDataTable.Rows[j][0].Equals(oldProcessName))
                    {
                        // Column 0 of that table is read-only, so it is unlocked only for this
                        // write and locked again right after.
                        viewSp.processesDataTable.Columns[0].ReadOnly = false;
                        viewSp.processesDataTable.Rows[j][0] = newProcessName;
                        viewSp.processesDataTable.Columns[0].ReadOnly = true;
                        break;
                    }
                }
            }
        }


        // if the Process is deleted, then the param maps in the invokes and reports that use the Process should be deleted too.
        //Moreover, deleting the process should result in deleting some rows( those that map to this process) in the process tables of some Views. 
        public void deleteProcessInViews()
        {

            foreach (ViewSpriteData viewSpData in ViewsData) //about Views, we should delete the data that are mapped to this Process
            {
                viewSpData.deleteProcess(processName);
            }
            // Rows are collected first and deleted afterwards so the tables are not altered while
            // their rows are being indexed; the break takes at most one row per view. This step
            // needs diagram to be set.
            ArrayList dataRows = new ArrayList();
            foreach (ViewSprite viewSp in diagram.tree.getAllViews())
            {
                for (int j = 0; j < viewSp.processesDataTable.Rows.Count; j++)
                {
                    if (viewSp.processesDataTable.Rows[j][0].Equals(processName))
                    {
                        dataRows.Add(viewSp.processesDataTable.Rows[j]);
                        break;
                    }
                }
            }
            foreach (DataRow row in dataRows)
            {
                // Delete marks the row as deleted, or removes it at once if it was added and never
                // accepted.
                row.Delete();
            }
        }
        /// <summary>
        /// Removes this process from every invoke that uses its parameters and marks the process
        /// owning each invoke's diagram as modified, so that flow counts as changed since its last
        /// build.
        /// </summary>
        public void deleteProcessInInvokes()
        {
            foreach (OperationSprite invokeSp in invokesUsingParams)
            {
                invokeSp.deleteProcess(processName);
                invokeSp.area.diagram.process.isModified = true;
            }
        }
        /// <summary>
        /// Reports only drop the process mapping; nothing is flagged as modified.
        /// </summary>
        public void deleteProcessInReports()
        {
            foreach (ReportSpriteData reportSp in reportsUsingParams)
                reportSp.deleteProcess(processName);
        }
        #endregion
        // returns the type of the param having the given name
        public string getParamType(string paramName)
        {
            // Returns the designer type, for example Integer, not the C# type, and an empty string
            // when no row has that name; getType with Params maps through CSharpType instead.
            for (int i = 0; i < datatable.Rows.Count; i++)
                if (datatable.Rows[i][0].Equals(paramName))
                    return datatable.Rows[i]["paramType"].ToString();
            return "";
        }


        //to get all the names of the variables that can be used in the Process
        public void PrepareAllVarsTypes(ArrayList allVarsList, ArrayList typesList)
        {
            ArrayList names = new ArrayList();
            string entName = "";
            // Fills two parallel lists for the formula checker, where item i of typesList is the
            // C# type of item i of allVarsList. The order is entities, retrieved outputs,
            // variables, then parameters. Example: a table Customer with a field Age of designer
            // type Integer yields Ents_Customer_Identity with int and Ents_Customer_Age with int.
            foreach (TableSprite tableSp in diagram.tree.getAllTables())
            {
                TableSpriteData data = (TableSpriteData)tableSp.getData();
                entName = data.name;
                allVarsList.Add("Ents_" + entName + "_Identity");
                typesList.Add("int");
                // This local datatable is the entity's field table and hides the Process field of
                // the same name inside the loop; the parameter rows are added later by
                // prepareParamsTypes, which sees the field.
                DataTable datatable = data.largetable;
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    string fieldName = datatable.Rows[i]["Field Name"].ToString();
                    string fieldType = CSharpType(datatable.Rows[i]["Type"].ToString());
                    allVarsList.Add("Ents_" + entName + "_" + fieldName );
                    typesList.Add(fieldType);
                }
            }
            foreach (stringsCollection col in retCollections)
            {
                foreach (string str in col)
                {
                    // Example: output Customer.Age of collection Inv1 becomes
                    // Rets_Inv1_Customer_Age, typed by getType with category Rets.
                    allVarsList.Add("Rets_" + col.name + "_" + str.Replace('.', '_'));
                    typesList.Add(getType("Rets", col.name, str));
                }
            }

            foreach (stringsCollection col in varCollections)
            {
                foreach (string str in col)
                {
                    allVarsList.Add("Vars_" + col.name + "_" + str);
                    typesList.Add(getType("Vars", col.name, str));
                }
            }
            prepareParamsTypes(allVarsList, typesList);
        }


        // to return the type of the given node in the constructed tree for the FormulaEditor
        //The categ can be Vars, Ents, Params, Rets
        // the type returned must be from C#( not SQLServer)
        public string getType(string categ, string parentName, string name)
        {
            // Overload for callers that do not need the size; the ref size is written into a
            // throwaway local.
            int dummy = 0;
            return getType(categ, parentName, name, ref dummy);
        }

        /// <summary>
        /// Turns a formula node into a C# type name and, where known, its size. categ picks the
        /// source: Params reads this table, Ents a table of the diagram tree, Rets an invoke or
        /// cursor while, and Vars an Initialize invoke. Unknown names or categories give an empty
        /// string, and size is left as it was on those paths.
        /// </summary>
        public string getType(string categ, string parentName, string name, ref int size)
        {
            switch (categ)
            {
                case "Params":
                    DataTable data = this.datatable;
                    for (int i = 0; i < data.Rows.Count; i++)
                        if (data.Rows[i]["paramParameter"].ToString().Equals(name))
                        {
                            try
                            {
                                // paramSize may be empty or not a number; any conversion failure
                                // counts as size 0.
                                size = Convert.ToInt32(data.Rows[i]["paramSize"]);
                            }
                            catch
                            {
                                size = 0;
                            }
                            return CSharpType(data.Rows[i]["paramType"].ToString());
                        }
                    return "";
                case "Ents":
                    TableSprite tableSp = diagram.tree.getTable(parentName);
                    if (tableSp != null)
                    {
                        DataTable datatable = tableSp.largetable;
                        // Identity in these three spellings is always int and leaves size as it
                        // was.
                        if (name.Equals("Identity") || name.Equals("identity") || name.Equals("IDENTITY"))
                            return "int";
                        for (int i = 0; i < datatable.Rows.Count; i++)
                        {
                            if (datatable.Rows[i]["Field Name"].ToString().Equals(name))
                            {
                                // Here the Size cell is converted without a fallback, unlike the
                                // Params case.
                                size = Convert.ToInt32(datatable.Rows[i]["Size"]);
                                return CSharpType(datatable.Rows[i]["Type"].ToString());
                            }
                        }
                        return "";
                    }
                    return "";
                case "Rets":
                    // Rets names are Entity.Field outputs of a named invoke; if no invoke has that
                    // name, a while with that name is tried instead.
                    InvokeSprite invoke = getInvoke(parentName);
                    if (invoke != null)
                    {
                        // Only Retrieve and RerieveDS invokes are searched, and only for a name
                        // listed in their outputs; any other invoke gives an empty string.
                        if ((invoke.portType.Equals(InvokeSprite.PortType.Retrieve) || invoke.portType.Equals(InvokeSprite.PortType.RerieveDS)) && invoke.outputs.contains(name))
                        {
                            // The name must contain a dot. Example: Customer.Age splits into B
                            // Customer and F Age; a real field of Customer is typed straight from
                            // the entity, otherwise F is taken as an alias defined in
                            // makeupDatatable.
                            char[] splitter = { '.' };
                            string B = name.Split(splitter)[0];
                            string F = name.Split(splitter)[1];
                            string type = getType("Ents",B,F,ref size);
                            if (type != "")
                                return type;
                            else
                                for (int i = 0; i < invoke.makeupDatatable.Rows.Count; i++)
                                {
                                    if (invoke.makeupDatatable.Rows[i]["Alias"].Equals(F))
                                    {
                                        // Column 0 of the alias row holds the expression. A tree
                                        // of what it may reference is built, with entity B's
                                        // Identity and fields, the Rets tokens used in it, then
                                        // variables and parameters, together with matching name
                                        // and type lists.
                                        string exp = invoke.makeupDatatable.Rows[i][0].ToString();
                                        TreeNode entsNode = new TreeNode("Ents");
                                        TreeNode retsNode = new TreeNode("Rets");
                                        TreeNode varsNode = new TreeNode("Vars");
                                        TreeNode paramsNode = new TreeNode("Params");
                                        ArrayList allVarsList = new ArrayList();
                                        ArrayList typesList = new ArrayList();
                                        string BE = B;
                                        TreeNode node = new TreeNode(BE);
                                        node.Nodes.Add("Identity");
                                        allVarsList.Add("Ents_" + BE + "_Identity");
                                        typesList.Add("int");
                                        ArrayList fields = getFields(BE);
                                        foreach (object o in fields)
                                        {
                                            node.Nodes.Add(o.ToString());
                                            allVarsList.Add("Ents_" + BE + "_" + o.ToString());
                                            typesList.Add(getType("Ents", BE,o.ToString()));

                                        }
                                        entsNode.Nodes.Add(node);
                                        retsNode = new TreeNode("Rets");
                                       // Each Rets token has four dotted parts,
                                       // Rets.Invoke.Entity.Field, so parts[1] is the invoke and
                                       // parts[2].parts[3] its output; typing it may call this
                                       // method again.
                                       ArrayList usedRets = getUsedRetsExpressions(exp);
                                        foreach (string str in usedRets)
                                        {
                                            char[] splitter2 = { '.' };
                                            string[] parts = str.Split(splitter2);
                                            TreeNode invNode = new TreeNode(parts[1]);
                                            string inpName = parts[2] + "." + parts[3];
                                            invNode.Nodes.Add(inpName);
                                            allVarsList.Add(str.Replace('.', '_'));
                                            typesList.Add(getType("Rets", parts[1], inpName));

                                            retsNode.Nodes.Add(invNode);

                                        }

                                        // The ref overload replaces varsNode and paramsNode with
                                        // freshly built Vars and Params nodes and appends their
                                        // names and types to the lists.
                                        prepareNodes(ref varsNode, ref paramsNode, allVarsList, typesList);



                                        FormulaEditorFrm frm = new FormulaEditorFrm(varsNode, entsNode, retsNode, paramsNode,allVarsList,typesList, "WorkFlow", "object");
                                        // The formula editor form works out the expression's
                                        // result type from these nodes; a string result, compared
                                        // without case, gets size 50 and any other type size 0.
                                        string retType = frm.getReturnedType(exp);
                                        if (retType.ToUpper() == "string".ToUpper())
                                            size = 50;
                                        else
                                            size = 0;
                                        return retType;
                                    }
                                }
                            return "";
                        }
                    }
                    else //check Whiles
                    {
                        // Only cursor whiles resolve outputs; a while that is not a cursor, or no
                        // while at all, gives an empty string.
                        WhileSprite whileSp = getWhile(parentName);
                        if (whileSp != null)
                        {
                            if (whileSp.isCursor)
                            {
                                char[] splitter = { '.' };
                                string B = name.Split(splitter)[0];
                                string F = name.Split(splitter)[1];
                                string type = getType("Ents", B, F, ref size);
                                if (type != "")
                                    return type;
                                else
                                {
                                    for (int i = 0; i < whileSp.makeupDatatable.Rows.Count; i++)
                                    {
                                        if (whileSp.makeupDatatable.Rows[i]["Alias"].Equals(F))
                                        {
                                            string exp = whileSp.makeupDatatable.Rows[i][0].ToString();
                                            TreeNode entsNode = new TreeNode("Ents");
                                            TreeNode retsNode = new TreeNode("Rets");
                                            TreeNode varsNode = new TreeNode("Vars");
                                            TreeNode paramsNode = new TreeNode("Params");
                                            ArrayList allVarsList = new ArrayList();
                                            ArrayList typesList = new ArrayList();
                                            string BE = B;
                                            TreeNode node = new TreeNode(BE);
                                            node.Nodes.Add("Identity");
                                            allVarsList.Add("Ents_" + BE + "_Identity");
                                            typesList.Add("int");
                                            ArrayList fields = getFields(BE);
                                            foreach (object o in fields)
                                            {
                                                node.Nodes.Add(o.ToString());
                                                allVarsList.Add("Ents_" + BE + "_" + o.ToString());
                                                typesList.Add(getType("Ents", BE, o.ToString()));

                                            }
                                            entsNode.Nodes.Add(node);
                                            //retrieved fields of the while are also usable in the characteristic makeup expressions
                                            retsNode = new TreeNode("Rets");
                                            // Unlike the invoke case, every retrieved collection
                                            // of this process is offered, not only the ones the
                                            // expression uses.
                                            ArrayList allOutputs = retCollections;
                                            foreach (stringsCollection stCol in allOutputs)
                                            {
                                                TreeNode retNode = new TreeNode(stCol.name);
                                                
                                                if (stCol.Count > 0)
                                                {
                                                    foreach(string s in stCol)
                                                    {
                                                        // An output equal to the one being typed is left
                                                        // out, since typing it here would call getType for
                                                        // that same name again.
                                                        if (name != s)//so as to ignore the invokes that are linked to this while
                                                        {
                                                            retNode.Nodes.Add(s);
                                                            allVarsList.Add("Rets_" + stCol.name + "_" + s.Replace('.', '_'));
                                                            typesList.Add(getType("Rets", stCol.name, s));
                                                        }
                                                    }
                                                    retsNode.Nodes.Add(retNode);
                                                }
                                            }

                                            prepareNodes(ref varsNode, ref paramsNode, allVarsList, typesList);



                                            FormulaEditorFrm frm = new FormulaEditorFrm(varsNode, entsNode, retsNode, paramsNode, allVarsList, typesList, "WorkFlow", "object");
                                            string retType = frm.getReturnedType(exp);
                                            if (retType.ToUpper() == "string".ToUpper())
                                                size = 50;
                                            else
                                                size = 0;
                                            return retType;
                                        }
                                    }
                                }
                            }
                        return "";
                        }
                       
                    }
                    return "";
                case "Vars":
                    InvokeSprite iInvoke = getInvoke(parentName);
                    // Only an Initialize invoke defines variables; varSize is converted without a
                    // fallback.
                    if (iInvoke != null && iInvoke.portType.Equals(InvokeSprite.PortType.Initialize))
                    {
                        DataTable iData = iInvoke.varDatatable;
                        for (int i = 0; i < iData.Rows.Count; i++)
                        {
                            if (iData.Rows[i]["varName"].ToString().Equals(name))
                            {
                                size = Convert.ToInt32( iData.Rows[i]["varSize"].ToString());
                                return CSharpType(iData.Rows[i]["varType"].ToString());
                            }
                        }
                        return "";
                    }
                    return "";
                default:
                    return "";
            }
        }


        // convert a type in the Sprite world( designer) to .Net world( C#)
        public string CSharpType(string DesignerType)
        {
            // Maps designer type names to C# type names: Bit is accepted in two casings, Date and
            // Time both become DateTime, and Image becomes string. Any other input, including C#
            // names themselves, gives an empty string.
            switch (DesignerType)
            {
                case "String":
                    return "string";
                case "Integer":
                    return "int";
                case "Bit":
                    return "bool";
                case "bit":
                    return "bool";
                case "DateTime":
                    return "DateTime";
                case "Float":
                    return "double";
                case "SmallInteger":
                    return "System.Int16";
                case "BigInteger":
                    return "long";
                case "Date":
                    return "DateTime";
                case "Time":
                    return "DateTime";
                case "Image":
                    return "string";
                default:
                    return "";
            }
        }



        // returns the invoke having the given name
        public InvokeSprite getInvoke(string invokeName)
        {
            // Scans the diagram's sprites and checks what getGarbedSprite returns for each. The
            // exact-type check skips subclasses of InvokeSprite, and the first sprite with the
            // name wins; null when none matches.
            foreach (Sprite s in diagram.sprites)//from the Parent Sprite
            {
                if (s.getGarbedSprite().GetType().Equals(typeof(InvokeSprite)))
                {
                    InvokeSprite temp = (InvokeSprite)s.getGarbedSprite();
                    if (temp.invokeName.Equals(invokeName))
                    {
                        return temp;
                    }
                }
            }
            return null;
        }

        // returns the While having the given name
        public WhileSprite getWhile(string whileName)
        {
            // Same search as getInvoke, for WhileSprite and whileName.
            foreach (Sprite s in diagram.sprites)//from the Parent Sprite
            {
                if (s.getGarbedSprite().GetType().Equals(typeof(WhileSprite)))
                {
                    WhileSprite temp = (WhileSprite)s.getGarbedSprite();
                    if (temp.whileName.Equals(whileName))
                    {
                        return temp;
                    }
                }
            }
            return null;
        }
        
        // to return the fields names of a certain BE
        public ArrayList getFields(string BEName)
        {
            // Returns column 0 of each matching table's field table in row order. If several
            // tables share the name their fields are joined, and an unknown name gives an empty
            // list. Identity is not included; callers add it themselves.
            ArrayList list = new ArrayList();
            string entName = "";
            foreach (TableSprite tableSp in diagram.tree.getAllTables())
            {
                entName = tableSp.Name;
                if (entName.Equals(BEName))
                {
                    for (int i = 0; i < tableSp.largetable.Rows.Count; i++)
                    {
                        list.Add(tableSp.largetable.Rows[i][0].ToString());
                    }
                }
            }
            return list;
        }

        // returns the expressions of the retrieved variables( to be used in FormulaEditor)
        public ArrayList getUsedRetsExpressions(string expression)
        {
            // Keeps tokens with exactly four dotted parts whose first part is Rets in any casing.
            // Example: Rets.Inv1.Customer.Age * 2 gives the one entry Rets.Inv1.Customer.Age; the
            // 2 and the empty tokens are dropped.
            ArrayList res = new ArrayList();
            string[] tokens = tokenize(expression);
            for (int i = 0; i < tokens.Length; i++)
            {
                if (!tokens[i].Equals(""))
                {
                    char[] splitter = { '.' };
                    string[] parts = tokens[i].Split(splitter);
                    if (parts.Length.Equals(4) && parts[0].ToUpper().Equals("Rets".ToUpper()))
                        res.Add( tokens[i]);
                }
            }
            return res;
        }


        //used to tokenize an expression
        public string[] tokenize(string expression)
        {
            // Splits on whitespace, arithmetic, comparison and logical operators, parentheses and
            // commas, but not on dots, so dotted names stay whole; adjacent separators yield empty
            // strings, which callers skip.
            char[] splitter = { ' ', '\t', '\n', '+', '-', '*', '/', '%', '>', '<', '=', '&', '|', '!', '(', ')', ',' };
            return expression.Split(splitter);
        }

        // to prepare the menues and corresponding nodes collections for param, ret, and variables
        public void prepareMenuAndNodes(ref MenuItem var_MI, ref MenuItem param_MI,ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // Variables first, then parameters, so the lists get their entries in that order.
            prepareVarMenuAndNode(ref var_MI, ref var_Node, allVarsList, typesList);
            prepareParamMenuAndNode(ref param_MI, ref param_Node, allVarsList, typesList);
          
        }

        // to prepare the menu and corresponding node collection for a business entity
        public void prepareBEMenuAndNode(ref MenuItem BE_MI, ref TreeNode BE_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // Builds the Entities menu and the Ents tree together; with no tables, a single
            // disabled Empty item is shown. For each table, Identity is listed first as int,
            // followed by its fields typed through getType.
            BE_MI = new MenuItem("Entities");
            BE_Node = new TreeNode("Ents");
            ArrayList names = new ArrayList();
            string entName = "";
            foreach (Sprite sp in diagram.tree.getAllTables())
            {
                TableSprite tableSp = (TableSprite)sp;
                entName = tableSp.Name;
                names.Add(entName);
            }
            if (names.Count == 0)
            {
                MenuItem empty = new MenuItem("Empty");
                empty.Enabled = false;
                BE_MI.MenuItems.Add(empty);
            }
            else
                foreach (Object obj in names)
                {
                    string BE = obj.ToString();
                    MenuItem BE_MenuItem = new MenuItem(BE);
                    TreeNode BE_TreeNode = new TreeNode(BE);
                    MenuItem identityMI = new MenuItem("Identity");
                    BE_MenuItem.MenuItems.Add(identityMI);
                    BE_TreeNode.Nodes.Add("Identity");
                    allVarsList.Add("Ents_" + BE + "_Identity");
                    typesList.Add("int");
                    ArrayList fields = getFields(BE);
                    foreach (object o in fields)
                    {
                        BE_MenuItem.MenuItems.Add(o.ToString());
                        BE_TreeNode.Nodes.Add(o.ToString());
                        allVarsList.Add("Ents_" + BE + "_" + o.ToString());
                        typesList.Add(getType("Ents", BE,o.ToString()));
                    }
                    BE_MI.MenuItems.Add(BE_MenuItem);
                    BE_Node.Nodes.Add(BE_TreeNode);
                }

        }

        // to prepare the menues and corresponding nodes for the business entities, retrieved outputs, variables and parameters
        public void prepareMenuAndNodes(ref MenuItem BE_MI, ref MenuItem ret_MI, ref MenuItem var_MI, ref MenuItem param_MI, ref TreeNode BE_Node, ref TreeNode ret_Node, ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
        {
            prepareBEMenuAndNode(ref BE_MI, ref BE_Node, allVarsList, typesList);
            prepareRetMenuAndNode(ref ret_MI, ref ret_Node, allVarsList, typesList);
            prepareVarMenuAndNode(ref var_MI, ref var_Node, allVarsList, typesList);
            prepareParamMenuAndNode(ref param_MI, ref param_Node, allVarsList, typesList);
        }

        //to prepare the menu and corresponding node collection for a retrieved output
        public void prepareRetMenuAndNode(ref MenuItem ret_MI, ref TreeNode ret_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // A collection with no entries still gets a menu item holding a disabled Empty item
            // but is not added to the tree, so the menu and the tree can differ in length.
            ret_MI = new MenuItem("Retrieved");
            ret_Node = new TreeNode("Rets");
            ArrayList rets = retCollections;
            if (rets.Count == 0)
            {
                MenuItem empty = new MenuItem("Empty");
                empty.Enabled = false;
                ret_MI.MenuItems.Add(empty);
            }
            else
            foreach (stringsCollection col in rets)
            {
                MenuItem retMenuItem = new MenuItem(col.name);
                TreeNode retTreeNode = new TreeNode(col.name);
                if (col.Count == 0)
                {
                    MenuItem empty = new MenuItem("Empty");
                    empty.Enabled = false;
                    retMenuItem.MenuItems.Add(empty);
                }
                else
                {
                    foreach (string str in col)
                    {
                        retMenuItem.MenuItems.Add(str);
                        retTreeNode.Nodes.Add(str);
                        allVarsList.Add("Rets_" + col.name + "_" + str.Replace('.', '_'));
                        typesList.Add(getType("Rets", col.name, str));
                    }
                    ret_Node.Nodes.Add(retTreeNode);
                }
                ret_MI.MenuItems.Add(retMenuItem);
            }
        }

        // to prepare the menu and corresponding node collection for a variable
        public void prepareVarMenuAndNode(ref MenuItem var_MI, ref TreeNode var_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // Same layout as the retrieved menu, producing Vars_ names typed through getType with
            // category Vars.
            var_MI = new MenuItem("Variables");
            var_Node = new TreeNode("Vars");
            ArrayList vars = varCollections;
            if (vars.Count == 0)
            {
                MenuItem empty = new MenuItem("Empty");
                empty.Enabled = false;
                var_MI.MenuItems.Add(empty);
            }
            else
                foreach (stringsCollection col in vars)
                {
                    MenuItem varMenuItem = new MenuItem(col.name);
                    TreeNode varTreeNode = new TreeNode(col.name);
                    if (col.Count == 0)
                    {
                        MenuItem empty = new MenuItem("Empty");
                        empty.Enabled = false;
                        varMenuItem.MenuItems.Add(empty);
                    }
                    else
                    {
                        foreach (string str in col)
                        {
                            varMenuItem.MenuItems.Add(str);
                            varTreeNode.Nodes.Add(str);
                            allVarsList.Add("Vars_" + col.name + "_" + str);
                            typesList.Add(getType("Vars", col.name,str));

                        }
                        var_Node.Nodes.Add(varTreeNode);
                    }
                    var_MI.MenuItems.Add(varMenuItem);
                }
        }

        // to prepare the menu and corresponding node collection for a parameter
        public void prepareParamMenuAndNode(ref MenuItem param_MI, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
        {
            param_MI = new MenuItem("Parameters");
            param_Node = new TreeNode("Params");
            ArrayList paramsNames = new ArrayList();
            // Parameters are listed only when the diagram is a process; otherwise the menu shows
            // Empty and no Params_ names are added.
            if (diagram.IsProcess)
                for (int i = 0; i < datatable.Rows.Count; i++)
                    paramsNames.Add(datatable.Rows[i][0].ToString());
            if (paramsNames.Count == 0)
            {
                MenuItem empty = new MenuItem("Empty");
                empty.Enabled = false;
                param_MI.MenuItems.Add(empty);
            }
            else
                foreach (Object obj in paramsNames)
                {
                    param_MI.MenuItems.Add(obj.ToString());
                    param_Node.Nodes.Add(obj.ToString());
                    allVarsList.Add("Params_" + obj.ToString());
                    typesList.Add(getType("Params", "",obj.ToString()));
                }
        }

        // to prepare the nodes for the business entities, retrieved outputs, variables and parameters collections
        public void prepareNodes(ref TreeNode BE_Node, ref TreeNode ret_Node, ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // The menus are throwaway; only the tree nodes and the two lists matter to callers.
            MenuItem BE_MI = new MenuItem(); MenuItem ret_MI = new MenuItem(); MenuItem var_MI = new MenuItem(); MenuItem param_MI = new MenuItem();
            prepareMenuAndNodes(ref BE_MI, ref ret_MI, ref var_MI, ref param_MI, ref BE_Node, ref ret_Node, ref var_Node, ref param_Node, allVarsList, typesList);
        }

        // to prepare the nodes for the variables and parameters collections
        public void prepareNodes(ref TreeNode var_Node, ref TreeNode param_Node, ArrayList allVarsList, ArrayList typesList)
        {
            // Only Vars and Params are rebuilt; getType uses this where it assembles the entities
            // and retrieved outputs itself.
            MenuItem var_MI = new MenuItem(); MenuItem param_MI = new MenuItem();
            prepareMenuAndNodes(ref var_MI, ref param_MI, ref var_Node, ref param_Node, allVarsList, typesList);
        }


        // to prepare the parameters data types in C#( not SQLServer)
        public void prepareParamsTypes(ArrayList allVarsList, ArrayList typesList)
        {
            // Adds every parameter as Params_name with its C# type, without menus and without
            // checking diagram.IsProcess.
            for (int i = 0; i < datatable.Rows.Count; i++)
            {
                string paramName = datatable.Rows[i][0].ToString();
                string designerParamType = datatable.Rows[i]["paramType"].ToString();
                allVarsList.Add("Params_" + paramName);
                typesList.Add(CSharpType(designerParamType));
            }

        }

        /// <summary>
        /// Builds the full name and type lists and hands them, with the texts and expected result
        /// types, to FormulaManipulator.getErrorsInFormulas, returning whatever that method
        /// reports.
        /// </summary>
        public ErrorsInfoCollection getErrorsInFormulas(ArrayList texts, ArrayList returnedDataTypes, ArrayList objectsNames, ArrayList fieldsNames)
        {
            ArrayList nodesNames = new ArrayList();
            ArrayList nodesTypes = new ArrayList();

            PrepareAllVarsTypes(nodesNames, nodesTypes);

            return FormulaManipulator.getErrorsInFormulas(texts, "WorkFlow", returnedDataTypes, nodesNames,nodesTypes, objectsNames, fieldsNames);
        }

        //to get the type of a certain output name of an Invoke
        public string getRetFieldType(stringsCollection invoOutputs, DataTable makeupDatatable, string outputName)
        {
            // Types one output of an invoke from its outputs and makeup table, much like the Rets
            // case of getType but without a form and without a size; the name must be in
            // Entity.Field form.
            if (invoOutputs.contains(outputName))//the name must be valid
            {
                char[] splitter = { '.' };
                string B = outputName.Split(splitter)[0];
                string F = outputName.Split(splitter)[1];
                {
                    // A real field of entity B is typed directly.
                    string type = getType("Ents", B, F);
                    if (type != "")//although this is very fast, but it doesn't seem that it only returns the type of the BE. Instead it returns the type of the intended field too when "Identity"
                        return type;

                    else
                        for (int i = 0; i < makeupDatatable.Rows.Count; i++)
                        {
                            // For an alias, the expression is typed with entity B's fields, the
                            // Rets and Vars tokens it uses and all parameters;
                            // FormulaManipulator.getReturnedType gives the C# type.
                            if (makeupDatatable.Rows[i]["Alias"].Equals(F))
                            {
                                string exp = makeupDatatable.Rows[i][0].ToString();
                                ArrayList allVarsList = new ArrayList();
                                ArrayList typesList = new ArrayList();
                                string BE = B;
                                allVarsList.Add("Ents_" + BE + "_Identity");
                                typesList.Add("int");
                                ArrayList fields = getFields(BE);
                                foreach (object o in fields)
                                {
                                    allVarsList.Add("Ents_" + BE + "_" + o.ToString());
                                    typesList.Add(getType("Ents", BE, o.ToString()));
                                }

                                //retrieved fields are also usable in the characteristic makeup expressions
                                ArrayList usedRets = getUsedRetsExpressions(exp);
                                foreach (string str in usedRets)
                                {
                                    char[] splitter2 = { '.' };
                                    string[] parts = str.Split(splitter2);
                                    string inpName = parts[2] + "." + parts[3];
                                    allVarsList.Add(str.Replace('.', '_'));
                                    typesList.Add(getType("Rets", parts[1], inpName));
                                }

                                // Example: Vars.Init1.count gives the name Vars_Init1_count, typed
                                // through getType with Vars, Init1 and count.
                                ArrayList usedVars = getUsedVarsExpressions(exp);
                                foreach (string str in usedVars)
                                {
                                    char[] splitter2 = { '.' };
                                    string[] parts = str.Split(splitter2);
                                    allVarsList.Add(str.Replace('.', '_'));
                                    typesList.Add(getType("Vars", parts[1], parts[2]));
                                }

                                prepareParamsTypes(allVarsList, typesList);

                                {
                                    return FormulaManipulator.getReturnedType(exp, "WorkFlow", allVarsList, typesList);
                                }
                            }
                        }
                    // No alias row matched F.
                    return "";
                }
            }
            else //else must be invalid
            {
                return "";
            }
        }

        // returns the expressions of the variables( to be used in FormulaEditor)
        public ArrayList getUsedVarsExpressions(string expression)
        {
            // Keeps tokens with exactly three dotted parts starting with Vars in any casing, the
            // form Vars.Collection.Name.
            ArrayList res = new ArrayList();
            string[] tokens = tokenize(expression);
            for (int i = 0; i < tokens.Length; i++)
            {
                if (!tokens[i].Equals(""))
                {
                    char[] splitter = { '.' };
                    string[] parts = tokens[i].Split(splitter);
                    if (parts.Length.Equals(3) && parts[0].ToUpper().Equals("Vars".ToUpper()))
                        res.Add(tokens[i]);
                }
            }
            return res;
        }
    }
}
