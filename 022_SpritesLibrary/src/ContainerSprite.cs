/*
 * Keeps one diagram page's child sprites and passes drawing, moving, scaling, hit-testing and XML
 * save and load on to each child in list order. A full Draw picks the active sprite from the
 * selection decorator, brings the tree view and properties panel in line with it, then calls
 * performConnections. That pass attaches the two ends (ps2, ps3) of connection, relation,
 * variation, flow and join sprites to the sprite lying under them, uses suitable to pick a side or
 * field, registers relations with their tables, deletes relations whose checkConnection fails, and
 * retypes linked fields. readXMLNode rebuilds children from their Type attribute and then
 * reconnects flow and join ends by stored names. Selection swaps a child in the list for a
 * RectGraberBorderDecoratorSprite wrapper and later swaps it back.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using SpritesLibrary.DrawingSurfaceControl;
using FactoriesCommon;

namespace SpritesLibrary
{
    [Serializable]
    public class ContainerSprite : Sprite
    {
        /// <summary>
        /// Children are drawn first to last, so later entries paint over earlier ones, and
        /// GetChildAtPoint searches from the end so the topmost one wins. An entry may be a
        /// decorator that wraps the real sprite, which is why many loops below call
        /// getGarbedSprite.
        /// </summary>
        public SpriteCollection sprites = new SpriteCollection();
        public Hashtable varNames = new Hashtable();
        /// <summary>
        /// Read only when IsProcess is true: Name, repair and Delete then go through it, so it must
        /// be non-null in that state. getXMLNode writes it whenever it is non-null.
        /// </summary>
        public Process process;
        public bool IsProcess;
        public string pageName;
        public int varNum;
        /// <summary>
        /// Starts as a new plain Sprite rather than null, so the Equals call in Draw always has an
        /// object to run on.
        /// </summary>
        public Sprite activeSprite = new Sprite();
        /// <summary>
        /// These UI fields are left out of binary serialization, so after deserialization they are
        /// null until something reassigns them. updatePropertiesPanel tests propertiesPanel for
        /// null before using it.
        /// </summary>
        [NonSerialized]
        public SpriteTreeView tree;
        [NonSerialized]
        public Panel propertiesPanel;
        [NonSerialized]
        public ArrayList activeControls;

        /// <summary>
        /// Creates the UI helpers that serialization skips and sets pageName to an empty string.
        /// area is not set here; setArea or a direct assignment must supply it before anything that
        /// reads area.page or area.diagram.
        /// </summary>
        public ContainerSprite()
        {
            this.menu = new ContextMenu();
            this.tree = new SpriteTreeView();
            this.propertiesPanel = new Panel();
            activeControls = new ArrayList();
            pageName = "";
        }

        /// <summary>
        /// For a process page the name is read from and written to process.processName. The setter
        /// does nothing when checkName rejects the value. Otherwise it also keeps spriteName, the
        /// tree node text and the page tab text (area.page.Text) in step, skipping whichever of the
        /// node and the surface is still null.
        /// </summary>
        public override string Name
        {
           
            get
            {
                if (this.IsProcess)
                {
                    return process.processName;
                }
                return spriteName;
            }
            set
            {
                if (this.checkName(value))
                {
                    if (this.IsProcess)
                    {
                        process.processName = value;
                    }
                    else
                    {
                        base.Name = value;
                    }
                    // spriteName is set in both branches, so the getter's non-process path and the
                    // tree text stay in step even for a process page.
                    spriteName = value;
                    if (spriteNode != null)
                    {
                        spriteNode.Text = value;
                    }
                    if (area != null)
                    {
                        area.page.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// Stores only this page's surface. Children keep their own area until repair or addSprite
        /// copies it to them.
        /// </summary>
        public void setArea(DrawingSurface drawingsurface)
        {
            area = drawingsurface;
        }

        /// <summary>
        /// Draws non-deleted children in list order and remembers the inner sprite of the last
        /// selection decorator it meets. With none, the page itself becomes active. The tree and
        /// panel are refreshed only when the active sprite changes, so repeated paints with an
        /// unchanged selection do not keep refocusing the tree.
        /// </summary>
        public override void Draw(System.Drawing.Graphics graphics)
        {
            Sprite dSp = null;
               foreach (Sprite sprite in this.sprites)
               {
                   if (!sprite.deleted)
                   {
                       sprite.Draw(graphics);
                       // This is an exact type match, so a subclass of the decorator would not
                       // count as a selection here.
                       if (sprite.GetType().Equals(typeof(RectGraberBorderDecoratorSprite)))
                       {
                           dSp = ((RectGraberBorderDecoratorSprite)sprite).sprite;
                       }
                   }
               }
            if (dSp == null)
            {
                dSp = this;
            }
            if (!activeSprite.Equals(dSp))
            {
                // activeSprite is assigned before both updates because both methods read it.
                activeSprite = dSp;
                updateTreeView();
                updatePropertiesPanel();
            }

            // to determin the connections between the diagram sprites whene the areas are drawn
            performConnections();
        }

        /// <summary>
        /// Draws every child shifted by (xRoom - xStart, yRoom - yStart) without moving it for
        /// good. For example, a child at X=150 with xStart=100 and xRoom=10 is drawn at X=60.
        /// Unlike the other Draw, this one neither changes the active sprite nor runs
        /// performConnections.
        /// </summary>
        public void Draw(System.Drawing.Graphics graphics, int xStart, int yStart, int xRoom, int yRoom)
        {
            foreach (Sprite sprite in this.sprites)
            {
                // Rectangle is a value type, so oldPosition is a real copy that can be put back
                // after drawing.
                Rectangle oldPosition = sprite.position;

                Rectangle newPosition = new Rectangle(
                        sprite.position.X - xStart + xRoom,
                        sprite.position.Y - yStart + yRoom,
                        oldPosition.Width, oldPosition.Height);

                sprite.position = newPosition;

                if (!sprite.deleted)
                {
                    sprite.Draw(graphics);
                }

                // The position is restored for deleted children as well; they were shifted but not
                // drawn.
                sprite.position = oldPosition;


            }
        }


        /** This function performes connections between the diagram sprites after painting the areas of diagram sprites */
        public void performConnections()
        {
            // First pass, for every connection sprite. Each connectable sprite (decorator removed)
            // whose area holds an end's center or conpoint becomes that end's target, but only
            // while the end is free or its old target is deleted. Links that already exist are
            // therefore kept as the user drags over other sprites.
            foreach (Sprite sprite in sprites)
            {
                if (sprite.isConnection())
                {
                    // isConnection is expected to mean the unwrapped sprite is a ConnectionSprite;
                    // otherwise this cast fails.
                    ConnectionSprite consprite = (ConnectionSprite)
                        sprite.getGarbedSprite();
                    foreach (Sprite another1 in sprites)
                    {
                        Sprite another = another1.getGarbedSprite();
                        if (another.connectable)
                        {
                            if (another.Contains(
                                consprite.ps2.center) ||
                                    another.Contains(
                                        consprite.ps2.conpoint))
                            {
                                if (consprite.ps2.conSprite == null ||
                                        consprite.ps2.conSprite.deleted)
                                {
                                    consprite.ps2.conSprite = another;
                                    // suitable also records the field index in the end when it
                                    // lands on a table field, and the later BigInteger pass relies
                                    // on that index.
                                    consprite.ps2.connection =
                                    suitable(consprite.ps2, another,
                                    consprite);

                                }
                            }

                            if (another.Contains(
                                consprite.ps3.center) ||
                                    another.Contains(
                                        consprite.ps3.conpoint))
                            {
                                // ps3 may not take the sprite that ps2 already holds. The one
                                // exception is a TableSprite whose hasTreebleField() is false,
                                // which lets both ends rest on the same table.
                                if (consprite.ps2.conSprite != another)
                                {
                                    if (consprite.ps3.conSprite == null ||
                                        consprite.ps3.conSprite.deleted)
                                    {
                                        consprite.ps3.conSprite = another;
                                        consprite.ps3.connection =
                                        suitable(consprite.ps3, another,
                                        consprite);
                                    }
                                }
                                else
                                {
                                    if (another.GetType().Equals(
                                           typeof(TableSprite))
                                        &&
                                        !((TableSprite)another).hasTreebleField())
                                    {
                                        if (consprite.ps3.conSprite == null ||
                                             consprite.ps3.conSprite.deleted)
                                        {
                                            consprite.ps3.conSprite = another;

                                            consprite.ps3.connection =
                                            suitable(consprite.ps3, another,
                                            consprite);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Second pass registers each RelationSprite with whatever each of its ends touches.
            // For a VariantSprite that is its FatherBE's relations, and otherwise it is the
            // TableSprite's relations. Types are compared by full name string, so subclasses do
            // not match. AddRelationalFieldToAnInstanceTable is called only when AddIfNotExists
            // returns something other than -1.
            foreach (Sprite sprite in this.sprites)
            {
                if (sprite.GetType().ToString().Equals(
                               "SpritesLibrary.RelationSprite"))
                {
                    // The else below pairs with the inner type test, so a null ps3 skips both
                    // branches. A non-null end that is not a VariantSprite must be a TableSprite
                    // for the cast to succeed.
                    if (((RelationSprite)sprite).ps3.conSprite != null)
                        if (((RelationSprite)sprite).ps3.conSprite.GetType().
                            ToString().Equals(
                            "SpritesLibrary.VariantSprite"))
                    {
                        if (((VariantSprite)((RelationSprite)sprite).
                            ps3.conSprite).FatherBE.relations.AddIfNotExists(
                            (RelationSprite)sprite) != -1)
                        {
                            this.AddRelationalFieldToAnInstanceTable(sprite);
                        }
                    }
                    else
                    {
                        TableSprite tSp =
                        (TableSprite)((RelationSprite)sprite).ps3.conSprite;
                        if (tSp.relations.AddIfNotExists((RelationSprite)sprite) !=
                            -1)
                        {
                            this.AddRelationalFieldToAnInstanceTable(sprite);
                        }
                    }

                    // Same rule for ps2: a null end does nothing, a VariantSprite goes to its
                    // FatherBE, and anything else must be a TableSprite.
                    if (((RelationSprite)sprite).ps2.conSprite !=
                            null)
                        if (((RelationSprite)sprite).ps2.conSprite.GetType().ToString().Equals(
                            "SpritesLibrary.VariantSprite"))
                    {
                        if (((VariantSprite)((RelationSprite)sprite).
                            ps2.conSprite).FatherBE.relations.AddIfNotExists(
                            (RelationSprite)sprite) != -1)
                        {
                            this.AddRelationalFieldToAnInstanceTable(sprite);
                        }
                    }
                    else
                    {
                        TableSprite tSp =
                        (TableSprite)((RelationSprite)sprite).ps2.conSprite;
                        if (tSp.relations.AddIfNotExists((RelationSprite)sprite) !=
                                -1)
                        {
                            this.AddRelationalFieldToAnInstanceTable(sprite);
                        }
                    }
                }
            }

            // Third pass does the same for ArtifactRelationSprite ends, with braces this time, so
            // null ends are skipped explicitly. An ArtifactSprite target gets the relation; any
            // other target must be an ArtifactAggregatorSprite.
            foreach (Sprite sprite in this.sprites)
            {
                if (sprite.GetType().ToString().Equals(
                                   "SpritesLibrary.ArtifactRelationSprite"))
                {
                    if (((ArtifactRelationSprite)sprite).ps3.conSprite != null)
                    {
                        if (((ArtifactRelationSprite)sprite).ps3.conSprite.GetType().
                                 ToString().Equals(
                                 "SpritesLibrary.ArtifactSprite"))
                        {
                            ArtifactSprite tSp =
                                    (ArtifactSprite)
                                    ((ArtifactRelationSprite)sprite).ps3.conSprite;
                            if (tSp.relations.AddIfNotExists(
                                    (ArtifactRelationSprite)sprite) != -1)
                            {
                                this.AddRelationalFieldToAnInstanceTable(sprite);
                            }
                        }
                        else
                        {
                            ArtifactAggregatorSprite tSp =
                                (ArtifactAggregatorSprite)
                                    ((ArtifactRelationSprite)sprite).ps3.conSprite;
                            if (tSp.relations.AddIfNotExists(
                                    (ArtifactRelationSprite)sprite) != -1)
                            {
                                this.AddRelationalFieldToAnInstanceTable(sprite);
                            }
                        }
                    }
                    if (((ArtifactRelationSprite)sprite).ps2.conSprite !=
                                null)
                    {
                        if (((ArtifactRelationSprite)sprite).ps2.conSprite.GetType().
                                 ToString().Equals(
                                 "SpritesLibrary.ArtifactSprite"))
                        {
                            ArtifactSprite tSp =
                                    (ArtifactSprite)
                                    ((ArtifactRelationSprite)sprite).ps2.conSprite;
                            if (tSp.relations.AddIfNotExists(
                                    (ArtifactRelationSprite)sprite) != -1)
                            {
                                this.AddRelationalFieldToAnInstanceTable(sprite);
                            }
                        }
                        else
                        {
                            ArtifactAggregatorSprite tSp =
                                (ArtifactAggregatorSprite)
                                    ((ArtifactRelationSprite)sprite).ps2.conSprite;
                            if (tSp.relations.AddIfNotExists(
                                    (ArtifactRelationSprite)sprite) != -1)
                            {
                                this.AddRelationalFieldToAnInstanceTable(sprite);
                            }
                        }
                    }
                }
            }

            // Fourth pass attaches VariationSprite, FlowSprite and JoinSprite ends. Unlike the
            // first pass, ps3 is tested only when the candidate does not hold ps2's point, so one
            // candidate never takes both ends in the same step. Variation ends test and store the
            // listed entry as it is, while flow and join ends unwrap it with getGarbedSprite
            // first.
            foreach (Sprite sprite in this.sprites)
            {
                if (sprite.GetType().ToString().Equals(
                               "SpritesLibrary.VariationSprite"))
                {
                    foreach (Sprite another in sprites)
                    {
                        if (another.connectable)
                        {
                            if (another.Contains(
                                ((VariationSprite)sprite).ps2.center) ||
                                    another.Contains(
                                        ((VariationSprite)sprite).ps2.conpoint))
                            {
                                if (((VariationSprite)sprite).ps2.conSprite == null ||
                                        ((VariationSprite)sprite).ps2.conSprite.deleted)
                                {
                                    ((VariationSprite)sprite).ps2.conSprite = another;
                                    ((VariationSprite)sprite).ps2.connection =
                                    suitable(((VariationSprite)sprite).ps2, another,
                                    (VariationSprite)sprite, true);

                                }
                            }
                            else
                            {
                                if (another.Contains(
                           ((VariationSprite)sprite).ps3.center) ||
                               another.Contains(
                                   ((VariationSprite)sprite).ps3.conpoint))
                                {
                                    if (((VariationSprite)sprite).
                                            ps3.conSprite == null ||
                                        ((VariationSprite)sprite).
                                            ps3.conSprite.deleted)
                                    {
                                        ((VariationSprite)sprite).ps3.conSprite =
                                                another;
                                        ((VariationSprite)sprite).ps3.connection =
                                             suitable(
                                                    ((VariationSprite)sprite).ps3,
                                                    another,
                                                    (VariationSprite)sprite, true);
                                    }
                                }
                            }

                        }
                    }
                }

                if (sprite.GetType().ToString().Equals(
                               "SpritesLibrary.FlowSprite"))
                {
                    foreach (Sprite another in sprites)
                    {
                        // Flow ends accept only operationalConnectable targets, the same flag
                        // getOperationSprite uses when reconnecting flows by name after load. Join
                        // ends below use the plain connectable flag.
                        if (another.getGarbedSprite().operationalConnectable)
                        {
                            if (another.getGarbedSprite().Contains(
                                ((FlowSprite)sprite).ps2.center) ||
                                    another.getGarbedSprite().Contains(
                                        ((FlowSprite)sprite).ps2.conpoint))
                            {
                                if (((FlowSprite)sprite).ps2.conSprite == null ||
                                        ((FlowSprite)sprite).ps2.conSprite.deleted)
                                {
                                    ((FlowSprite)sprite).ps2.conSprite = another.
                                            getGarbedSprite();
                                    ((FlowSprite)sprite).ps2.connection =
                                    suitable(((FlowSprite)sprite).ps2,
                                    another.getGarbedSprite(),
                                    sprite);

                                }
                            }
                            else
                            {
                                if (another.getGarbedSprite().Contains(
                           ((FlowSprite)sprite).ps3.center) ||
                               another.getGarbedSprite().Contains(
                                   ((FlowSprite)sprite).ps3.conpoint))
                                {
                                    if (((FlowSprite)sprite).ps3.conSprite == null
                                             ||
                                        ((FlowSprite)sprite).ps3.conSprite.deleted)
                                    {
                                        ((FlowSprite)sprite).ps3.conSprite =
                                        another.getGarbedSprite();
                                        ((FlowSprite)sprite).ps3.connection =
                                              suitable(
                                                ((FlowSprite)sprite).ps3,
                                           another.getGarbedSprite(),
                                           sprite);
                                    }
                                }
                            }
                        }
                    }
                }

                if (sprite.GetType().ToString().Equals(
                               "SpritesLibrary.JoinSprite"))
                {
                    foreach (Sprite another in sprites)
                    {
                        if (another.getGarbedSprite().connectable)
                        {
                            if (another.getGarbedSprite().Contains(
                                ((JoinSprite)sprite).ps2.center) ||
                                    another.getGarbedSprite().Contains(
                                        ((JoinSprite)sprite).ps2.conpoint))
                            {
                                if (((JoinSprite)sprite).ps2.conSprite == null ||
                                         ((JoinSprite)sprite).
                                    ps2.conSprite.deleted)
                                {
                                    ((JoinSprite)sprite).ps2.conSprite = another.
                                        getGarbedSprite();

                                    ((JoinSprite)sprite).ps2.connection =
                                        suitable(((JoinSprite)sprite).ps2,
                                            another.getGarbedSprite(), sprite);

                                }
                            }
                            else
                            {
                                if (another.getGarbedSprite().Contains(
                           ((JoinSprite)sprite).ps3.center) ||
                               another.getGarbedSprite().Contains(
                                   ((JoinSprite)sprite).ps3.conpoint))
                                {
                                    if (((JoinSprite)sprite).ps3.conSprite == null
                                             ||
                                        ((JoinSprite)sprite).ps3.conSprite.deleted)
                                    {
                                        ((JoinSprite)sprite).ps3.conSprite =
                                        another.getGarbedSprite();
                                        ((JoinSprite)sprite).ps3.connection =
                                            suitable(
                                            ((JoinSprite)sprite).ps3,
                                            another.getGarbedSprite(), sprite);

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Failing relations are collected first and deleted after the loop, so sprites is not
            // being enumerated while Delete runs. Every sprite with isRelation set must be a
            // ConnectionSprite for the cast.
            SpriteCollection spToBeDeleted = new SpriteCollection();
            foreach (Sprite sprite in this.sprites)
            {
                if (sprite.isRelation)
                {
                    ConnectionSprite cSp = (ConnectionSprite)sprite;
                    if (!cSp.checkConnection())
                    {
                        spToBeDeleted.Add(cSp);
                    }
                }
            }
            foreach (Sprite sprite in spToBeDeleted)
            {
                sprite.Delete();
            }

            // Last pass: for each RelationSprite end on a table (not a VariantSprite), the field
            // recorded in confieldindex is set to BigInteger. For a MasterDetail relation that
            // field is also removed from the table's views. Both ends are handled separately, so a
            // relation between two tables retypes one field in each.
            foreach (Sprite sprite in this.sprites)
            {
                if (sprite.GetType().ToString().Equals(
                               "SpritesLibrary.RelationSprite"))
                {
                    if (((RelationSprite)sprite).ps3.conSprite != null &&
                        !((RelationSprite)sprite).ps3.conSprite.GetType().ToString().Equals(
                                 "SpritesLibrary.VariantSprite"))
                    {
                        TableSprite tSp =
                           (TableSprite)((RelationSprite)sprite).ps3.conSprite;
                        tSp.setFieldType(((RelationSprite)sprite).ps3.confieldindex,
                             "BigInteger");
                        if (((RelationSprite)sprite).relationtype.Equals(
                            RelationSprite.RelationType.MasterDetail))
                        {
                            tSp.deleteFieldInViews(((RelationSprite)sprite).
                                ps3.confieldindex);
                        }
                    }
                    if (((RelationSprite)sprite).ps2.conSprite != null &&
                        !((RelationSprite)sprite).ps2.conSprite.GetType().ToString().Equals(
                                 "SpritesLibrary.VariantSprite"))
                    {
                        TableSprite tSp =
                            (TableSprite)((RelationSprite)sprite).ps2.conSprite;
                        tSp.setFieldType(((RelationSprite)sprite).ps2.confieldindex,
                             "BigInteger");
                        if (((RelationSprite)sprite).relationtype.Equals(
                            RelationSprite.RelationType.MasterDetail))
                        {
                            tSp.deleteFieldInViews(((RelationSprite)sprite).
                                ps2.confieldindex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passed to every child, deleted ones included, with the same hit point. The page has no
        /// scaling of its own.
        /// </summary>
        public override void Scale(int scaleX, int scaleY, Sprite.HitPoint shp)
        {
            foreach (Sprite sprite in this.sprites)
            {
                sprite.Scale(scaleX, scaleY, shp);
            }
        }

        /// <summary>
        /// Every child is moved by the same delta, so the layout of the page is kept.
        /// </summary>
        public override void Move(int deltaX, int deltaY, Point point)
        {
            foreach (Sprite sprite in this.sprites)
            {
                sprite.Move(deltaX, deltaY, point);
            }
        }

        /// <summary>
        /// The new child is appended, which puts it on top in drawing order.
        /// </summary>
        public override int Add(Sprite sprite)
        {
            return this.sprites.Add(sprite);
        }

        public override void Remove(int index)
        {
            this.sprites.Remove(index);
        }
        /// <summary>
        /// index must be within the list; no range check is made here.
        /// </summary>
        public override Sprite GetChild(int index)
        {
            return this.sprites[index];
        }
        /// <summary>
        /// Makes two passes from the topmost (last) child down. First, a child under the point that
        /// hasControls wins; then any child under it does. If nothing contains the point the page
        /// itself is returned, so callers never get null. Deleted children are not skipped.
        /// </summary>
        public override Sprite GetChildAtPoint(int x, int y)
        {
            for (int i = this.sprites.Count - 1; i >= 0; i--)
            {
                if (this.sprites[i].Contains(x, y) && this.sprites[i].hasControls())
                {
                    return this.sprites[i];
                }
            }
            for (int i = this.sprites.Count - 1; i >= 0; i--)
            {
                if (this.sprites[i].Contains(x, y))
                {
                    return this.sprites[i];
                }
            }
            return this;
        }
        /// <summary>
        /// Returns the first hit other than None in list order, which is bottom-first, unlike
        /// GetChildAtPoint. None means no child was hit.
        /// </summary>
        public override HitPoint WhereContains(int x, int y)
        {
            foreach (Sprite sprite in this.sprites)
            {
                HitPoint hp = sprite.WhereContains(x, y);
                if (hp != HitPoint.None)
                {
                    return hp;
                }
            }
            return HitPoint.None;
        }

        /// <summary>
        /// Decides how end point ps joins sprite and may store a field index in ps.confieldindex.
        /// For a RelationSprite on a TableSprite, the field under the end's center, or failing that
        /// under its conpoint, is used if it is not already relational. The result is EFCON when
        /// the point lies left of the middle of the first column and WFCON otherwise. Any other
        /// case, including a table hit with no usable field, falls through to the nearest-edge rule
        /// below.
        /// </summary>
        public PointSprite.Connection suitable(PointSprite ps, Sprite sprite,
            Sprite connectionSprite)
        {
            Point p1 = ps.GetCenter();
            int j;
            if (connectionSprite.GetType().Equals(typeof(RelationSprite))
                && sprite.GetType().Equals(typeof(TableSprite)))
            {
                j = ((TableSprite)sprite).getFieldIndex(p1);

                if (j != -1)
                {
                    // A relational field found at the center is not retried at conpoint; the
                    // method goes straight to the edge rule from the center.
                    if (!((TableSprite)sprite).isFieldRelational(j))
                    {

                        ps.confieldindex = j;
                        // The dividing line is the table's left edge plus the row header plus half
                        // the first cell. Example: X=100, header 40, cell 80 gives 180, so a point
                        // at X=170 gives EFCON and X=190 gives WFCON.
                        if (p1.X <= ((TableSprite)sprite).position.X +
                            ((TableSprite)sprite).grid.RowHeaderWidth +
                             ((TableSprite)sprite).grid.GetCellBounds(0, 0).Width / 2
                                )
                        {
                            return PointSprite.Connection.EFCON;

                        }
                        else
                        {
                            return PointSprite.Connection.WFCON;
                        }
                    }
                }
                else
                {
                    // p1 stays at conpoint after this lookup, so if no field is found the edge
                    // rule below measures from conpoint, not from the center.
                    p1 = ps.conpoint;
                    j = ((TableSprite)sprite).getFieldIndex(p1);
                    if (j != -1 && !((TableSprite)sprite).isFieldRelational(j))
                    {

                        ps.confieldindex = j;
                        if (p1.X <= ((TableSprite)sprite).position.X +
                            ((TableSprite)sprite).grid.RowHeaderWidth +
                            ((TableSprite)sprite).grid.GetCellBounds(0, 0).Width / 2
                                )
                        {
                            return PointSprite.Connection.EFCON;

                        }
                        else
                        {
                            return PointSprite.Connection.WFCON;
                        }
                    }
                }
            }

            int k;
            // A JoinSprite on a CLBTableSprite uses any field found, relational or not, and
            // divides at the sprite's horizontal middle rather than at the grid column. Example:
            // X=200 and Width=120 put the line at 260.
            if (connectionSprite.GetType().Equals(typeof(JoinSprite))
                && sprite.GetType().ToString().Equals(
                               "SpritesLibrary.CLBTableSprite"))
            {
                k = ((CLBTableSprite)sprite).getFieldIndex(p1);

                if (k != -1)
                {
                    ps.confieldindex = k;
                    if (p1.X <= ((CLBTableSprite)sprite).position.X +
                        ((CLBTableSprite)sprite).position.Width / 2
                            )
                    {
                        return PointSprite.Connection.EFCON;

                    }
                    else
                    {
                        return PointSprite.Connection.WFCON;
                    }
                }
                else
                {
                    // Same fallback as the table case: the conpoint is tried when the center hits
                    // no field, and p1 keeps the conpoint afterwards.
                    p1 = ps.conpoint;
                    k = ((CLBTableSprite)sprite).getFieldIndex(p1);
                    if (k != -1)
                    {
                        ps.confieldindex = k;
                        if (p1.X <= ((CLBTableSprite)sprite).position.X +
                            ((CLBTableSprite)sprite).position.Width / 2
                                )
                        {
                            return PointSprite.Connection.EFCON;

                        }
                        else
                        {
                            return PointSprite.Connection.WFCON;
                        }
                    }

                }
            }

            // Squared distances from p1 to the midpoints of the top, bottom, right and left edges.
            // Example: sprite (0,0,100,50) and point (95,30) give top 2925, bottom 2425, right 50
            // and left 9050, so the right edge wins.
            int toTop = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width / 2,
                sprite.position.Y));
            int toBottom = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width / 2,
                sprite.position.Y + sprite.position.Height));
            int toRight = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width,
                sprite.position.Y + sprite.position.Height / 2));
            int toLeft = sqrdest(p1, new Point(sprite.position.X,
                sprite.position.Y + sprite.position.Height / 2));

            int minTopBottom = minimum(toTop, toBottom);
            int minRightLeft = minimum(toRight, toLeft);
            int min = minimum(minTopBottom, minRightLeft);
            // Ties are settled top, bottom, right, left. The returned name points the other way
            // from the nearest edge: top gives SCON, bottom NCON, right WCON and left ECON.
            if (min == toTop)
            {
                return PointSprite.Connection.SCON;
            }
            else if (min == toBottom)
            {
                return PointSprite.Connection.NCON;
            }
            else if (min == toRight)
            {
                return PointSprite.Connection.WCON;
            }
            else if (min == toLeft)
            {
                return PointSprite.Connection.ECON;
            }
            else
            {
                return PointSprite.Connection.None;
            }
        }

        /// <summary>
        /// This variant is used for variation lines, and elsatec is not read. Any table field
        /// counts, relational or not. A VariationSprite gets the plain ECON or WCON in place of the
        /// field forms.
        /// </summary>
        public PointSprite.Connection suitable(PointSprite ps, Sprite sprite,
            Sprite variantMember, bool elsatec)
        {
            // This form works for any caller type, tests the target by its exact full type name,
            // and has no CLBTableSprite branch. When neither the center nor the conpoint hits a
            // field, the edge rule measures from conpoint.
            Point p1 = ps.GetCenter();
            int j;
            if (sprite.GetType().ToString().Equals("SpritesLibrary.TableSprite"))
            {
                j = ((TableSprite)sprite).getFieldIndex(p1);

                if (j != -1)
                {
                    ps.confieldindex = j;
                        // Same dividing line as the three-argument form: left edge plus row header
                        // plus half the first cell width.
                        if (p1.X <= ((TableSprite)sprite).position.X +
                            ((TableSprite)sprite).grid.RowHeaderWidth +
                             ((TableSprite)sprite).grid.GetCellBounds(0, 0).Width / 2
                                )
                        {

                            if (variantMember.GetType().ToString().Equals(
                                        "SpritesLibrary.VariationSprite"))
                            {
                                return PointSprite.Connection.ECON;
                            }
                            return PointSprite.Connection.EFCON;

                        }
                        else
                        {
                            if (variantMember.GetType().ToString().Equals(
                                        "SpritesLibrary.VariationSprite"))
                            {
                                return PointSprite.Connection.WCON;
                            }
                            return PointSprite.Connection.WFCON;
                        }
                    
                }
                else
                {
                    p1 = ps.conpoint;
                    j = ((TableSprite)sprite).getFieldIndex(p1);
                    if (j != -1)
                    {
                        ps.confieldindex = j;
                            if (p1.X <= ((TableSprite)sprite).position.X +
                            ((TableSprite)sprite).grid.RowHeaderWidth +
                            ((TableSprite)sprite).grid.GetCellBounds(0, 0).Width / 2
                                )
                            {
                                if (variantMember.GetType().ToString().Equals(
                                        "SpritesLibrary.VariationSprite"))
                                {
                                    return PointSprite.Connection.ECON;
                                }
                                return PointSprite.Connection.EFCON;

                            }
                            else
                            {
                                if (variantMember.GetType().ToString().Equals(
                                        "SpritesLibrary.VariationSprite"))
                                {
                                    return PointSprite.Connection.WCON;
                                }

                                return PointSprite.Connection.WFCON;
                            }
                        }
                    }
                }
            // Same nearest-edge rule and tie order as the three-argument form, so a variation end
            // that misses every field still gets SCON, NCON, WCON or ECON.
            int toTop = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width / 2,
                sprite.position.Y));
            int toBottom = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width / 2,
                sprite.position.Y + sprite.position.Height));
            int toRight = sqrdest(p1, new Point(sprite.position.X +
                sprite.position.Width,
                sprite.position.Y + sprite.position.Height / 2));
            int toLeft = sqrdest(p1, new Point(sprite.position.X,
                sprite.position.Y + sprite.position.Height / 2));

            int minTopBottom = minimum(toTop, toBottom);
            int minRightLeft = minimum(toRight, toLeft);
            int min = minimum(minTopBottom, minRightLeft);
            if (min == toTop)
            {
                return PointSprite.Connection.SCON;
            }
            else if (min == toBottom)
            {
                return PointSprite.Connection.NCON;
            }
            else if (min == toRight)
            {
                return PointSprite.Connection.WCON;
            }
            else if (min == toLeft)
            {
                return PointSprite.Connection.ECON;
            }
            else
            {
                return PointSprite.Connection.None;
            }
        }

        /// <summary>
        /// Squared Euclidean distance, which is enough to compare nearness without a square root.
        /// Example: (0,0) to (3,4) gives 25. In the default unchecked context, a gap larger than
        /// 46340 on one axis wraps past int.MaxValue.
        /// </summary>
        public int sqrdest(Point p1, Point p2)
        {
            int result = (p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) *
                (p1.Y - p2.Y);
            return result;
        }

        /// <summary>
        /// Returns b on a tie. suitable then compares the result by value, so which operand was
        /// returned does not matter.
        /// </summary>
        public int minimum(int a, int b)
        {
            if (a < b)
            {
                return a;
            }
            else
            {
                return b;
            }
        }
        /// <summary>
        /// The surface shows this page's context menu only when the page has at least one child and
        /// a surface. Otherwise the surface keeps whatever menu it already had.
        /// </summary>
        public override void RightMouseDown(Point point)
        {
            if (this.sprites.Count > 0 && this.area != null)
            {
                base.area.ContextMenu = this.menu;
            }
        }

        /// <summary>
        /// Re-links object references: this page's area goes into every child before that child's
        /// repair, the process is pointed back at this page, and the page itself becomes the active
        /// sprite. The properties panel is refreshed here; the tree view is not.
        /// </summary>
        public override void repair()
        {
            base.repair();
            foreach (Sprite sp in sprites)
            {
                sp.area = area;
                sp.repair();
            }
            if (IsProcess)
            {
                // Needs a non-null process whenever IsProcess is true.
                process.diagram = this;
            }
            activeSprite = this;
            updatePropertiesPanel();
        }

        private void updatePropertiesPanel()
        {
            // Updates are disabled while the grid is swapped into the panel; the grid's first
            // visibility change then skips its refresh and turns them back on.
            Sprite.allowApdate = false;
            if (propertiesPanel != null)
            {
                // Clearing first leaves only one properties grid in the panel. The active sprite's
                // grid is then sized to fill it.
                propertiesPanel.Controls.Clear();
                propertiesPanel.Controls.Add(this.activeSprite.propertiesGrid);
                activeSprite.propertiesGrid.Width = propertiesPanel.Width;
                activeSprite.propertiesGrid.Height = propertiesPanel.Height;
            }
        }

        /// <summary>
        /// Acts only when the active sprite's node is attached to a tree. The tree gets focus, the
        /// node is scrolled into view, key1 and key2 are cleared, and only then is SelectedNode set
        /// and the tree repainted.
        /// </summary>
        private void updateTreeView()
        {
            if (activeSprite.spriteNode != null &&
                activeSprite.spriteNode.TreeView != null)
            {
                tree.Focus();
                activeSprite.spriteNode.EnsureVisible();
                tree.key1 = false;
                tree.key2 = false;
                tree.SelectedNode = activeSprite.spriteNode;
                tree.Refresh();
            }
        }

        /// <summary>
        /// Adds to the base element a sprites element holding each child's XML, then an empty
        /// End_sprites element, then IsProcess, the process followed by End_Process if there is
        /// one, and finally End_ContainerSprite.
        /// </summary>
        public override XmlElement getXMLNode(XmlDocument doc)
        {
            XmlElement root = base.getXMLNode(doc);

            XmlElement spritesRoot = doc.CreateElement("sprites");

            foreach (Sprite sprite in sprites)
            {
                spritesRoot.AppendChild(sprite.getXMLNode(doc));
            }

            root.AppendChild(spritesRoot);

            // The End_ elements are siblings, not closing tags. readXMLNode stops on their names,
            // so names and order must match between the two methods.
            root.AppendChild(doc.CreateElement("End_sprites"));

            XmlElement isProcessXML = doc.CreateElement("IsProcess");
            // bool.ToString writes True or False; readXMLNode also accepts a lowercase true.
            isProcessXML.SetAttribute("value", this.IsProcess.ToString());
            root.AppendChild(isProcessXML);

            if (process != null)
            {
                root.AppendChild(process.getXMLNode(doc));
                root.AppendChild(doc.CreateElement("End_Process"));

            }
            root.AppendChild(doc.CreateElement("End_ContainerSprite"));
            return root;
        }

        /// <summary>
        /// Reads forward node by node until it meets an element named End_ContainerSprite, acting
        /// on IsProcess, Process and sprites and passing over any other name. After a section is
        /// handled, one more Read moves on to the next node.
        /// </summary>
        public override void readXMLNode(XmlTextReader reader)
        {
            base.readXMLNode(reader);

            reader.Read();
            while (!reader.Name.Equals("End_ContainerSprite"))
            {
                switch (reader.Name)
                {
                    case "IsProcess":
                        string isProcess = reader.GetAttribute("value");
                        // Only the strings true and True set the flag; any other value clears it.
                        if (isProcess.Equals("true") || isProcess.Equals("True"))
                        {
                            this.IsProcess = true;
                        }
                        else
                        {
                            this.IsProcess = false;
                        }
                        break;

                    case "Process":

                        // The local variable hides the field until the assignment below. The new
                        // Process receives this page and its processName attribute before reading
                        // the rest of its content.
                        Process process = new Process(this);
                        process.processName = reader.GetAttribute("processName");
                        process.readXMLNode(reader);
                        this.process = process;
                        break;

                    // Loops until End_sprites. Only Sprite elements are acted on, chosen by their
                    // Type attribute, and an unknown Type is skipped without error. Each new child
                    // gets its Name before reading its content, and most constructors receive this
                    // page's current area.
                    case "sprites":

                        reader.Read();
                        while (!reader.Name.Equals("End_sprites"))
                        {
                            if (reader.Name.Equals("Sprite"))
                            {
                                string name = reader.GetAttribute("Name");
                                switch (reader.GetAttribute("Type"))
                                {
                                    case "SpritesLibrary.FlowSprite":
                                        SpritesLibrary.FlowSprite flowSprite = 
                                            new SpritesLibrary.FlowSprite(area);
                                        flowSprite.Name = name;
                                        flowSprite.readXMLNode(reader);
                                        sprites.Add(flowSprite);
                                        break;

                                    case "SpritesLibrary.FormSprite":

                                        SpritesLibrary.FormSprite formSprite = 
                                                new SpritesLibrary.FormSprite(area,
                                            new FormSpriteData());

                                        formSprite.Name = name;
                                        formSprite.readXMLNode(reader);
                                        // A form named ATTACHED_VIEWS_FORM is still read so the
                                        // reader moves past its content, but it is not added to
                                        // the page.
                                        if (formSprite.Name.Equals(
                                            "ATTACHED_VIEWS_FORM"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            
                                            sprites.Add(formSprite);
                                        }
                                        break;

                                    case "SpritesLibrary.InvokeSprite":
                                        SpritesLibrary.InvokeSprite invokeSprite = 
                                                new SpritesLibrary.InvokeSprite(
                                            area);
                                        invokeSprite.Name = name;
                                        invokeSprite.readXMLNode(reader);
                                        sprites.Add(invokeSprite);
                                        break;

                                    case "SpritesLibrary.LineSprite":
                                        SpritesLibrary.LineSprite lineSprite
                                                = new LineSprite();
                                        lineSprite.Name = name;
                                        lineSprite.readXMLNode(reader);
                                        sprites.Add(lineSprite);
                                        break;
                                    case "SpritesLibrary.RelationSprite":
                                        SpritesLibrary.RelationSprite relationSprite
                                                = new
                                            SpritesLibrary.RelationSprite(area);
                                        relationSprite.Name = name;
                                        relationSprite.readXMLNode(reader);
                                        sprites.Add(relationSprite);
                                        break;
                                    case "SpritesLibrary.RoleSprite":
                                        SpritesLibrary.RoleSprite roleSprite =
                                                new RoleSprite();
                                        roleSprite.Name = name;
                                        roleSprite.readXMLNode(reader);
                                        sprites.Add(roleSprite);
                                        break;
                                    case "SpritesLibrary.SCircleSprite":
                                        SpritesLibrary.SCircleSprite sCircleSprite
                                            = new SpritesLibrary.SCircleSprite(area);
                                        sCircleSprite.Name = name;
                                        sCircleSprite.readXMLNode(reader);
                                        sprites.Add(sCircleSprite);
                                        break;

                                    case "SpritesLibrary.SwitchSprite":
                                        SpritesLibrary.SwitchSprite switchSprite
                                                = new SwitchSprite(area);
                                        switchSprite.Name = name;
                                        switchSprite.readXMLNode(reader);
                                        sprites.Add(switchSprite);
                                        break;

                                    case "SpritesLibrary.TableSprite":
                                        SpritesLibrary.TableSprite tableSprite =
                                                new SpritesLibrary.TableSprite(area,
                                            new TableSpriteData());
                                        tableSprite.Name = name;
                                        tableSprite.readXMLNode(reader);
                                        sprites.Add(tableSprite);
                                        break;

                                    case "SpritesLibrary.VariationSprite":
                                        SpritesLibrary.VariationSprite
                                                variationSprite =
                                            new SpritesLibrary.VariationSprite(area);
                                        variationSprite.Name = name;
                                        variationSprite.readXMLNode(reader);
                                        sprites.Add(variationSprite);
                                        break;

                                    case "SpritesLibrary.ViewSprite":
                                        SpritesLibrary.ViewSprite viewSprite =
                                            new SpritesLibrary.ViewSprite(area,
                                                new ViewSpriteData());
                                        viewSprite.Name = name;
                                        viewSprite.readXMLNode(reader);
                                        sprites.Add(viewSprite);
                                        break;

                                    case "SpritesLibrary.WCircleSprite":
                                        SpritesLibrary.WCircleSprite wCircleSprite
                                            = new SpritesLibrary.WCircleSprite(area);
                                        wCircleSprite.Name = name;
                                        wCircleSprite.readXMLNode(reader);
                                        sprites.Add(wCircleSprite);
                                        break;

                                    case "SpritesLibrary.WhileSprite":
                                        SpritesLibrary.WhileSprite whileSprite =
                                                new SpritesLibrary.WhileSprite(area);
                                        whileSprite.Name = name;
                                        whileSprite.readXMLNode(reader);
                                        sprites.Add(whileSprite);
                                        break;

                                    case "SpritesLibrary.CLBTableSprite":
                                        SpritesLibrary.CLBTableSprite clbSprite =
                                                new SpritesLibrary.CLBTableSprite(
                                            area);


                                        // CLBTableSprite gets its data object through setData,
                                        // where the other table-like sprites receive theirs in the
                                        // constructor.
                                        clbSprite.setData(new CLBTableSpriteData());

                                        clbSprite.Name = name;
                                        clbSprite.readXMLNode(reader);
                                        sprites.Add(clbSprite);
                                        break;

                                    case "SpritesLibrary.JoinSprite":
                                        SpritesLibrary.JoinSprite joinSprite =
                                                new SpritesLibrary.JoinSprite(area);
                                        joinSprite.Name = name;
                                        joinSprite.readXMLNode(reader);
                                        sprites.Add(joinSprite);
                                        break;
                                }
                            }
                            // Steps past the node the child left the reader on, so the next loop
                            // test sees the following sibling or End_sprites.
                            reader.Read(); // end tag element
                        }
                        break;
                }
                reader.Read();
            }

            // Runs only after every child is loaded, so getOperationSprite can find operation
            // sprites whatever their order in the file.
            this.performConnectionByNames();

        }

        /// <summary>
        /// Reattaches each FlowSprite and JoinSprite end to the operation sprite whose name matches
        /// its stored sourceName or destName. An end whose name matches nothing gets null. Types
        /// are matched exactly.
        /// </summary>
        private void performConnectionByNames()
        {
            foreach (Sprite sprite in this.sprites)
            {

                if (sprite.GetType().Equals(typeof(FlowSprite)))
                {
                    FlowSprite fSp = (FlowSprite)sprite;
                    // Only a flow's source end gets a fixed connection kind (NCON). Flow
                    // destinations and join ends keep whatever connection value they already had.
                    fSp.ps2.connection = PointSprite.Connection.NCON;
                    fSp.ps2.conSprite = this.getOperationSprite(fSp.sourceName);
                    fSp.ps3.conSprite = this.getOperationSprite(fSp.destName);
                }

                if (sprite.GetType().Equals(typeof(JoinSprite)))
                {
                    JoinSprite jSp = (JoinSprite)sprite;
                    jSp.ps2.conSprite = this.getOperationSprite(jSp.sourceName);
                    jSp.ps3.conSprite = this.getOperationSprite(jSp.destName);
                }
            }
        }

        /// <summary>
        /// Builds a new tree node that uses image index 4 both when selected and when not, then
        /// hands the page to the diagram's tree. area, area.diagram and its tree must all be set.
        /// </summary>
        public void addNodeToTree()
        {
            spriteNode = new SpriteTreeNode(
                 this.spriteName);
            spriteNode.ImageIndex = 4;
            spriteNode.SelectedImageIndex = 4;
            area.diagram.tree.addNewCore(this);
        }

        /// <summary>
        /// The child receives this page's area and runs its repair before it is appended on top.
        /// addPreparedSprite below does the same without repair.
        /// </summary>
        public void addSprite(Sprite sprite)
        {
            Sprite newSprite = sprite;

            newSprite.area = area;
            newSprite.repair();
            this.sprites.Add(newSprite);
        }

        /// <summary>
        /// Only the top-left corner is set; width and height are kept.
        /// </summary>
        public void addSprite(Sprite sprite, Point pos)
        {
            sprite.position.X = pos.X;
            sprite.position.Y = pos.Y;
            this.addSprite(sprite);
        }

        public void addPreparedSprite(Sprite sprite)
        {
            Sprite newSprite = sprite;

            newSprite.area = area;
            this.sprites.Add(newSprite);
        }

        public void addPreparedSprite(Sprite sprite, Point pos)
        {
            sprite.position.X = pos.X;
            sprite.position.Y = pos.Y;
            this.addPreparedSprite(sprite);
        }

        /// <summary>
        /// Clears any current selection, then wraps the first child equal to sprite in a
        /// RectGraberBorderDecoratorSprite at the same slot. The next Draw finds the wrapper and
        /// makes sprite active. Unwrapping first means the comparison is made against plain
        /// children.
        /// </summary>
        public void selectSprite(Sprite sprite)
        {
            this.unselectSelectedSprites();
            for (int i = 0; i < activeSprite.area.diagram.sprites.Count; i++)
            {
                if (this.sprites[i].Equals(sprite))
                {
                    sprites[i] = new RectGraberBorderDecoratorSprite(sprite);
                    break;
                }
            }
            this.area.Refresh();
        }

        /// <summary>
        /// Puts each decorated child's inner sprite back in its slot, keeping list order, then
        /// repaints. Any child whose IsDecorated is true is cast to DecoratorSprite, so every
        /// decorator kind is removed, not only selection borders.
        /// </summary>
        public void unselectSelectedSprites()
        {
            for (int i = 0; i < this.sprites.Count; i++)
            {
                if (this.sprites[i].IsDecorated())
                {
                    Sprite spriteResult =
                        ((DecoratorSprite)this.sprites[i]).sprite;
                    sprites[i] = spriteResult;
                }
            }

            this.area.Refresh();
        }


        /// <summary>
        /// Swaps oldSp for newSp in the same list slot and hands newSp the old node's index and
        /// parent so its tree node can take the same place. oldSp is marked deleted. For a table,
        /// its grids and the shared TableSprite.nameHeader, if present, are taken off the surface,
        /// and relations aimed at it move to newSp, which must then also be a TableSprite.
        /// </summary>
        public void replace(Sprite oldSp, Sprite newSp)
        {
            for (int i = 0; i < this.sprites.Count; i++)
            {
                if (this.sprites[i].Equals(oldSp))
                {
                    // Index and Parent are read before Remove, which detaches the node from its
                    // parent. oldSp.spriteNode must be non-null.
                    int oldSpIndex = oldSp.spriteNode.Index;
                    TreeNode oldSpParent = oldSp.spriteNode.Parent;
                    if (oldSp.spriteNode.TreeView != null)
                    {
                        oldSp.spriteNode.Remove();
                    }
                    oldSp.deleted = true;
                    if (oldSp.GetType().Equals(typeof(TableSprite)))
                    {
                        if (area.Controls.Contains(TableSprite.nameHeader))
                        {
                            area.Controls.Remove(TableSprite.nameHeader);
                        }
                        area.Controls.Remove(((TableSprite)oldSp).grid);
                        area.Controls.Remove(((TableSprite)oldSp).largegrid);
                        assignRelations((TableSprite)oldSp, (TableSprite)newSp);
                    }
                    newSp.area = area;
                    newSp.repair(oldSpIndex, oldSpParent);
                    sprites[i] = newSp;
                    break;
                }
            }

            this.area.Refresh();
        }

        /// <summary>
        /// Checks every RelationSprite on the page, decorators removed, and repoints either end
        /// whose target is oldTable to newTable.
        /// </summary>
        private void assignRelations(TableSprite oldTable, TableSprite newTable)
        {
            foreach (Sprite sprite in sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(RelationSprite)))
                {
                    RelationSprite rSp = (RelationSprite)sprite.getGarbedSprite();
                    // A relation with an unattached end has a null conSprite here, and that end
                    // is skipped.
                    if (rSp.ps2.conSprite != null && rSp.ps2.conSprite.Equals(oldTable))
                    {
                        rSp.ps2.conSprite = newTable;
                    }
                    if (rSp.ps3.conSprite != null && rSp.ps3.conSprite.Equals(oldTable))
                    {
                        rSp.ps3.conSprite = newTable;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps every child that is not already decorated, so calling this twice does not wrap any
        /// child twice.
        /// </summary>
        public void selectAllSprites()
        {
            for (int i = 0; i < activeSprite.area.diagram.sprites.Count; i++)
            {
                if (!this.sprites[i].IsDecorated())
                {
                    sprites[i] = new RectGraberBorderDecoratorSprite(sprites[i]);

                }
            }

            this.area.Refresh();

        }

        /// <summary>
        /// Deletes the page first; for a process page it also removes the process from views,
        /// invokes and reports, then deletes every child. Children are deleted from a copy made by
        /// addMembersOf, so the loop is not enumerating sprites while child Delete calls run.
        /// </summary>
        public override void Delete()
        {
            base.Delete();
            if (IsProcess)
            {
                process.deleteProcessInViews();
                process.deleteProcessInInvokes();
                process.deleteProcessInReports();
            }
            SpriteCollection coll = new SpriteCollection();
            coll.addMembersOf(sprites);
            foreach (Sprite sprite in coll)
            {
                sprite.Delete();
            }
        }

        /// <summary>
        /// Linear search for the first operationalConnectable child whose Name equals name. The
        /// unwrapped sprite is returned, or null when none matches. Name is read on the list entry
        /// itself, not on the unwrapped sprite.
        /// </summary>
        public Sprite getOperationSprite(string name)
        {
            foreach (Sprite s in sprites)
            {
                if (s.getGarbedSprite().operationalConnectable)
                {
                    if (s.Name.Equals(name))
                    {
                        return s.getGarbedSprite();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes SelectorSprite children, wrapped or not, from the list without calling Delete on
        /// them. They are gathered first so sprites is not changed while it is being enumerated.
        /// </summary>
        public void cleanDiagram()
        {
            SpriteCollection deletedSelectors = new SpriteCollection();
            foreach (Sprite sprite in sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(SelectorSprite)))
                {
                    deletedSelectors.Add(sprite);
                }
            }
            foreach (Sprite deletedSprite in deletedSelectors)
            {
                sprites.Remove(deletedSprite);
            }
        }

        /// <summary>
        /// Shows one modal message box for each VariationSprite with its name and Condition, and
        /// each box must be closed before the next appears.
        /// </summary>
        public void showVariationsConditions()
        {
            foreach (Sprite sprite in sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(VariationSprite)))
                {
                    MessageBox.Show(((VariationSprite)sprite.getGarbedSprite()).Name + " : "
                        + ((VariationSprite)sprite.getGarbedSprite()).Condition);
                }
            }
        }


        private void AddRelationalFieldToAnInstanceTable(Sprite i)
        {
        }



        /// <summary>
        /// A name is accepted only when it is not menu, passes isIdentifire and is not used by
        /// another page in the diagram's tree. The Name setter depends on this.
        /// </summary>
        public override bool checkName(string name)
        {
            if (name == "menu")
            {
                return false;
            }
            if (!isIdentifire(name))
            {
                return false;
            }
            if (!checkNameUniqueness(name))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Compares against every page that getAllFiles returns, skipping this page. Without an
        /// area every name counts as unique. Each returned entry must be a ContainerSprite for the
        /// foreach cast.
        /// </summary>
        protected override bool checkNameUniqueness(string name)
        {
            if (area != null)
            {
                foreach (ContainerSprite file in area.diagram.tree.getAllFiles())
                {
                    if (file.Name.Equals(name) && !file.Equals(this))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void testCodeModifires()
        {
        }

        /// <summary>
        /// Both sides are unwrapped, so a selected child is found by its plain sprite and the other
        /// way round. Returns -1 when it is absent.
        /// </summary>
        public int indexOf(Sprite sprite)
        {
            for (int i = 0; i < this.sprites.Count; i++)
            {
                if (this.sprites[i].getGarbedSprite().Equals(sprite.getGarbedSprite()))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects list entries whose unwrapped type is exactly LinkSprite. Entries are added as
        /// listed, so decorated ones stay wrapped in the result.
        /// </summary>
        public SpriteCollection getAllLinks()
        {
            SpriteCollection coll = new SpriteCollection();
            foreach (Sprite sprite in sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(LinkSprite)))
                {
                    coll.Add(sprite);
                }
            }
            return coll;
        }

        /// <summary>
        /// Returns the unwrapped LinkSprite with the given name, the first match in list order, or
        /// null when there is none.
        /// </summary>
        public LinkSprite getLink(string name)
        {
            foreach (Sprite sprite in sprites)
            {
                if (sprite.getGarbedSprite().GetType().Equals(typeof(LinkSprite)))
                {
                    if (((LinkSprite)sprite.getGarbedSprite()).Name.Equals(name))
                    {
                        return (LinkSprite)sprite.getGarbedSprite();
                    }
                }
            }
            return null;
        }
    }
}
