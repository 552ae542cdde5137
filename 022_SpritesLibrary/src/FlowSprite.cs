/*
 * Draws a directed connector between two diagram sprites and keeps an optional Case expression on
 * it, which can be edited when the source end (ps2) is attached to a switch. Editing the Case
 * through the dialog resolves it through the switch's OperationSprite. This flow is then
 * registered in the flowSprites lists of the entities and return-producing sprites the Case names,
 * and in the process's flowsUsingParams. Delete removes those back-references, and
 * repairAfterPasting rebuilds them. Error checking gathers every variable name and type the
 * expression may use and passes the Case to the formula checker. Saving writes the Case, source
 * and destination names, followed by an end marker.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary {
    [Serializable]
    public class FlowSprite : ConnectionSprite {

        /// <summary>
        /// Set from ps2 and ps3 only inside Draw, so after a reconnection they keep the old sprites
        /// until the next repaint.
        /// </summary>
        public Sprite source, dest;
        /// <summary>
        /// Entity data and operations named in Case. Each entry also lists this flow in its own
        /// flowSprites, and handle_AddingCase, Delete and repairAfterPasting keep both sides in
        /// step.
        /// </summary>
        public SpriteDataCollection usedEntitiesData;
        public SpriteCollection usedRets;

        [NonSerialized]
        public MenuItem cond_item;
        
        /// <summary>
        /// Condition expression text; an empty string means no condition.
        /// </summary>
        public string Case = "";

        public FlowSprite(SpritesLibrary.DrawingSurfaceControl.DrawingSurface drawingSurface)
            : base(drawingSurface) {
            // ps3 is the destination end. Fixing it to SCON makes fillSuitableTringle draw the
            // arrowhead with its base above the connection point.
            ps3.connection = PointSprite.Connection.SCON;
            
            usedEntitiesData = new SpriteDataCollection();
            usedRets = new SpriteCollection();

            menu = new ContextMenu();
            cond_item = new MenuItem("Add Case", new EventHandler(handle_AddingCase));
                        
            menu.MenuItems.Add(cond_item);
        }

        /// <summary>
        /// Joins the attached sprites' names, e.g. "A-to-B", only when both ends are connected;
        /// otherwise the stored base name is returned.
        /// </summary>
        public override string Name {
            get {
                if (ps2.conSprite != null && ps3.conSprite != null) {
                    return ps2.conSprite.Name + "-to-" + ps3.conSprite.Name;
                } else {
                    return base.Name;
                }
            }
            set {
                base.Name = value;
            }
        }

        public string Condition {
            get {
                return Case;
            }

            set {
                this.Case = value;
            }

        }

        /// <summary>
        /// Draws the arrowhead at ps3, then the Case text 9 pixels up and left of the midpoint of
        /// the two centres. With centres (0,0) and (40,20) the text lands at (11,1). Integer
        /// division happens before the cast to float.
        /// </summary>
        public override void Draw(Graphics graphics) {
            base.Draw(graphics);
            Pen pen = new Pen(Color.Black);
            SolidBrush brush1 = new SolidBrush(Color.Brown);

            fillSuitableTringle(graphics, ps3);
            graphics.DrawString(Case, new Font("Arial", 8), brush1, (float)((ps2.center.X + ps3.center.X) / 2 - 9), (float)((ps2.center.Y + ps3.center.Y) / 2 - 9));

            source = ps2.conSprite;
            dest = ps3.conSprite;
        }

        public override void Move(int deltaX, int deltaY, Point point) {
        }



        public int minimum(int a, int b) {
            if (a < b) {
                return a;
            } else {
                return b;
            }
        }

        public int maximum(int a, int b) {
            if (a > b) {
                return a;
            } else {
                return b;
            }
        }

        /// <summary>
        /// The Add Case menu is offered only when the source end is on a switch. In every other
        /// case the surface's menu is replaced by an empty one.
        /// </summary>
        public override void RightMouseDown(Point point) {
            if (ps2.conSprite != null) {
                if (ps2.conSprite.getGarbedSprite().GetType().Equals(typeof(SwitchSprite))) {
                    area.ContextMenu = menu;
                } else {
                    area.ContextMenu = new ContextMenu();
                }
            } else {
                area.ContextMenu = new ContextMenu();
            }
        }

       

        /// <summary>
        /// Runs only for flows leaving a switch. The process is marked modified before the dialog
        /// opens, so a cancelled edit also sets the flag. On OK, the old registrations are removed
        /// before new ones are computed from the edited Case; otherwise entities no longer named
        /// would still list this flow.
        /// </summary>
        public void handle_AddingCase(Object sender, EventArgs e) {
            if (ps2.conSprite != null && ps2.conSprite.getGarbedSprite().GetType().Equals(typeof(SwitchSprite))) {
                area.diagram.process.isModified = true;
                CaseForm Case = new CaseForm(this);
                Case.CaseTextBox.Text = this.Case;
                if (Case.ShowDialog().Equals(DialogResult.OK)) {
                    this.Case = Case.CaseTextBox.Text;
                    // The cast requires the switch sprite to be an OperationSprite, which supplies
                    // the expression lookups used below.
                    OperationSprite os = (OperationSprite)ps2.conSprite.getGarbedSprite();
                    if (this.usedEntitiesData != null) {
                        foreach (SpriteData sd in usedEntitiesData) {
                            ((TableSpriteData)sd).flowSprites.Remove(this);
                        }
                    }
                    this.usedEntitiesData = os.getUsedEntitiesData(this.Case);
                    foreach (SpriteData sd in usedEntitiesData) {
                        ((TableSpriteData)sd).flowSprites.AddIfNotExists(this);
                    }

                    if (this.usedRets != null) {
                        foreach (OperationSprite op in usedRets) {
                            op.flowSprites.Remove(this);
                        }
                    }
                    this.usedRets = os.getUsedRets(this.Case);
                    foreach (OperationSprite op in usedRets) {
                        op.flowSprites.AddIfNotExists(this);
                    }
                    // Keeps flowsUsingParams in step both ways: this flow is added when the Case
                    // names a parameter and removed when it no longer does.
                    if (os.expressionContainsAnyParam(this.Case)) {
                        area.diagram.process.flowsUsingParams.AddIfNotExists(this);
                    } else {
                        if(area.diagram.process.flowsUsingParams.contains(this))
                            area.diagram.process.flowsUsingParams.Remove(this);
                    }

                    // If the new Case has errors and the user picks OK, DoubleClick reenters this
                    // same handler. The dialog therefore repeats until the errors clear or the
                    // user cancels.
                    ArrayList texts = getErrors();
                    if (texts.Count > 0) {
                        if (MessageBox.Show(getErrorsString(texts) + ">>Please Modify Data to correct these errors.", "Errors", MessageBoxButtons.OKCancel)
                        .Equals(DialogResult.OK)) {
                            DoubleClick(new Point(0, 0));
                        }
                    }
                    
                }
            }
        }


        /// <summary>
        /// Hit test passes when the point is in one of the base class's squares or in either
        /// endpoint's extposition rectangle. The Point overload below applies the same rule.
        /// </summary>
        public override bool Contains(int x, int y) {
            foreach (Rectangle rectangle in squares)
                if (rectangle.Contains(x, y)) 
                    return true;
            if (ps2.extposition.Contains(x, y))
                return true;
            if (ps3.extposition.Contains(x, y))
                return true;
            return false;
        }

        public override bool Contains(Point point) {
            foreach (Rectangle rectangle in squares)
                if (rectangle.Contains(point))
                    return true;
            if (ps2.extposition.Contains(point))
                return true;
            if (ps3.extposition.Contains(point))
                return true;
            return false;
        }

        /// <summary>
        /// Returns only Inside or None, so no handle position is ever reported for a flow.
        /// </summary>
        public override HitPoint WhereContains(int x, int y) {
            if (Contains(x, y)) return HitPoint.Inside;
            return HitPoint.None;
        }

        /// <summary>
        /// Builds a triangle with its tip at ps.conpoint and a 12-pixel base set 12 pixels back on
        /// the connection side. For SCON and conpoint (100,50), the base runs from (94,38) to
        /// (106,38). None is drawn like ECON, and any other value places all three points on
        /// conpoint.
        /// </summary>
        public void fillSuitableTringle(Graphics graphics, PointSprite ps) {
            SolidBrush brush = new SolidBrush(Color.Black);
            int len = 12;

            Point send = ps.conpoint;

            Point p1, p2;

            switch (ps.connection) {
                case PointSprite.Connection.NCON: {
                        p1 = new Point(send.X - len / 2, send.Y + len);
                        p2 = new Point(send.X + len / 2, send.Y + len);
                        break;
                    }
                case PointSprite.Connection.SCON: {
                        p1 = new Point(send.X - len / 2, send.Y - len);
                        p2 = new Point(send.X + len / 2, send.Y - len);
                        break;
                    }
                case PointSprite.Connection.ECON: {
                        p1 = new Point(send.X - len, send.Y - len / 2);
                        p2 = new Point(send.X - len, send.Y + len / 2);
                        break;
                    }
                case PointSprite.Connection.WCON: {
                        p1 = new Point(send.X + len, send.Y - len / 2);
                        p2 = new Point(send.X + len, send.Y + len / 2);
                        break;
                    }

                case PointSprite.Connection.None: {
                        p1 = new Point(send.X - len, send.Y - len / 2);
                        p2 = new Point(send.X - len, send.Y + len / 2);
                        break;
                    }
                default: {
                        p1 = new Point(send.X, send.Y);
                        p2 = new Point(send.X, send.Y);
                        break;
                    }
            }

            fillTriangle(graphics, brush, send, p1, p2);
        }

        public void fillTriangle(Graphics graphics, Brush brush, Point p1, Point p2, Point p3) {
            Point[] points = new Point[3];
            points[0] = p1;
            points[1] = p2;
            points[2] = p3;
            graphics.FillPolygon(brush, points);
        }

        /// <summary>
        /// Opens the same Case dialog as the menu item, with the same switch check.
        /// </summary>
        public override void DoubleClick(Point point) {
            handle_AddingCase(this, new EventArgs());
        }

        /// <summary>
        /// cond_item is not serialized, so the menu and its handler are rebuilt here the same way
        /// as in the constructor.
        /// </summary>
        public override void repair() {
            base.repair();
            menu = new ContextMenu();
            cond_item = new MenuItem("Add Case", new EventHandler(handle_AddingCase));
            menu.MenuItems.Add(cond_item);
        }
        
        #region saveLoad
        /// <summary>
        /// Both ends must be attached, because their sprite names are read directly. The
        /// End_FlowSprite element is the marker that readXMLNode stops at.
        /// </summary>
        public override XmlElement getXMLNode(XmlDocument doc) {

            XmlElement node = base.getXMLNode(doc);
            XmlElement caseElement = doc.CreateElement("Case");
            caseElement.SetAttribute("value", this.Case);
            node.AppendChild(caseElement);

            sourceName = ps2.conSprite.Name;
            XmlElement SourceName = doc.CreateElement("sourceName");
            SourceName.SetAttribute("value", sourceName);
            node.AppendChild(SourceName);

            destName = ps3.conSprite.Name;
            XmlElement DestName = doc.CreateElement("destName");
            DestName.SetAttribute("value", destName);
            node.AppendChild(DestName);

            node.AppendChild(doc.CreateElement("End_FlowSprite"));
            return node;
        }

        /// <summary>
        /// Reads elements after the base data until End_FlowSprite and skips names it does not
        /// handle. Only the source and destination names are restored here, not the links to the
        /// sprites.
        /// </summary>
        public override void readXMLNode(XmlTextReader reader) {
            base.readXMLNode(reader);
            reader.Read();
            while (!reader.Name.Equals("End_FlowSprite")) {
                switch (reader.Name) {
                    case "Case":
                        {
                            this.Case = reader.GetAttribute("value"); break;
                        }
                    case "sourceName":
                        {
                            sourceName = reader.GetAttribute("value"); break;
                        }
                    case "destName":
                        {
                            destName = reader.GetAttribute("value"); break;
                        }
                }
                reader.Read();
            }
        }

        public void tryConnection() {
        }
        #endregion

        #region Vars
        /// <summary>
        /// Each replace method rewrites Case through a new OperationSprite, which is used only for
        /// its expression rewriting. The registrations in usedEntitiesData and usedRets are not
        /// recomputed here.
        /// </summary>
        public void replaceEntity(String oldEntityName, String newEntityName) {
            this.Case = new OperationSprite().replaceEntityInExpression(Case, oldEntityName, newEntityName);
        }

        public void replaceRet(String oldRetName, String newRetName) {
            this.Case = new OperationSprite().replaceRetInExpression(Case, oldRetName, newRetName);
        }

        public void replaceParam(String oldParam, String newParam) {
            this.Case = new OperationSprite().replaceParamInExpression(Case, oldParam, newParam);
        }
        
        public void replaceField(String entityName, String oldField, String newField) {
            this.Case = new OperationSprite().replaceFieldInExpression(Case, entityName, oldField, newField);
        }

        public virtual void replaceVar(String retName, String oldVar, String newVar) {
            this.Case = new OperationSprite().replaceVarInExpression(Case, retName, oldVar, newVar);
        }
        #endregion

        #region Errors
        /// <summary>
        /// Gathers the allowed variable names and their types, then collects the Case formula
        /// through the four-list overload. The formula is checked in the "WorkFlow" context, and
        /// each designer error text is appended after the regular errors.
        /// </summary>
        public override ArrayList getErrors() {
            ArrayList allVarsList = new ArrayList();
            ArrayList typesList = new ArrayList();
            fastPreparingVarsTypes(allVarsList, typesList);
            ArrayList strs = new ArrayList();
            ArrayList types = new ArrayList();
            ArrayList objects = new ArrayList();
            ArrayList fields = new ArrayList();
            ArrayList regularErrors = getErrors(strs, types, objects, fields);
            ErrorsInfoCollection regularDesignerErrors = FormulaManipulator.getErrorsInFormulas(strs, "WorkFlow", types, allVarsList, typesList);
            foreach (ErrorInfo designerError in regularDesignerErrors) {
                regularErrors.Add(designerError.text);
            }
            return regularErrors;
        }

        /// <summary>
        /// A non-empty Case is queued as one formula that must return bool, tagged with this flow's
        /// name and "Case". An empty Case is an error only when the source switch has exactly one
        /// child.
        /// </summary>
        public override ArrayList getErrors(ArrayList texts, ArrayList returnedDataTypes, ArrayList objectsNames, ArrayList fieldsNames) {
            ArrayList regularErrors = new ArrayList();

            if (Case != "") {
                texts.Add(Case);
                returnedDataTypes.Add("bool");
                objectsNames.Add(Name);
                fieldsNames.Add("Case");
            } else {
                if (ps2.conSprite != null && ps2.conSprite.getGarbedSprite().GetType().Equals(typeof(SwitchSprite))) {
                    SwitchSprite switchSprite = (SwitchSprite)ps2.conSprite.getGarbedSprite();
                    if (switchSprite.getChildren().Count == 1)
                        regularErrors.Add("Empty Condition");
                }
            }
            return regularErrors;
        }

        /// <summary>
        /// Fills two parallel lists, where the name at index i has the type at index i, so every
        /// Add to one list is matched by an Add to the other. Removed entity data and deleted
        /// operations are first swapped for the current object of the same name when one exists;
        /// entries that stay stale are skipped.
        /// </summary>
        public void fastPreparingVarsTypes(ArrayList allVarsList, ArrayList typesList) {
            ArrayList ParamsAr = new ArrayList();
            string so = "";
            for (int i = 0; i < usedEntitiesData.Count; ++i) {
                if (usedEntitiesData[i].isRemoved()) {
                    TableSprite table = area.diagram.tree.getTable(usedEntitiesData[i].name);
                    if (table != null) {
                        usedEntitiesData[i] = table.getData();
                    }
                }
            }
            foreach (TableSpriteData sd in usedEntitiesData) {
                if (!sd.isRemoved()) {
                    so = sd.name;
                    // Each live entity gives an int identity variable plus one variable per field
                    // row; for example, table Orders with field Total yields "Ents_Orders_Total".
                    allVarsList.Add("Ents_" + so + "_Identity");
                    typesList.Add("int");
                    DataTable dt = sd.largetable;
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        string name = dt.Rows[i]["Field Name"].ToString();
                        string type = CSharpType(dt.Rows[i]["Type"].ToString());
                        allVarsList.Add("Ents_" + so + "_" + name);
                        typesList.Add(type);
                    }
                }
            }
            for (int i = 0; i < usedRets.Count; ++i) {
                if (usedRets[i].deleted) {
                    InvokeSprite iso = area.diagram.process.getInvoke(usedRets[i].Name);
                    if (iso != null) {
                        // A deleted return is looked up first as an invoke, then as a while loop.
                        usedRets[i] = iso;
                    } else {
                        WhileSprite wh = area.diagram.process.getWhile(usedRets[i].Name);
                        if (wh != null) {
                            usedRets[i] = wh;
                        }
                    }
                }
            }
            foreach (OperationSprite ios in usedRets) {
                if (!ios.deleted) {
                    stringsCollection output = new stringsCollection();
                    DataTable makeupd = new DataTable();
                    if (ios.GetType().Equals(typeof(InvokeSprite))) {
                        output = ((InvokeSprite)ios).outputs;
                        makeupd = ((InvokeSprite)ios).makeupDatatable;
                    } else if (ios.GetType().Equals(typeof(WhileSprite))) {
                        output = ((WhileSprite)ios).outputs;
                        makeupd = ((WhileSprite)ios).makeupDatatable;
                    }
                    foreach (string outputItem in output) {
                        // Dots in output items become underscores, so item "a.b" of outputs named
                        // R becomes "Rets_R_a_b".
                        allVarsList.Add("Rets_" + output.name + "_" + outputItem.Replace('.', '_'));
                        typesList.Add(area.diagram.process.getRetFieldType(output,makeupd,outputItem));
                    }
                    if (ios.GetType().Equals(typeof(InvokeSprite))) {
                        InvokeSprite iso = (InvokeSprite)ios;
                        // Only invokes with an Initialize port add Vars_ entries, one per row of
                        // varDatatable.
                        if (iso.portType.Equals(InvokeSprite.PortType.Initialize)) {
                            DataTable dt = iso.varDatatable;
                            for (int i = 0; i < dt.Rows.Count; i++) {
                                string name = dt.Rows[i]["varName"].ToString();
                                string type = CSharpType(dt.Rows[i]["varType"].ToString());
                                allVarsList.Add("Vars_" + iso.Name + "_" + name);
                                typesList.Add(type);
                            }
                        }
                    }
                }
            }
            // The process appends the parameter names and types last.
            area.diagram.process.prepareParamsTypes(allVarsList, typesList);
        }

        public String CSharpType(String DesignerType) {
            return area.diagram.process.CSharpType(DesignerType);
        }

        #endregion

        #region Contects
        /// <summary>
        /// Removes each back-reference this flow placed in entity data, in operations and in the
        /// process's parameter-flow list.
        /// </summary>
        public override void Delete() {
            base.Delete();
            foreach (TableSpriteData sd in usedEntitiesData) {
                sd.flowSprites.Remove(this);
            }
            foreach (OperationSprite ios in usedRets) {
                ios.flowSprites.Remove(this);
            }
            if (area.diagram.process.flowsUsingParams.contains(this)) {
                area.diagram.process.flowsUsingParams.Remove(this);
            }
        }

        /// <summary>
        /// Creates a new OperationSprite only to search the Case text.
        /// </summary>
        public bool containsRetField(string invokeName, string entityName, string fieldName) {
            OperationSprite iso = new OperationSprite();
            return iso.expressionContainsRetField(this.Case, invokeName, entityName, fieldName);
        }

        /// <summary>
        /// Empties both lists so the copy holds none of the original's registrations;
        /// repairAfterPasting can rebuild them from Case.
        /// </summary>
        public override void repairAfterCloning() {
            base.repairAfterCloning();
            usedEntitiesData.Clear();
            usedRets.Clear();
        }

        /// <summary>
        /// Rebuilds registrations from Case only when the source is a switch. The switch is given
        /// this flow's area if it has none, before it resolves the expression. Unlike
        /// handle_AddingCase, this method never removes the flow from flowsUsingParams.
        /// </summary>
        public override void repairAfterPasting() {
            base.repairAfterPasting();
            if (ps2.conSprite != null && ps2.conSprite.getGarbedSprite().GetType().Equals(typeof(SwitchSprite))) {
                OperationSprite os = (OperationSprite)ps2.conSprite.getGarbedSprite();
                if (os.area == null) {
                    os.area = area;
                }
                this.usedEntitiesData = os.getUsedEntitiesData(this.Case);
                foreach (SpriteData sd in usedEntitiesData) {
                    ((TableSpriteData)sd).flowSprites.AddIfNotExists(this);
                }

                this.usedRets = os.getUsedRets(this.Case);
                foreach (OperationSprite op in usedRets) {
                    op.flowSprites.AddIfNotExists(this);
                }
                if (os.expressionContainsAnyParam(this.Case)) {
                    area.diagram.process.flowsUsingParams.AddIfNotExists(this);
                }
            }
        }
        #endregion
    }
}
