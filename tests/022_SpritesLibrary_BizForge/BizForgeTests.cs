/*
 * Exercises the BizForge side of the sprites library. A Project helper gives several
 * DrawingSurface pages one shared SpriteTreeView and surface list, and small helpers place
 * sprites, create entities with fields, attach connector ends and paint onto a bitmap. Most tests
 * work on sprites and their dialogs directly, calling the handlers the designer would call. A
 * second group opens the designer's MainForm inside DesignerDomain.Run and feeds raw mouse and key
 * messages to its controls. Covered are relations, variants, views, forms, reports, process
 * parameters and steps, joins, formulas and the XML round trip of pages.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DalrorenDesigner;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.FormulaEditor;
using SpritesLibrary.SpriteCreators;
using Tests.Factories;
using Tests.TextEditor;
using Xunit;

namespace Tests.SpritesBizForge
{
    // BizForge mode of 022: entities, views, forms and reports, and workflow processes on
    // DrawingSurface pages that share one project tree, edited through 022's own sprites and dialogs.
    [Collection("Sprites")]
    public class BizForgeTests
    {
        /// <summary>
        /// Every page made by Page shares this tree and this list, which is how a table or view on
        /// one page is found from another, for example by tree.getView or by the entity list of
        /// InvokeFrm.
        /// </summary>
        class Project
        {
            public SpriteTreeView tree = new SpriteTreeView();
            public ArrayList surfaces = new ArrayList();

            public DrawingSurface Page(string name, bool isProcess)
            {
                DrawingSurface surface = new DrawingSurface();
                // The tree, the surface list and the name are all set before addNodeToTree, so the
                // node is added for a diagram that already has them.
                surface.diagram.tree = tree;
                surface.diagram.activeControls = surfaces;
                // A process page also gets a Process bound to its diagram, which the parameter,
                // invoke and flow tests reach as diagram.process.
                if (isProcess)
                {
                    surface.diagram.process = new Process(surface.diagram);
                    surface.diagram.IsProcess = true;
                }
                surface.diagram.Name = name;
                surface.diagram.addNodeToTree();
                surfaces.Add(surface);
                return surface;
            }
        }

        /// <summary>
        /// After positioning, the sprite is added to the diagram's list. From then on it takes part
        /// in painting and name lookups, and it counts in the Count that Entity uses.
        /// </summary>
        static Sprite Place(DrawingSurface surface, SpriteCreator creator, int x, int y)
        {
            Sprite s = creator.CreateSprite(surface);
            s.position.X = x;
            s.position.Y = y;
            surface.diagram.sprites.Add(s);
            return s;
        }

        static TableSprite Entity(DrawingSurface surface, string name, params string[] fields)
        {
            // Each sprite already on the page shifts the new table 200 pixels right, counting
            // every sprite, not only tables: on an empty page the first entity sits at x 10 and
            // the second at 210.
            TableSprite table = (TableSprite)Place(surface, new TableSpriteCreator(), 10 + 200 * surface.diagram.sprites.Count, 10);
            table.Name = name;
            foreach (string f in fields)
            {
                // Each field is given as "Name:Type"; a text without a colon fails on p[1].
                string[] p = f.Split(':');
                // After name and type come "Ordinary", 0, two nulls and false; the variant test
                // shows the last two entries read back as the description and IsMain attributes.
                table.largetable.Rows.Add(new object[] { p[0], p[1], "Ordinary", 0, null, null, false });
            }
            // Calls the large grid's double-click handler as the designer would. The first test's
            // first assertion shows datatable then holding the fields in the given order.
            table.largegrid_DoubleClick(table.largegrid, EventArgs.Empty);
            return table;
        }

        static void Paint(DrawingSurface surface)
        {
            // Draws the whole diagram onto an 800 by 400 bitmap that is then discarded; it runs
            // the drawing code, and the first test checks the relation's link to both tables only
            // after such a call.
            using (Bitmap bitmap = new Bitmap(800, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);
        }

        /// <summary>
        /// A connector end records the sprite it touches, the kind of connection and the index of
        /// the field it is drawn to.
        /// </summary>
        static void Attach(PointSprite end, Sprite sprite, PointSprite.Connection connection, int field)
        {
            end.conSprite = sprite;
            end.connection = connection;
            end.confieldindex = field;
        }

        [Fact]
        public void DrawsEntitiesWithRelationsVariantsViewsFormsAndReports()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            TableSprite customer = Entity(model, "Customer", "Name:String");
            TableSprite order = Entity(model, "Order", "Qty:Integer", "CustomerId:Integer");
            // Fields keep the order given, so Qty is field 0 and CustomerId field 1, the index the
            // relation below is attached to.
            Assert.Equal(new[] { "Qty", "CustomerId" }, new[] { order.datatable.Rows[0][0], order.datatable.Rows[1][0] });

            // a master-detail relation from the order's CustomerId field to the customer entity
            RelationSprite relation = (RelationSprite)Place(model, new RelationSpriteCreator(), 0, 0);
            Attach(relation.ps2, order, PointSprite.Connection.EFCON, 1);
            Attach(relation.ps3, customer, PointSprite.Connection.NCON, 0);
            relation.Type = RelationSprite.RelationType.MasterDetail;
            Paint(model);
            Assert.True(order.relations.contains(relation) && customer.relations.contains(relation));
            // Attaching the relation to CustomerId changes that field from the Integer it was
            // created with to BigInteger.
            Assert.Equal("BigInteger", order.largetable.Rows.Find("CustomerId")["Type"]);
            Assert.True(order.isFieldRelational(1));
            Assert.False(order.isFieldRelational(0));
            Assert.Same(order.getData(), customer.getAllDetails()[0]);
            Assert.Empty(order.getAllDetails());

            // a variant's new field goes to its entity
            VariantSprite variant = (VariantSprite)new VariantSpriteCreator(order, order).CreateSprite(model);
            // The variant is created for the order without Place, so it is not in the page's
            // sprite list, yet the entity counts it among its variants.
            Assert.True(order.variants.Count == 1 && ((TableSpriteData)order.getData()).variantSprites.contains(variant));
            variant.largetable.Rows.Add(new object[] { "Discount", "Float", "Ordinary", 0, "0", "off", true });
            Assert.NotNull(order.datatable.Rows.Find("Discount"));
            variant.datatable.Rows.Add("Discount");   // as the field dialog's OK leaves it
            XmlElement field;
            // The step answers the dialog that getXMLNode shows with Cancel, and the written field
            // still carries the row's description and IsMain.
            using (new ModalDriver().Step(f => { f.DialogResult = DialogResult.Cancel; return true; }))   // its field dialog
                field = (XmlElement)variant.getXMLNode(new XmlDocument()).SelectSingleNode("largetable/field");
            Assert.Equal(new[] { "off", "True" }, new[] { field.GetAttribute("description"), field.GetAttribute("IsMain") });

            // a view of the entity on a form, and a report
            ViewSprite view = (ViewSprite)Place(model, new ViewSpriteCreator(ViewSprite.ViewType.MasterView), 10, 200);
            view.BiznessEntity = "Order";
            view.setFields(new ArrayList { "Qty", "Discount" });
            FormSprite form = (FormSprite)Place(model, new FormSpriteCreator(), 200, 200);
            form.setViews(new ArrayList { view.Name });
            Sprite report = Place(model, new ReportSpriteCreator(), 400, 200);
            // The view is found through the shared tree, and giving the form its views links the
            // view back to that form.
            Assert.Same(view, project.tree.getView(view.Name));
            Assert.Same(form, view.ThisViewForm);
            Assert.IsType<ReportSprite>(report);
            Assert.StartsWith("Report", report.Name);

            // renaming the entity and one of its fields reaches the view
            ((TableSpriteData)order.getData()).takeCurrentFields();
            order.largetable.Rows.Find("Qty")[0] = "Quantity";
            order.Name = "Purchase";
            Assert.Equal("Purchase", view.BiznessEntity);
            Assert.Equal(new ArrayList { "Quantity", "Discount" }, view.fieldsList);
            Assert.NotNull(order.datatable.Rows.Find("Quantity"));
            Paint(model);
        }

        // Two lookup relations on a page; "add Slave Fields..." of one asks for that one only.
        [Fact]
        public void AddsSlaveFieldsToTheRelationWhoseMenuIsUsed()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            TableSprite customer = Entity(model, "Customer", "Name:String");
            TableSprite order = Entity(model, "Order", "Qty:Integer", "CustomerId:Integer");
            TableSprite region = Entity(model, "Region", "Code:String");
            // Both relations are lookups, Order to Customer and Customer to Region, so two
            // relations on the page could each ask for slave fields.
            RelationSprite byCustomer = (RelationSprite)Place(model, new RelationSpriteCreator(), 0, 0);
            Attach(byCustomer.ps2, order, PointSprite.Connection.EFCON, 1);
            Attach(byCustomer.ps3, customer, PointSprite.Connection.NCON, 0);
            RelationSprite byRegion = (RelationSprite)Place(model, new RelationSpriteCreator(), 0, 0);
            Attach(byRegion.ps2, customer, PointSprite.Connection.EFCON, 0);
            Attach(byRegion.ps3, region, PointSprite.Connection.NCON, 0);

            // Counts dialogs; two steps are queued so that a second dialog would also be answered,
            // and the count of 1 shows that only the relation used asked.
            int shown = 0;
            Func<Form, bool> tickFirstAndOk = f =>
            {
                shown++;
                ((SlaveFieldsFrm)f).slaveFieldsCLB.SetItemChecked(0, true);
                f.DialogResult = DialogResult.OK;
                return true;
            };
            // Each step ticks the first slave field, Name for Customer, and closes with OK.
            using (new ModalDriver().Step(tickFirstAndOk).Step(tickFirstAndOk))
                byCustomer.handle_slaveFields(null, EventArgs.Empty);
            Assert.Equal(1, shown);
            Assert.Equal("Customer", byCustomer.relatedBEName);
            Assert.Equal(new ArrayList { "Name" }, byCustomer.slaveFields);

            Sprite.allowApdate = false;   // as the properties panel leaves it; the grid's next showing turns it on
            byCustomer.propertiesGrid.Visible = false;
            Assert.True(Sprite.allowApdate);
        }

        // The designer's window in BizForge mode, shown, so that clicks and keys reach its controls
        // as Mono's X11 driver hands them on: a message to the control's window procedure.
        static MainForm Designer()
        {
            // Show creates the window handles that Send needs, since Message.Create is given
            // control.Handle.
            MainForm form = new MainForm();
            form.NewProject("BizForge");
            form.Show();
            return form;
        }

        static void Send(Control control, int message, int wParam, int x, int y)
        {
            // lParam packs y into the high 16 bits and x into the low ones: a click at (20, 5)
            // gives 0x50014.
            Message m = Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)((y << 16) | x));
            // WndProc is protected, so it is called by reflection; the message reaches the control
            // at once, without a message queue.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
        }

        static void Click(Control control, int x, int y)
        {
            // 0x201 and 0x202 are the Windows left-button down and up messages; wParam 1 on the
            // down marks the left button as held.
            Send(control, 0x201, 1, x, y);
            Send(control, 0x202, 0, x, y);
        }

        static Sprite Draw(MainForm form, string tool, int x, int y)
        {
            // Picks the toolbox entry by its text, and First throws if there is none. The click at
            // (x, y) draws the tool, then index 0 is selected again so that later clicks on the
            // surface select sprites, as the Delete test relies on.
            form.toolbox.SelectedItem = form.toolbox.Items.Cast<MainForm.ToolItem>().First(i => i.text == tool);
            Click(form.ActiveSurface, x, y);
            form.toolbox.SelectedIndex = 0;
            // Relies on the new sprite being the last in the page's list.
            return form.ActiveSurface.diagram.sprites[form.ActiveSurface.diagram.sprites.Count - 1];
        }

        // The control that has the focus, which gets the keys.
        static Control Focused(Control control)
        {
            // Depth-first over the child controls: the first focused control found is returned, or
            // null if none has the focus.
            if (control.Focused)
                return control;
            foreach (Control child in control.Controls)
            {
                Control focused = Focused(child);
                if (focused != null)
                    return focused;
            }
            return null;
        }

        // A click on a table's field grid, empty and again once it has its first field.
        [Fact]
        public void ATableIsClickedOnItsFieldsWithNoneAndWithItsFirst()
        {
            DesignerDomain.Run(() =>
            {
                using (MainForm form = Designer())
                {
                    TableSprite table = (TableSprite)Draw(form, "Table", 30, 30);
                    // The same point is clicked twice: first with no fields, then after Name was
                    // added and copied in by the double-click handler; the table ends up
                    // decorated.
                    Click(table.grid, 20, 5);
                    table.largetable.Rows.Add(new object[] { "Name", "String", "Ordinary", 0, null, null, false });
                    table.largegrid_DoubleClick(table.largegrid, EventArgs.Empty);
                    Click(table.grid, 20, 5);
                    Assert.True(form.ActiveSurface.diagram.sprites[0].IsDecorated());
                }
            });
        }

        // Two tables clicked on their captions, one after the other, then Delete.
        [Fact]
        public void DeleteDeletesTheTableClickedLastWhateverWasSelectedBefore()
        {
            DesignerDomain.Run(() =>
            {
                using (MainForm form = Designer())
                {
                    Sprite first = Draw(form, "Table", 30, 30);
                    Sprite second = Draw(form, "Table", 300, 30);
                    // Both points lie 10 pixels right and 5 down of where the tables were drawn,
                    // on their captions; the second click is the last, so Delete must act on the
                    // second table.
                    Click(form.ActiveSurface, 40, 35);
                    Click(form.ActiveSurface, 310, 35);
                    // 0x100 is the Windows key-down message, sent to whichever control holds the
                    // focus after the clicks.
                    Send(Focused(form), 0x100, (int)Keys.Delete, 0, 0);
                    Assert.True(second.deleted && !first.deleted);
                }
            });
        }

        // New Project while the surface has the focus (a table was just drawn): the old pages go.
        [Fact]
        public void ANewProjectAfterDrawingReplacesThePages()
        {
            DesignerDomain.Run(() =>
            {
                using (MainForm form = Designer())
                {
                    Draw(form, "Table", 30, 30);
                    // Called while the surface just drawn on has the focus; afterwards the active
                    // surface holds no sprite.
                    form.NewProject("BizForge");
                    Assert.Empty(form.ActiveSurface.diagram.sprites);
                }
            });
        }

        // A report of a saved project is deleted once the project is opened again.
        [Fact]
        public void DeletesAReportOfAnOpenedProject()
        {
            DesignerDomain.Run(() =>
            {
                // A fresh temporary name, so runs do not share a project file.
                string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dpr");
                using (MainForm form = Designer())
                {
                    Draw(form, "Report", 30, 30);
                    form.SaveProject(path);
                }
                // The reopened project is never shown; the report is the first sprite of its
                // active page.
                using (MainForm opened = new MainForm())
                {
                    opened.OpenProject(path);
                    Sprite report = opened.ActiveSurface.diagram.sprites[0];
                    report.Delete();
                    Assert.Empty(opened.ActiveSurface.diagram.sprites);
                }
            });
        }

        // A process P1 with parameters, an invoke in P1 whose condition reads one, a switch whose
        // flow case reads it, and an invoke in P2 that calls P1 and maps its parameters.
        [Fact]
        public void KeepsAProcessesParametersInStepWhenOneIsRenamedOrDeleted()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            Entity(model, "Order", "Qty:Integer");
            DrawingSurface p1 = project.Page("P1", true);
            DrawingSurface p2 = project.Page("P2", true);
            ProcessForm parameters = new ProcessForm();
            parameters.process = p1.diagram.process;
            // Arguments: name, type, size, a text, a flag and a row index. -1 adds a row, while
            // the 0 used below rewrites row 0 and so renames limit.
            parameters.saveParameter("limit", "Integer", "", "", false, -1);
            parameters.saveParameter("note", "String", "50", "", true, -1);

            // prepareForm fills an InvokeFrm from the step and acceptForm reads it back, so the
            // test sets the form's controls between the two as a user would.
            InvokeSprite check = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);
            InvokeFrm frm = check.prepareForm();
            frm.PortTypeComboBox.SelectedItem = "Retrieve";
            frm.EntitiesComboBox.SelectedItem = "Order";
            frm.condTextBox.Text = "Ents.Order.Qty > Params.limit";
            check.acceptForm(frm);
            SwitchSprite sw = (SwitchSprite)Place(p1, new SwitchSpriteCreator(), 10, 100);
            Sprite end = Place(p1, new WCircleSpriteCreator(), 10, 200);
            WhileSprite loop = (WhileSprite)Place(p1, new WhileSpriteCreator(), 100, 200);
            FlowSprite flow = (FlowSprite)Place(p1, new FlowSpriteCreator(), 0, 0);
            Attach(flow.ps2, sw, PointSprite.Connection.NCON, 0);
            Attach(flow.ps3, end, PointSprite.Connection.SCON, 0);
            // After repairAfterPasting, the process lists this flow among those that read
            // parameters.
            flow.Case = "Params.limit == 3";
            flow.repairAfterPasting();
            Assert.True(p1.diagram.process.flowsUsingParams.contains(flow));
            Assert.True(p1.diagram.process.invokesUsingParams.contains(check));
            Assert.Empty(check.getErrors());

            // An invoke on P2 that calls P1 as a workflow gets one mapping row per P1 parameter,
            // limit and note, hence 2.
            InvokeSprite call = (InvokeSprite)Place(p2, new InvokeSpriteCreator(), 10, 10);
            frm = call.prepareForm();
            frm.PortTypeComboBox.SelectedItem = "Workflow";
            frm.processesComboBox.SelectedItem = "P1";
            call.acceptForm(frm);
            Assert.Equal(2, call.processParamsDatatable.Rows.Count);
            Assert.True(call.containsParam("P1", "note"));

            // rename "limit" to "maximum" in the process's parameter dialog
            parameters.saveParameter("maximum", "Integer", "", "", false, 0);
            Assert.Equal("Ents.Order.Qty > Params.maximum", check.cond);
            Assert.Equal("Params.maximum == 3", flow.Case);
            Assert.Equal("maximum", call.processParamsDatatable.Rows[0][0]);

            // a new parameter is offered to the caller, a deleted one leaves it
            parameters.saveParameter("extra", "Bit", "", "", false, -1);
            Assert.True(call.containsParam("P1", "extra"));
            // Taken before the Delete, like takeCurrentFields in the first test; after the
            // deletion the caller no longer offers note.
            p1.diagram.process.takeCurrentParams();
            p1.diagram.process.datatable.Rows.Find("note").Delete();
            Assert.False(call.containsParam("P1", "note"));
            Assert.Equal(2, call.processParamsDatatable.Rows.Count);

            // the process types its parameters and finds its steps by name
            Assert.Equal("int", p1.diagram.process.getType("Params", "", "maximum"));
            Assert.Same(loop, p1.diagram.process.getWhile(loop.Name));
            Paint(p1);
        }

        [Fact]
        public void EditsAnInvokeStepInInvokeFrm()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            Entity(model, "Order", "Qty:Integer", "Note:String");
            DrawingSurface p1 = project.Page("P1", true);
            InvokeSprite invoke = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);

            InvokeFrm frm = invoke.prepareForm();
            // The only entity on the project's pages is the one offered.
            Assert.Equal(new object[] { "Order" }, new ArrayList(frm.EntitiesComboBox.Items).ToArray());
            frm.InvokeNameTextBox.Text = "getOrders";
            frm.PortTypeComboBox.SelectedItem = "Retrieve";
            frm.EntitiesComboBox.SelectedItem = "Order";
            // Fields are listed after Identity, so index 1 ticks Qty and the step's output becomes
            // Order.Qty.
            Assert.Equal(new object[] { "Identity", "Qty", "Note" }, new ArrayList(frm.fieldsCLB.Items).ToArray());
            frm.fieldsCLB.SetItemChecked(1, true);
            frm.condTextBox.Text = "Ents.Order.Qty >= 2";
            invoke.acceptForm(frm);

            Assert.Equal("getOrders", invoke.Name);
            Assert.Equal(InvokeSprite.PortType.Retrieve, invoke.portType);
            Assert.Equal("Order", invoke.BiznessEntity);
            Assert.Equal(new object[] { "Order.Qty" }, new ArrayList(invoke.outputs).ToArray());
            Assert.Equal("int", p1.diagram.process.getType("Rets", "getOrders", "Order.Qty"));
            Assert.Empty(invoke.getErrors());

            // an Initialize step declares variables that later steps read as Vars.step.name
            InvokeSprite init = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 100);
            frm = init.prepareForm();
            frm.PortTypeComboBox.SelectedItem = "Initialize";
            // Name, type, a value and an expression; the expression reads the retrieve's result as
            // Rets.getOrders.Order.Qty, and the Float type is reported as double.
            init.varDatatable.Rows.Add(new object[] { "total", "Float", "0", "Rets.getOrders.Order.Qty * 2" });
            init.acceptForm(frm);
            Assert.Equal("double", p1.diagram.process.getType("Vars", init.Name, "total"));
            Assert.Empty(init.getErrors());

            // a condition of the wrong type is reported
            frm = invoke.prepareForm();
            // Note is a String, so Note + 1 is no bool condition, and acceptForm leaves the step
            // with errors.
            frm.condTextBox.Text = "Ents.Order.Note + 1";
            invoke.acceptForm(frm);
            Assert.NotEmpty(invoke.getErrors());

            // once the retrieve is deleted, the variable that reads its result is wrong
            invoke.Delete();
            // init's expression still reads Rets.getOrders, a step that no longer exists.
            Assert.NotEmpty(init.getErrors());
        }

        // The variables of an Initialize step, sorted by a click on the name header: Delete
        // deletes the highlighted variable.
        [Fact]
        public void DeletesTheHighlightedVariableOfASortedGrid()
        {
            Project project = new Project();
            DrawingSurface p1 = project.Page("P1", true);
            InvokeSprite init = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);
            // Inserted as gamma, alpha, beta, the order the table keeps whatever the grid's sort.
            foreach (string name in new[] { "gamma", "alpha", "beta" })
                init.varDatatable.Rows.Add(new object[] { name, "Integer", "0", "1" });
            using (InvokeFrm frm = init.prepareForm())
            {
                frm.PortTypeComboBox.SelectedItem = "Initialize";
                frm.Show();
                // The form is shown so that the grid has laid-out cell bounds; the two clicks fall
                // 5 pixels above and left of the first cell, on the column header and on the row
                // header.
                Rectangle cell = frm.varGrid.GetCellBounds(0, 0);
                Click(frm.varGrid, cell.X + 5, cell.Y - 5);   // the header: alpha, beta, gamma
                Click(frm.varGrid, cell.X - 5, cell.Y + 5);   // the first row: alpha
                ((Button)frm.Controls.Find("cmdDelete", true)[0]).PerformClick();
                // Sorting changes only the grid's order: alpha, the grid's first row after the
                // sort, is removed from the table, and gamma and beta stay in insertion order.
                Assert.Equal(new object[] { "gamma", "beta" }, init.varDatatable.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
        }

        [Fact]
        public void DesignsAJoinInJoinFrmAndGetsItsFromClause()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            Entity(model, "Customer", "Name:String");
            Entity(model, "Orders", "Qty:Integer", "CustomerId:BigInteger");
            Entity(model, "Region", "Code:String");
            DrawingSurface p1 = project.Page("P1", true);
            InvokeSprite invoke = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);

            JoinFrm join = new JoinFrm(invoke);
            join.makeupGrid.DataSource = invoke.makeupDatatable;
            foreach (string table in new[] { "Customer", "Orders", "Region" })
                join.handleTableSelection(new MenuItem(table), EventArgs.Empty);
            CLBTableSprite customer = (CLBTableSprite)join.surface.diagram.sprites[0];
            CLBTableSprite orders = (CLBTableSprite)join.surface.diagram.sprites[1];
            // Identity comes first and "..." last, so field 2 of Orders is CustomerId and field 0
            // of Customer is its Identity, written as ID in the join.
            Assert.Equal(new object[] { "Identity", "Qty", "CustomerId", "..." }, new ArrayList(orders.fieldsCLB.Items).ToArray());

            JoinSprite line = (JoinSprite)new JoinSpriteCreator().CreateSprite(join.surface);
            // Drawn from Orders' CustomerId to Customer's Identity; Region gets no join line and
            // is added by CROSS JOIN.
            Attach(line.ps2, orders, PointSprite.Connection.EFCON, 2);
            Attach(line.ps3, customer, PointSprite.Connection.WFCON, 0);
            join.surface.diagram.sprites.Add(line);

            Assert.Equal("Customer  INNER JOIN Orders ON Orders.CustomerId = Customer.ID CROSS JOIN Region", join.getJoinString());
        }

        // A left button on a field of a table of JoinFrm's surface, in the surface's coordinates.
        static MouseEventArgs OnField(CLBTableSprite table, int field)
        {
            // Lands 30 pixels right and 5 down inside the field's item, moved from the list's
            // coordinates to the surface's by the list's Left and Top.
            Rectangle item = table.fieldsCLB.GetItemRectangle(field);
            return new MouseEventArgs(MouseButtons.Left, 1, table.fieldsCLB.Left + item.X + 30, table.fieldsCLB.Top + item.Y + 5, 0);
        }

        // The Join button's tool draws a join from a field of one table to a field of another;
        // ticking a field keeps the table as it is.
        [Fact]
        public void DrawsAJoinWithTheJoinButtonAndTicksAField()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            Entity(model, "Client", "Name:String");
            Entity(model, "Orders", "Qty:Integer", "ClientId:BigInteger");
            DrawingSurface p1 = project.Page("P1", true);
            InvokeSprite invoke = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);

            using (JoinFrm join = new JoinFrm(invoke))
            {
                join.makeupGrid.DataSource = invoke.makeupDatatable;
                join.Show();
                join.handleTableSelection(new MenuItem("Client"), EventArgs.Empty);
                join.handleTableSelection(new MenuItem("Orders"), EventArgs.Empty);
                CLBTableSprite client = (CLBTableSprite)join.surface.diagram.sprites[0];
                CLBTableSprite orders = (CLBTableSprite)join.surface.diagram.sprites[1];
                // Orders is moved to x 250 and the page painted before the mouse events, so the
                // lists are where OnField computes its points.
                orders.position.X = 250;
                Paint(join.surface);

                ((Button)join.Controls.Find("joinButton", true)[0]).PerformClick();
                // Pressed on Client's field 0 and released on Orders' field 2, ClientId, so the
                // join reads Client.ID = Orders.ClientId, from the first table to the second.
                join.surface.DrawingSurface_MouseDown(join.surface, OnField(client, 0));
                join.surface.DrawingSurface_MouseUp(join.surface, OnField(orders, 2));
                Paint(join.surface);
                // Ticks Qty; the table keeps its name Orders.
                orders.fieldsCLB.SetItemChecked(1, true);

                Assert.Equal("Orders", orders.Name);
                Assert.Equal("Client  INNER JOIN Orders ON Client.ID = Orders.ClientId", join.getJoinString());
            }
        }

        [Fact]
        public void EditsViewFieldsInViewPropertiesForm()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            TableSprite order = Entity(model, "Order", "Qty:Integer", "Price:Float", "Note:String");
            ViewSprite view = (ViewSprite)Place(model, new ViewSpriteCreator(ViewSprite.ViewType.DataView), 10, 200);

            // Picking the entity and ticking the first two fields gives the view Qty and Price,
            // leaving Note out.
            ViewForm viewForm = new ViewForm(view);
            viewForm.entityComboBox.SelectedItem = "Order";
            viewForm.fieldsCLB.SetItemChecked(0, true);
            viewForm.fieldsCLB.SetItemChecked(1, true);
            ViewPropertiesForm properties = viewForm.prepareProperties();

            Assert.Same(view.datatable, properties.grid.DataSource);
            Assert.Equal(new ArrayList { "Qty", "Price" }, view.fieldsList);
            Assert.Same(view.getData(), ((TableSpriteData)order.getData()).ViewsData[0]);
            // Column 5 holds a field's default: 12 fits row 0, the Integer Qty, and 2.5 fits row
            // 1, the Float Price.
            Assert.True(properties.IsValidValue(0, 5, "12"));
            Assert.True(properties.IsValidValue(1, 5, "2.5"));

            // a default that does not fit the field's type is cleared
            view.datatable.Rows[0][5] = "many";
            view.datatable.Rows[1][5] = "2.5";
            ((ViewSpriteData)view.getData()).CheckAndCorrectFieldsDefaultValues();
            // "many" for the Integer Qty becomes DBNull, while "2.5" for the Float Price stays.
            Assert.Equal(DBNull.Value, view.datatable.Rows[0][5]);
            Assert.Equal("2.5", view.datatable.Rows[1][5]);

            // a view formula is checked over the view's fields
            view.datatable.Columns["formula_col"].ReadOnly = false;
            // getViewFormulaErrors returns true when row 1's formula has errors: Qty is a field of
            // the view, Missing is not.
            view.datatable.Rows[1]["formula_col"] = "Views." + view.Name + ".Qty * 1.5";
            Assert.False(view.getViewFormulaErrors(1));
            view.datatable.Rows[1]["formula_col"] = "Views." + view.Name + ".Missing * 2";
            Assert.True(view.getViewFormulaErrors(1));
        }

        [Fact]
        public void ChecksAVariationCondition()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            TableSprite order = Entity(model, "Order", "Qty:Integer");
            VariantSprite variant = (VariantSprite)new VariantSpriteCreator(order, order).CreateSprite(model);
            // Built directly rather than through a creator and never added to the page; source and
            // dest are set by hand.
            VariationSprite variation = new VariationSprite(model);
            variation.source = order;
            variation.dest = variant;

            // With no condition yet the variation reports errors; then a bool condition passes and
            // an int one fails.
            Assert.NotEmpty(variation.getErrors());
            variation.condition = "Ents.Order.Qty > 5 and Ents.Order.Qty < 10";
            Assert.Empty(variation.getErrors());
            variation.condition = "Ents.Order.Qty + 5";
            Assert.NotEmpty(variation.getErrors());
        }

        [Fact]
        public void ChecksAFormulaAndGetsItsErrors()
        {
            // Dotted names are passed with underscores, Ents.Order.Qty as Ents_Order_Qty, with
            // each type at the same index.
            ArrayList names = new ArrayList { "Ents_Order_Qty", "Ents_Order_Note", "Params_limit" };
            ArrayList types = new ArrayList { "int", "string", "int" };
            TreeNode ents = new TreeNode("Ents");
            FormulaEditorFrm editor = new FormulaEditorFrm(null, ents, null, null, names, types, "WorkFlow", "bool");

            Assert.Empty(editor.getErrorsInFormula("Ents.Order.Qty > Params.limit and Ents.Order.Note == \"x\"", "WorkFlow", "bool"));
            var errors = editor.getErrorsInFormula("Ents.Order.Qty > Params.lmit", "WorkFlow", "bool");
            // Only the misspelled Params.lmit is reported, once, and its error text names it.
            Assert.Single(errors);
            Assert.Contains("Params.lmit", errors[0].ErrorText);
            // Adding the float 2.5 makes SUM's result double; a string joined with a field gives a
            // string.
            Assert.Equal("double", editor.getReturnedType("SUM(Ents.Order.Qty, 2.5)"));
            Assert.Equal("string", editor.getReturnedType("\"n: \" + Ents.Order.Note"));
        }

        [Fact]
        public void ReportsSyntaxErrorsFunctionsAndTypesByLanguage()
        {
            ArrayList names = new ArrayList { "Ents_Order_Qty" };
            ArrayList types = new ArrayList { "int" };
            Assert.Contains("Syntax error", FormulaManipulator.getErrorsInFormula("Ents.Order.Qty >", "WorkFlow", "bool", names, types)[0].ErrorText);
            Assert.Contains("Syntax error", FormulaManipulator.getErrorsInFormula("(Ents.Order.Qty", "WorkFlow", "int", names, types)[0].ErrorText);
            // The language argument decides which functions exist: MAX is unknown for
            // VariationLinks but accepted for WorkFlow.
            Assert.Contains("Unknown function", FormulaManipulator.getErrorsInFormula("MAX(Ents.Order.Qty, 1) > 2", "VariationLinks", "bool", names, types)[0].ErrorText);
            Assert.Empty(FormulaManipulator.getErrorsInFormula("MAX(Ents.Order.Qty, 1) > 2", "WorkFlow", "bool", names, types));
            // an int formula can't fill a string
            Assert.NotEmpty(FormulaManipulator.getErrorsInFormula("Ents.Order.Qty * 2", "WorkFlow", "string", names, types));
            // A formula that does not parse gets the empty type.
            Assert.Equal("", FormulaManipulator.getReturnedType("Ents.Order.Qty +", "WorkFlow", names, types));

            ArrayList texts = new ArrayList { "Ents.Order.Qty > 1", "Ents.Order.Qty = \"a\"" };
            // Texts, wanted types, owners and property names are parallel lists. Each error text
            // starts with "owner.property: ", and only the second text, which compares an int with
            // a string, fails.
            ErrorsInfoCollection found = FormulaManipulator.getErrorsInFormulas(texts, "WorkFlow", new ArrayList { "bool", "bool" }, names, types,
                new ArrayList { "inv1", "inv2" }, new ArrayList { "Condition", "Condition" });
            Assert.Single(found);
            Assert.StartsWith("inv2.Condition: ", found[0].text);
        }

        [Fact]
        public void SavesDiagramsToXmlAndReadsThemBack()
        {
            Project project = new Project();
            DrawingSurface model = project.Page("Model", false);
            TableSprite order = Entity(model, "Order", "Qty:Integer", "Note:String");
            ViewSprite view = (ViewSprite)Place(model, new ViewSpriteCreator(ViewSprite.ViewType.MasterView), 10, 200);
            view.BiznessEntity = "Order";
            view.setFields(new ArrayList { "Qty" });
            FormSprite form = (FormSprite)Place(model, new FormSpriteCreator(), 200, 200);
            form.setViews(new ArrayList { view.Name });

            DrawingSurface p1 = project.Page("P1", true);
            new ProcessForm { process = p1.diagram.process }.saveParameter("limit", "Integer", "", "", false, -1);
            InvokeSprite invoke = (InvokeSprite)Place(p1, new InvokeSpriteCreator(), 10, 10);
            InvokeFrm frm = invoke.prepareForm();
            frm.PortTypeComboBox.SelectedItem = "Retrieve";
            frm.EntitiesComboBox.SelectedItem = "Order";
            frm.fieldsCLB.SetItemChecked(1, true);
            frm.condTextBox.Text = "Ents.Order.Qty > Params.limit";
            invoke.acceptForm(frm);
            SwitchSprite sw = (SwitchSprite)Place(p1, new SwitchSpriteCreator(), 10, 100);
            WhileSprite loop = (WhileSprite)Place(p1, new WhileSpriteCreator(), 100, 100);
            loop.cond = "Params.limit > 0";
            Place(p1, new SCircleSpriteCreator(), 10, 200);
            FlowSprite flow = (FlowSprite)Place(p1, new FlowSpriteCreator(), 0, 0);
            Attach(flow.ps2, invoke, PointSprite.Connection.NCON, 0);
            Attach(flow.ps3, sw, PointSprite.Connection.SCON, 0);

            // read both pages back into a new project
            Project copy = new Project();
            DrawingSurface model2 = copy.Page("Model", false);
            // Each page's XML is written from the first project and read into an empty page of the
            // copy, the model page before the process page.
            Read(model2, Write(model));
            DrawingSurface p1b = copy.Page("P1b", true);
            Read(p1b, Write(p1));

            // The copy's tree finds the table by name, so reading added it to the shared tree.
            TableSprite order2 = copy.tree.getTable("Order");
            Assert.Equal(2, order2.largetable.Rows.Count);
            Assert.Equal("Integer", order2.largetable.Rows.Find("Qty")["Type"]);
            Assert.Equal(new object[] { "Qty", "Note" }, new[] { order2.datatable.Rows[0][0], order2.datatable.Rows[1][0] });
            ViewSprite view2 = copy.tree.getView(view.Name);
            Assert.Equal(ViewSprite.ViewType.MasterView, view2.viewType);
            Assert.Equal("Order", view2.BiznessEntity);
            Assert.Equal(new ArrayList { "Qty" }, view2.fieldsList);

            // The page was created as P1b, but reading gives it the saved name P1.
            Assert.Equal("P1", p1b.diagram.Name);
            Assert.Equal("limit", p1b.diagram.process.datatable.Rows[0][0]);
            InvokeSprite invoke2 = p1b.diagram.process.getInvoke(invoke.Name);
            Assert.Equal("Ents.Order.Qty > Params.limit", invoke2.cond);
            Assert.Equal(new object[] { "Order.Qty" }, new ArrayList(invoke2.outputs).ToArray());
            Assert.Equal("Params.limit > 0", p1b.diagram.process.getWhile(loop.Name).cond);
            FlowSprite flow2 = null;
            foreach (Sprite s in p1b.diagram.sprites)
                if (s is FlowSprite) flow2 = (FlowSprite)s;
            // Flow ends point to objects of the copy: the invoke is the very one the copied
            // process returns, and the switch carries the saved name.
            Assert.Same(invoke2, flow2.ps2.conSprite);
            Assert.Equal(sw.Name, flow2.ps3.conSprite.Name);
        }

        static string Write(DrawingSurface surface)
        {
            XmlDocument doc = new XmlDocument();
            // The diagram's node becomes the document's root, so the string holds one page.
            doc.AppendChild(surface.diagram.getXMLNode(doc));
            return doc.OuterXml;
        }

        static void Read(DrawingSurface surface, string xml)
        {
            XmlTextReader reader = new XmlTextReader(new StringReader(xml));
            // Moves the reader onto the root element before readXMLNode reads it.
            reader.Read();
            surface.diagram.readXMLNode(reader);
        }
    }
}
