/*
 * Draws a connector between two sprites, source and dest, as a violet line from point sprite ps2
 * to ps3 with a filled arrowhead at ps3. It also carries a condition expression that is mirrored
 * into dest, which is cast to VariantSprite wherever the condition is read or written. Draw
 * recomputes the bounding position and rebuilds squares, a trail of 5-pixel rectangles along the
 * line. Contains uses those squares with the endpoints' extended areas, so a hit on the line body
 * registers only after a Draw. The condition is edited through a dialog, rewritten token by token
 * when an entity or field is renamed, and compiled in getErrors against variables gathered by
 * PrepareNodes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Data.OleDb;
using SpritesLibrary.SpriteCreators;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
    [Serializable]
    public class VariationSprite : Sprite
    {
        /// <summary>
        /// ps2 is the tail end of the line and ps3 the head where the arrowhead is drawn. Both are
        /// created in the constructor and drawn by Draw.
        /// </summary>
        public PointSprite ps2, ps3;
        /// <summary>
        /// dest must be a VariantSprite for the condition dialog, the rename methods and getErrors.
        /// source must be a TableSprite or a VariantSprite for getErrors.
        /// </summary>
        public Sprite source, dest;
        public string condition = "";
        /// <summary>
        /// cond_item is not serialized, so after deserialization it is null until repair builds it
        /// again.
        /// </summary>
        [NonSerialized]
        public MenuItem cond_item;
        /// <summary>
        /// These are hit-test rectangles rebuilt on every Draw. They are empty until the first
        /// Draw.
        /// </summary>
        public ArrayList squares;
        public VariationSprite(DrawingSurface drawingSurface)
        {
            SpriteCreator SpCreator = new PointSpriteCreator();
            ps2 = (PointSprite)SpCreator.CreateSprite(drawingSurface);
            ps3 = (PointSprite)SpCreator.CreateSprite(drawingSurface);
            // Giving the head the SCON connection makes the new connector's arrowhead point
            // downward in fillSuitableTringle.
            ps3.connection = PointSprite.Connection.SCON;
            menu = new ContextMenu();
            cond_item = new MenuItem("Add Condition", new System.EventHandler(handle_AddingCondition));
            menu.MenuItems.Add(cond_item);
            squares = new ArrayList();
        }

        /// <summary>
        /// Removes the grabber decoration from the diagram's sprite list and flags it as deleted
        /// before running the base deletion. The Delete override below has an empty body, so the
        /// base deletion runs only through this handler.
        /// </summary>
        public void VariantDeleted(object sender, EventArgs e)
        {
            RectGraberBorderDecoratorSprite graberSprite = GetGraberSpriteAtPosition(this.Position);
            if (graberSprite != null)
            {
                graberSprite.deleted = true;
                graberSprite.area.diagram.sprites.Remove(graberSprite);
            }
            base.Delete();
        }
        public override void Delete()
        {
        }

        public String Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        public override void Draw(Graphics graphics)
        {
            // The bounds take the smaller and larger of both centers and both connection points on
            // each axis. The center Y values are lifted by 10 first, so the box reaches slightly
            // above the points.
            Pen Pn = new Pen(Color.BlueViolet, 1);
           
            int fp, sp;
            Point tmp = new Point(0, 0);
            ps2.Draw(graphics);
            ps3.Draw(graphics);
            fp = minimum(ps2.GetCenter().X, ps3.GetCenter().X);
            sp = minimum(ps2.conpoint.X, ps3.conpoint.X);
            position.X = minimum(fp, sp);
            fp = minimum(ps2.GetCenter().Y, ps3.GetCenter().Y) - 10;
            sp = minimum(ps2.conpoint.Y, ps3.conpoint.Y);
            
            position.Y = minimum(fp, sp);


            fp = maximum(ps2.GetCenter().X, ps3.GetCenter().X);
            sp = maximum(ps2.conpoint.X, ps3.conpoint.X);
            tmp.X = maximum(fp, sp);

            fp = maximum(ps2.GetCenter().Y, ps3.GetCenter().Y) - 10;
            sp = maximum(ps2.conpoint.Y, ps3.conpoint.Y);
            tmp.Y = maximum(fp, sp);

            position.Width = tmp.X - position.X;
            position.Height = tmp.Y-position.Y;


            // The line joins the two centers, while the arrowhead sits at ps3's connection point.
            graphics.DrawLine(Pn, ps2.GetCenter(), ps3.GetCenter());
            fillSuitableTringle(graphics,ps3);
            int x1 = ps2.center.X, y1 = ps2.center.Y, x2 = ps3.center.X, y2 = ps3.center.Y;

            int deltax = x1 - x2, deltay = y1 - y2;
            bool posDeltaX=false,posDeltaY=false;
            int cx = 0, cy = 0;
            // The sign flags record which way each axis runs from ps2 to ps3, so the loops can
            // step with positive distances and still walk toward ps3.
            if (deltax < 0)
            {
                deltax = -1 * deltax;
                posDeltaX = true;
            }
            
            if (deltay < 0)
            {
                deltay = -1 * deltay;
                posDeltaY = true;
            }
            squares.Clear();
            // The loop steps 5 pixels along the longer axis and scales the other axis by the
            // slope. For example, ps2 at (100,50) and ps3 at (40,200) give deltax 60 and deltay
            // 150. y then runs 0 to 150, making 31 squares, from (100,50) to (40,200), with y=5
            // giving cx = 100 - 2 = 98 and cy = 55.
            if (deltax < deltay)
            {
                for (int y = 0; y <= deltay; y = y + 5)
                {
                    cx = x1 + (int)(((double)deltax / (double)deltay) * y);
                    cy = y1 + y;
                    if (!posDeltaX)
                    {
                         cx = x1 - (int)(((double)deltax / (double)deltay) * y);
                    }
                    if (!posDeltaY)
                    {
                         cy = y1 - y;
                    }
                    squares.Add(new Rectangle(cx, cy, 5, 5));
                }
            }
            else
            {
                for (int x = 0; x <= deltax; x = x + 5)
                {
                    cx = x1 + x;
                    cy = y1 + (int)(((double)deltay / (double)deltax) * x);
                    if (!posDeltaX)
                    {
                        cx = x1 - x;
                    }
                    if (!posDeltaY)
                    {
                        cy = y1 - (int)(((double)deltay / (double)deltax) * x);
                    }
                    squares.Add(new Rectangle(cx, cy, 5, 5));
                }

            }
        }

        /// <summary>
        /// The empty body means the connector does not move as a whole. Its shape follows ps2 and
        /// ps3 on the next Draw.
        /// </summary>
        public override void Move(int deltaX, int deltaY, Point point)
        {
      
        }
        public int minimum(int a, int b)
        { 
            if (a < b)
                return a;
            return b;
            
        }
        public int maximum(int a, int b)
        {
            if (a > b)
                return a;
            return b;
        }
        /// <summary>
        /// Hands this connector's menu to the drawing surface, so the surface's context menu offers
        /// Add Condition.
        /// </summary>
        public override void RightMouseDown(Point point)
        {
            this.area.ContextMenu = menu;
        }


        /// <summary>
        /// Prefills the dialog with dest's current condition. On OK, the edited text is written to
        /// both this connector and dest; on cancel, both stay unchanged.
        /// </summary>
        public void handle_AddingCondition(Object sender, EventArgs e)
        {
            {
                VariationConditionForm tmp;
                tmp = new VariationConditionForm(this);
                tmp.CaseTextBox.Text = ((VariantSprite)dest).Condition;
                if (tmp.ShowDialog() == DialogResult.OK)
                {
                    
                    this.condition = tmp.CaseTextBox.Text;
                    ((VariantSprite)dest).Condition = tmp.CaseTextBox.Text;
                }
            }
        }


        /// <summary>
        /// A point counts as inside if it falls in any line square or in either endpoint's extended
        /// area. Before the first Draw, only the endpoints can match.
        /// </summary>
        public override bool Contains(int x, int y)
        {
            foreach (Rectangle r in squares)
            {
                if (r.Contains(x, y))
                {
                    return true;
                }
            }
            if (ps2.extposition.Contains(x,y))
            {
                return true;
            }
            if (ps3.extposition.Contains(x, y))
            {
                return true;
            }
            return false;
        }

        public override bool Contains(Point point)
        {
            foreach (Rectangle r in squares)
            {
                if (r.Contains(point))
                {
                    return true;
                }
            }
            if (ps2.extposition.Contains(point))
            {
                return true;
            }
            if (ps3.extposition.Contains(point))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only Inside or None is ever returned, so a caller gets no edge or corner hit points from
        /// this sprite.
        /// </summary>
        public override Sprite.HitPoint WhereContains(int x, int y)
        {
            // we check whether it contains the point
            if (this.Contains(x, y) == true)
            {
                return Sprite.HitPoint.Inside;
            }
            else
            {
                return Sprite.HitPoint.None;
            }
        }
  

        /// <summary>
        /// Builds a 12-pixel arrowhead with its tip at the connection point and its base 12 pixels
        /// back, against the side given by the connection. For example, SCON at (50,80) gives the
        /// base corners (44,68) and (56,68), so the tip points down. None is drawn like ECON, and
        /// any other connection collapses to a single point that shows no triangle.
        /// </summary>
        public void fillSuitableTringle(Graphics graphics, PointSprite ps)
        {
            SolidBrush br = new SolidBrush(Color.Black);
            int a=12;
            Point p = ps.conpoint;
            Point p1, p2;
            switch (ps.connection)
            {
                case PointSprite.Connection.NCON:
                    p1 = new Point(p.X - a/2, p.Y + a);
                    p2 = new Point(p.X + a/2, p.Y + a);
                    break;
                case PointSprite.Connection.SCON:
                    p1 = new Point(p.X - a/2, p.Y - a);
                    p2 = new Point(p.X + a/2, p.Y- a);
                    break;
                case PointSprite.Connection.ECON:
                    p1 = new Point(p.X - a, p.Y - a/2);
                    p2 = new Point(p.X - a, p.Y +a/2);
                    break;
                case PointSprite.Connection.WCON:
                    p1 = new Point(p.X + a, p.Y - a / 2);
                    p2 = new Point(p.X + a, p.Y + a / 2);
                    break;
                case PointSprite.Connection.None:
                    p1 = new Point(p.X-a, p.Y-a/2);
                    p2 = new Point(p.X-a, p.Y + a/2);
                    break;
                default: p1 = new Point(p.X, p.Y);
                    p2 = new Point(p.X, p.Y);
                    break;
            }
                   fillTriangle(graphics, br, p, p1, p2);
        }
        public void fillTriangle(Graphics graphics, Brush brush, Point p1, Point p2, Point p3)
        {
            Point[] pc= { p1, p2, p3 };
            graphics.FillPolygon(brush, pc);
        }

        public override void DoubleClick(Point point)
        {
            handle_AddingCondition(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the menu and its Add Condition item and reconnects the click handler, because
        /// cond_item is not serialized and is null after loading.
        /// </summary>
        public override void repair()
        {
            base.repair();
            menu = new ContextMenu();
            cond_item = new MenuItem("Add Condition", new System.EventHandler(handle_AddingCondition));
            menu.MenuItems.Add(cond_item);
        }

        //update formula on change

        public string[] tokenize(string expression)
        {
            // Consecutive delimiters produce empty tokens. For example "a  b" yields "a", "", "b".
            // The replace methods rely on exactly one delimiter between tokens.
            char[] charsToSplit = new char[] { ' ', '\t', '\n', '+', '-', '*', '/', '%',
                                               '>', '<', '=', '&', '|', '!', '(', ')', ',' };
            return expression.Split(charsToSplit);
        }

        /// <summary>
        /// Rebuilds the expression token by token. index tracks the position in the original text,
        /// so after each token the delimiter at that position is copied back. For example,
        /// "Ents.T.x&gt;1" with old name T and new name U gives "Ents.U.x&gt;1". A matched prefix
        /// written as "ents" or "ENTS" comes out as "Ents".
        /// </summary>
        public string replaceEntityInExpression(string expression, string oldEntityName, String newEntityName)
        {
            string[] tokens = tokenize(expression);
            string computedExp = "";

            int index = 0;
            for (int i = 0; i < tokens.Length; i++)
            {
                // Empty tokens add no text, but the index still advances past their delimiter
                // below.
                if (!tokens[i].Equals(""))
                {
                    String[] arr_var = tokens[i].Split('.');
                    if (arr_var.Length.Equals(3))//Ents.Table.Var  or Ents.Variant.Var
                    {
                        if (arr_var[0].Equals("Ents") || arr_var[0].Equals("ents") || arr_var[0].Equals("ENTS"))
                        {
                            //  Search for Var with Variant or Table
                            if (arr_var[1].Equals(oldEntityName))
                            {
                                computedExp = computedExp + "Ents." + newEntityName + "." + arr_var[2];
                            }
                            else
                                computedExp = computedExp + tokens[i];
                        }
                        else
                            computedExp = computedExp + tokens[i];
                    }
                    else
                        computedExp = computedExp + tokens[i];
                }


                // index uses the original token's length even when the replacement is longer, so
                // it stays aligned with the source text.
                index = index + tokens[i].Length;
                if (index >= expression.Length)
                    break;
                computedExp = computedExp + expression[index];
                index++;
            }
            return computedExp;
        }
        /// <summary>
        /// This walks the expression the same way as replaceEntityInExpression. Only a three-part
        /// Ents reference whose entity and field both match, case-sensitively, has its third part
        /// replaced.
        /// </summary>
        public string replaceFieldInExpression(string expression, string entityName, string oldField, String newField)
        {
            string[] tokens = tokenize(expression);
            string computedExp = "";

            int index = 0;
            for (int i = 0; i < tokens.Length; i++)
            {
                if (!tokens[i].Equals(""))
                {
                    String[] arr_var = tokens[i].Split('.');
                    if (arr_var.Length.Equals(3))//Ents.Table.Var  or Ents.Variant.Var
                    {
                        if (arr_var[0].Equals("Ents") || arr_var[0].Equals("ents") || arr_var[0].Equals("ENTS"))
                        {
                            //  Search for Var with Variant or Table
                            if (arr_var[1].Equals(entityName) && arr_var[2].Equals(oldField))
                            {
                                computedExp = computedExp + "Ents." + entityName + "." + newField;
                            }
                            else
                                computedExp = computedExp + tokens[i];
                        }
                        else
                            computedExp = computedExp + tokens[i];
                    }
                    else
                        computedExp = computedExp + tokens[i];
                }

                index = index + tokens[i].Length;
                if (index >= expression.Length)
                    break;
                computedExp = computedExp + expression[index];
                index++;
            }
            return computedExp;
        }

        /// <summary>
        /// Writes the rewritten condition back to dest too, so both copies stay the same.
        /// </summary>
        public virtual void replaceEntity(String oldEntityName, String newEntityName)
        {
            this.Condition = replaceEntityInExpression(this.Condition, oldEntityName, newEntityName);
            ((VariantSprite)dest).Condition = Condition;
        }

        public void replaceField(String entityName, String oldField, String newField)
        {
            this.Condition = replaceFieldInExpression(Condition, entityName, oldField, newField);
            ((VariantSprite)dest).Condition = Condition;
        }




       

        /// <summary>
        /// Matches by exact runtime type, so subclasses are skipped. It returns the first such
        /// sprite in the diagram list, or null if there is none.
        /// </summary>
        private RectGraberBorderDecoratorSprite GetGraberSpriteAtPosition(System.Drawing.Rectangle position)
        {
            for(int i=0; i<this.area.diagram.sprites.Count; i++)
                if (this.area.diagram.sprites[i].GetType().Equals(typeof(RectGraberBorderDecoratorSprite)))
                    return (RectGraberBorderDecoratorSprite)area.diagram.sprites[i];
            return null;
        }

        /// <summary>
        /// Returns at most one message: one when the condition is empty, or one when compiling it
        /// as a bool formula in the VariationLinks context reports any error.
        /// </summary>
        public override System.Collections.ArrayList getErrors()
        {
            ArrayList rslt = new ArrayList();
            string entName = "";
            if (source.GetType().Equals(typeof(TableSprite)))
                entName = ((TableSprite)source).Name;
            else
                entName = ((VariantSprite)source).Name;
            if (condition == string.Empty)
            {
                rslt.Add("Error In " + entName + "-" + dest.Name + " Connection: No Condition Found");
            }
           
            else
            {
                TreeNode BE_Node = new TreeNode("Ents");
                ArrayList varsList = new ArrayList();
                ArrayList typesList = new ArrayList();

                // The tree, variable names and type names from PrepareNodes are what the formula
                // check treats as valid references.
                PrepareNodes(this, ref BE_Node, ref varsList, ref typesList);
            
                SpritesLibrary.FormulaEditor.FormulaEditorFrm formula = new SpritesLibrary.FormulaEditor.FormulaEditorFrm(null, BE_Node, null, null, varsList, typesList, "VariationLinks","bool");
                string expression = this.condition;
                System.CodeDom.Compiler.CompilerErrorCollection ce = formula.getErrorsInFormula(expression,"VariationLinks","bool");
                if (ce.Count > 0)
                {
                    rslt.Add("Error In " + entName + "-" + dest.Name + " Connection : Error In Condition");
                }
            }
            return rslt;
        }

        /// <summary>
        /// For each relation of dest's father table, each end is resolved to a table, with a
        /// variant end mapped to its FatherBE. A master-detail relation whose father-side point has
        /// an EFCON or WFCON connection contributes the other end's table. Each table row adds a
        /// child node, a variable such as Ents_Orders_Id, and a type. If the father is at both
        /// ends, only the ps2 branch is taken. If no relation qualifies, the father's own fields
        /// are used.
        /// </summary>
        private void PrepareNodes(VariationSprite vs, ref TreeNode BE_Node, ref ArrayList allVarsList, ref ArrayList typesList)
        {
            int isLinked = 0;
            // The type checks below compare the full type name, so only exact VariantSprite ends
            // are mapped to their father table.
            foreach (RelationSprite rs in ((VariantSprite)vs.dest).FatherBE.relations)
            {
                TableSprite fatherTablePS2;
                TableSprite fatherTablePS3;
                if (rs.ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
                {
                    fatherTablePS2 = ((VariantSprite)rs.ps2.conSprite).FatherBE;
                }
                else
                {
                    fatherTablePS2 = (TableSprite)rs.ps2.conSprite;
                }
                if (rs.ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
                {
                    fatherTablePS3 = ((VariantSprite)rs.ps3.conSprite).FatherBE;
                }
                else
                {
                    fatherTablePS3 = (TableSprite)rs.ps3.conSprite;
                }


                // Table PS2
                if (fatherTablePS2.Equals(((VariantSprite)vs.dest).FatherBE))
                {
                    if (rs.relationtype == RelationSprite.RelationType.MasterDetail)
                    {
                        if (rs.ps2.connection == PointSprite.Connection.EFCON || rs.ps2.connection == PointSprite.Connection.WFCON)
                        {
                            isLinked = 1;
                            TableSprite tbC;
                            if (rs.ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
                            {
                                tbC = ((VariantSprite)rs.ps3.conSprite).FatherBE;
                            }
                            else
                            {
                                tbC = (TableSprite)rs.ps3.conSprite;
                            }
                            TreeNode tnC = new TreeNode(tbC.Name);
                            for (int i = 0; i < tbC.largetable.Rows.Count; i++)
                            {
                                // Column 0 of largetable holds the field name, and the Type column
                                // feeds GetSystemDataType.
                                tnC.Nodes.Add(tbC.largetable.Rows[i][0].ToString());
                                allVarsList.Add("Ents_" + tbC.Name + "_" + tbC.largetable.Rows[i][0].ToString());
                                typesList.Add(this.GetSystemDataType(tbC.largetable.Rows[i]["Type"].ToString()));
                            }
                            BE_Node.Nodes.Add(tnC);
                        }
                    }
                }
                    // Table PS3 
                else if (fatherTablePS3.Equals(((VariantSprite)vs.dest).FatherBE))
                {
                    if (rs.relationtype == RelationSprite.RelationType.MasterDetail)
                    {
                        if (rs.ps3.connection == PointSprite.Connection.EFCON || rs.ps3.connection == PointSprite.Connection.WFCON)
                        {
                            isLinked = 1;
                            TableSprite tbC;
                            if (rs.ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
                            {
                                tbC = ((VariantSprite)rs.ps2.conSprite).FatherBE;
                            }
                            else
                            {
                                tbC = (TableSprite)rs.ps2.conSprite;
                            }
                            TreeNode tnC = new TreeNode(tbC.Name);
                            for (int i = 0; i < tbC.largetable.Rows.Count; i++)
                            {
                                tnC.Nodes.Add(tbC.largetable.Rows[i][0].ToString());
                                allVarsList.Add("Ents_" + tbC.Name + "_" + tbC.largetable.Rows[i][0].ToString());
                                typesList.Add(this.GetSystemDataType(tbC.largetable.Rows[i]["Type"].ToString()));
                            }
                            BE_Node.Nodes.Add(tnC);
                        }
                    }
                }
            }

            if (isLinked == 0)
            {
                TableSprite root = ((VariantSprite)vs.dest).FatherBE;
                TreeNode tn = new TreeNode(root.Name);
                for (int i = 0; i < root.largetable.Rows.Count; i++)
                {
                    tn.Nodes.Add(root.largetable.Rows[i][0].ToString());
                    allVarsList.Add("Ents_" + root.Name + "_" + root.largetable.Rows[i][0].ToString());
                    typesList.Add(this.GetSystemDataType(root.largetable.Rows[i]["Type"].ToString()));
                }
               
                    BE_Node.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// Returns true when any variant of ts has a row whose column 0 equals fieldName, using an
        /// exact, case-sensitive match.
        /// </summary>
        private bool ContainedInVariants(TableSprite ts, String fieldName)
        {
            for (int j = 0; j < ts.variants.Count; j++)
            {
                for (int i = 0; i < ts.variants[j].largetable.Rows.Count; i++)
                {
                    if (ts.variants[j].largetable.Rows[i][0].ToString() == fieldName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a column type to the type name used by the formula check. BigInteger maps to long
        /// and SmallInteger to Int16 here, whereas BuildData stores both as Int32. Image and any
        /// unlisted type map to string.
        /// </summary>
        private string GetSystemDataType(string dataType)
        {

            string retVal;

            switch (dataType)
            {

                case "String":
                    retVal = "string";
                    break;
                case "Bit":
                    retVal = "bool";
                    break;
                case "Integer":
                    retVal = "int";
                    break;
                case "BigInteger":
                    retVal = "long";
                    break;
                case "SmallInteger":
                    retVal = "System.Int16";
                    break;
                case "DateTime":
                case "Date":
                case "Time":
                    retVal = "DateTime";
                    break;
                case "Float":
                    retVal = "double";
                    break;
                case "Image":
                    retVal = "string";
                    break;
                default:
                    retVal = "string";
                    break;

            }

            return retVal;

        }
 

    }
}
