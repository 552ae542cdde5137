/*
 * Models a link between two table sprites: the source is the sprite connected at ps2 and the
 * destination the one at ps3, and each counts only when it is exactly a TableSprite. The link
 * holds its type, ordinal and direction, field mappings between the tables and their details, a
 * condition srcCond, and display names per language whose columns follow
 * Languages.LanguagesDataTable through event handlers. Draw re-registers the link with the tables'
 * data and records srcName and destName, which Delete and the rename and delete helpers compare
 * against. DoubleClick edits everything through LinkFrm and checks the condition via getErrors.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.FormulaEditor;
using System.Collections.Generic;
using System.Web;

namespace SpritesLibrary
{
    [Serializable]
    public class LinkSprite : ConnectionSprite
    {
        public enum LinkType
        {
            Direct,
            Remaining
        }
        public enum LinkOrdinal
        {
            OneToOne,
            OneToMany,
            ManyToOne,
            ManyToMany
        }
        public enum LinkDirection
        {
            Bi_Directional,
            Omni_directional
        }

        /// <summary>
        /// Shared by every instance and raised once per construction to build the default names
        /// Link1, Link2 and so on. Because it is static, it is not part of any instance's
        /// serialized state.
        /// </summary>
        private static int counter;
        private LinkType linkType;
        private LinkOrdinal linkOrdinal;
        private LinkDirection linkDirection;
        /// <summary>
        /// Field mappings between source and destination. Column 0 holds the source field as
        /// Entity.Field and column 1 holds the bare destination field name, which is the format the
        /// rename and delete helpers match on.
        /// </summary>
        public DataTable masterDatatable;
        /// <summary>
        /// Same layout as masterDatatable, but for the details tables. Draw empties it while either
        /// side has more than one details table.
        /// </summary>
        public DataTable detailsDataTable;
        /// <summary>
        /// Source field names that were ticked in the dialog's checked list; the entries come from
        /// the first column of the source table's datatable.
        /// </summary>
        public ArrayList LinkingPoints;
        /// <summary>
        /// One-row tables with one column per language, each named by the first cell of a
        /// Languages.LanguagesDataTable row. The single row holds the display name in each
        /// language.
        /// </summary>
        public DataTable sourcelanguageTable;
        public DataTable destlanguageTable;
        /// <summary>
        /// Boolean condition over source fields written as Ents.Table.Field tokens. getErrors
        /// checks it and the rename helpers rewrite it.
        /// </summary>
        public string srcCond = "";
        /// <summary>
        /// Name of the source data as of the last Draw (destName likewise for the destination); the
        /// helpers compare against these to decide which side a rename or deletion touches.
        /// </summary>
        public string srcName = "";
        private string destName = "";
        private string sourceDisplayName = "";
        private string destDisplayName = "";
        /// <summary>
        /// Set to false once Draw finds more than one details table on either side.
        /// </summary>
        public bool canMapDetails = true;
        /// <summary>
        /// Table data this link registered itself with during the last Draw. It is kept so the next
        /// Draw can unregister from exactly those before rebuilding.
        /// </summary>
        private SpriteDataCollection usedTablesData;

        public LinkSprite(DrawingSurface drawingSurface)
            : base(drawingSurface)
        {
            lineColor = Color.BlueViolet;

            LinkingPoints = new ArrayList();
            usedTablesData = new SpriteDataCollection();
            constructingDataTables();

            counter++;
            // Goes through the Name setter, so the default name is made unique among the diagram's
            // links.
            Name = "Link" + counter;
        }

        public override string Name
        {
            set
            {
                // When the name is taken, the suffixes _2, _3 and so on are tried in order. If
                // Link3 and Link3_2 both exist, Link3 becomes Link3_3.
                if (!this.checkName(value))
                {
                    int nameCounter = 2;
                    string name = value + "_" + nameCounter;
                    while (!this.checkName(name))
                    {
                        nameCounter++;
                        name = value + "_" + nameCounter;
                    }
                    spriteName = name;
                }
                else
                    spriteName = value;
            }
            get
            {
                return spriteName;
            }
        }

        public string SourceDisplayName
        {
            set
            {
                sourceDisplayName = value;
            }
            get
            {
                return sourceDisplayName;
            }
        }

        public string DestDisplayName
        {
            set
            {
                destDisplayName = value;
            }
            get
            {
                return destDisplayName;
            }
        }

        public LinkType Type
        {
            set
            {
                linkType = value;
            }
            get
            {
                return linkType;
            }
        }

        public LinkOrdinal Ordinal
        {
            set
            {
                linkOrdinal = value;
            }
            get
            {
                return linkOrdinal;
            }
        }

        public LinkDirection Direction
        {
            set
            {
                linkDirection = value;
            }
            get
            {
                return linkDirection;
            }
        }

        /// <summary>
        /// Numeric codes counting from 1 in declaration order: Direct is 1 and Remaining is 2. The
        /// final return 1 is reached only for a value outside the declared members, such as one
        /// cast from an integer.
        /// </summary>
        public int typeID
        {
            get
            {
                switch (linkType)
                {
                    case LinkType.Direct:
                        return 1;
                    case (LinkType.Remaining):
                        return 2;
                }

                return 1;
            }
        }

        /// <summary>
        /// Same scheme: OneToOne is 1 through ManyToMany, which is 4; any other value gives 1.
        /// </summary>
        public int ordinalID
        {
            get
            {
                switch (linkOrdinal)
                {
                    case LinkOrdinal.OneToOne:
                        return 1;
                    case LinkOrdinal.OneToMany:
                        return 2;
                    case LinkOrdinal.ManyToOne:
                        return 3;
                    case LinkOrdinal.ManyToMany:
                        return 4;
                }

                return 1;
            }
        }

        /// <summary>
        /// Same scheme: Bi_Directional is 1, Omni_directional is 2, and anything else is 1.
        /// </summary>
        public int directionID
        {
            get
            {
                switch (linkDirection)
                {
                    case LinkDirection.Bi_Directional:
                        return 1;
                    case LinkDirection.Omni_directional:
                        return 2;
                }

                return 1;
            }
        }

        /// <summary>
        /// Builds the empty mapping and language tables and hooks the language events; the
        /// constructor runs it.
        /// </summary>
        public void constructingDataTables()
        {
            masterDatatable = new DataTable("masterDatatable");
            DataColumn DSrcField = new DataColumn("MSrcField_col");
            DataColumn DDestField = new DataColumn("MDestField_col");
            DataColumn DNotes = new DataColumn("MNotes_col");
            masterDatatable.Columns.Add(DSrcField);
            masterDatatable.Columns.Add(DDestField);

            detailsDataTable = new DataTable("detailsDataTable");
            DataColumn MSrcField = new DataColumn("DSrcField_col");
            DataColumn MDestField = new DataColumn("DDestField_col");
            DataColumn MNotes = new DataColumn("DNotes_col");
            detailsDataTable.Columns.Add(MSrcField);
            detailsDataTable.Columns.Add(MDestField);

            sourcelanguageTable = new DataTable("SourceLanguageDataTable");
            // Languages.LanguagesDataTable must exist when a link is built, because its rows are
            // read here to name the columns.
            for (int i = 0; i < Languages.LanguagesDataTable.Rows.Count; i++)
            {
                DataColumn tmp = new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
                sourcelanguageTable.Columns.Add(tmp);
            }

            destlanguageTable = new DataTable("DestLanguageDataTable");
            for (int i = 0; i < Languages.LanguagesDataTable.Rows.Count; i++)
            {
                DataColumn tmp = new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
                destlanguageTable.Columns.Add(tmp);
            }

            // One empty string per language. Rows.Add copies the values into a new row, so both
            // tables can be filled from the same array.
            object[] arr = new object[sourcelanguageTable.Columns.Count];
            for (int i = 0; i < sourcelanguageTable.Columns.Count; i++)
            {
                arr[i] = "";
            }

            sourcelanguageTable.Rows.Add(arr);
            destlanguageTable.Rows.Add(arr);

            if (Languages.LanguagesDataTable != null)
            {
                // Keeps the language columns in step as languages are removed, added or renamed.
                Languages.LanguagesDataTable.RowDeleting += new DataRowChangeEventHandler(LanguagesDataTable_RowDeleting);
                Languages.LanguagesDataTable.RowChanged += new DataRowChangeEventHandler(LanguagesDataTable_RowChanged);
            }
        }

        /// <summary>
        /// Dragging a link does nothing, because this override leaves the sprite unchanged.
        /// </summary>
        public override void Move(int deltaX, int deltaY, Point point)
        {
        }

        public override void DoubleClick(Point point)
        {
            // The dialog is filled from the link's current state, and nothing is written back if
            // it closes with Cancel.
            LinkFrm linkFrm = new LinkFrm(this);
            linkFrm.nameTextBox.Text = spriteName;
            linkFrm.typeComboBox.SelectedIndex = linkFrm.typeComboBox.FindStringExact(Type.ToString());
            linkFrm.OrdinalComboBox.SelectedIndex = linkFrm.OrdinalComboBox.FindStringExact(Ordinal.ToString());
            linkFrm.DirectionComboBox.SelectedIndex = linkFrm.DirectionComboBox.FindStringExact(Direction.ToString());
            linkFrm.srcCondTextBox.Text = srcCond;
            linkFrm.txtSourceDisplayName.Text = SourceDisplayName;
            linkFrm.txtDestDisplayName.Text = DestDisplayName;
            linkFrm.linkingPointsCLB.Items.Clear();
            // Candidate linking points are the first-column values of the source table's rows, and
            // those already in LinkingPoints are ticked. LinkingPoints is later rebuilt from the
            // ticked items only, so entries not in the table, or all entries when the source is
            // not a table, are dropped on confirm.
            if (ps2.conSprite != null && ps2.conSprite.GetType().Equals(typeof(TableSprite)))
            {
                TableSprite tmpTS = (TableSprite)ps2.conSprite;
                for (int i = 0; i < tmpTS.datatable.Rows.Count; i++)
                {
                    linkFrm.linkingPointsCLB.Items.Add(tmpTS.datatable.Rows[i][0]);
                }
                foreach (object linkingPMember in LinkingPoints)
                {
                    if (linkFrm.linkingPointsCLB.Items.Contains(linkingPMember))
                    {

                        int index = linkFrm.linkingPointsCLB.Items.IndexOf(linkingPMember);
                        linkFrm.linkingPointsCLB.SetItemChecked(index, true);
                    }
                }

            }

            // The default-language cell replaces the plain display names set above.
            // constructingDataTables adds one row, so the plain properties show only if that row
            // is gone.
            if (sourcelanguageTable.Rows.Count > 0)
            {
                linkFrm.txtSourceDisplayName.Text = sourcelanguageTable.Rows[0][Languages.DefaultLanguage].ToString();
            }
            if (destlanguageTable.Rows.Count > 0)
            {
                linkFrm.txtDestDisplayName.Text = destlanguageTable.Rows[0][Languages.DefaultLanguage].ToString();
            }

            if (linkFrm.ShowDialog() == DialogResult.Cancel)
                return;

            // The Name setter may append a suffix if another link already uses the typed name.
            Name = linkFrm.nameTextBox.Text;
            // The combo text goes back through the setters below, which fall back to the first
            // enum member for unknown text.
            setType(linkFrm.typeComboBox.SelectedItem.ToString());
            setOrdinal(linkFrm.OrdinalComboBox.SelectedItem.ToString());
            setDirection(linkFrm.DirectionComboBox.SelectedItem.ToString());
            srcCond = linkFrm.srcCondTextBox.Text;
            SourceDisplayName = linkFrm.txtSourceDisplayName.Text;
            DestDisplayName = linkFrm.txtDestDisplayName.Text;
            LinkingPoints.Clear();
            foreach (object LP in linkFrm.linkingPointsCLB.CheckedItems)
            {
                LinkingPoints.Add(LP);
            }
            // The display names are also stored under the default language, so reopening the
            // dialog shows them again.
            sourcelanguageTable.Rows[0][Languages.DefaultLanguage] = linkFrm.txtSourceDisplayName.Text;
            destlanguageTable.Rows[0][Languages.DefaultLanguage] = linkFrm.txtDestDisplayName.Text;
            // If the condition has compile errors and the user chooses OK, the dialog reopens with
            // the saved values; choosing Cancel keeps them despite the errors. The point argument
            // is not used by this method, so an empty Point is passed.
            ArrayList errors = getErrors();
            if (errors.Count > 0 && MessageBox.Show(getErrorsString(errors) + ">>Please Modify Data to correct these errors.", "Errors", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
            {
                DoubleClick(new Point());
            }
        }

        /// <summary>
        /// Runs the base repair, then attaches the two language handlers again, as
        /// constructingDataTables does.
        /// </summary>
        public override void repair()
        {
            base.repair();
            if (Languages.LanguagesDataTable != null)
            {
                Languages.LanguagesDataTable.RowDeleting += new DataRowChangeEventHandler(LanguagesDataTable_RowDeleting);
                Languages.LanguagesDataTable.RowChanged += new DataRowChangeEventHandler(LanguagesDataTable_RowChanged);
            }
        }

        /// <summary>
        /// Returns ps2's connected sprite only when its runtime type is exactly TableSprite. A
        /// subclass or any other sprite gives null, and getDest does the same for ps3.
        /// </summary>
        public TableSprite getSource()
        {
            if (ps2.conSprite != null && ps2.conSprite.GetType().Equals(typeof(TableSprite)))
            {
                return (TableSprite)ps2.conSprite;
            }
            return null;
        }

        public TableSprite getDest()
        {
            if (ps3.conSprite != null && ps3.conSprite.GetType().Equals(typeof(TableSprite)))
            {
                return (TableSprite)ps3.conSprite;
            }
            return null;
        }

        /// <summary>
        /// Maps the dialog text back to the enum; any unknown text becomes Direct. setOrdinal and
        /// setDirection fall back to OneToOne and Bi_Directional in the same way.
        /// </summary>
        private void setType(string str)
        {
            switch (str)
            {
                case "Direct":
                    Type = LinkType.Direct;
                    break;
                case "Remaining":
                    Type = LinkType.Remaining;
                    break;
                default:
                    Type = LinkType.Direct;
                    break;
            }
        }

        private void setOrdinal(string str)
        {
            switch (str)
            {
                case "OneToOne":
                    Ordinal = LinkOrdinal.OneToOne;
                    break;
                case "OneToMany":
                    Ordinal = LinkOrdinal.OneToMany;
                    break;
                case "ManyToOne":
                    Ordinal = LinkOrdinal.ManyToOne;
                    break;
                case "ManyToMany":
                    Ordinal = LinkOrdinal.ManyToMany;
                    break;
                default:
                    Ordinal = LinkOrdinal.OneToOne;
                    break;
            }
        }

        private void setDirection(string str)
        {
            switch (str)
            {
                case "Bi_Directional":
                    Direction = LinkDirection.Bi_Directional;
                    break;
                case "Omni_directional":
                    Direction = LinkDirection.Omni_directional;
                    break;
                default:
                    Direction = LinkDirection.Bi_Directional;
                    break;
            }
        }

        /// <summary>
        /// Besides drawing, each paint rebuilds the link's registrations. It first removes itself
        /// from every table data it joined last time, then joins the current source and destination
        /// data and all their details, so reconnecting an end takes effect on the next paint.
        /// </summary>
        public override void Draw(Graphics graphics)
        {
            base.Draw(graphics);

            fillSuitableTringle(graphics, ps3, false);

            foreach (TableSpriteData data in usedTablesData)
            {
                data.LinkSprites.Remove(this);
            }
            usedTablesData.Clear();
            canMapDetails = true;

            if (getSource() != null)
            {
                TableSpriteData srcData = (TableSpriteData)getSource().getData();
                if (srcData != null)
                {
                    SpriteDataCollection srcDetailsData = getSource().getAllDetails();
                    srcData.LinkSprites.AddIfNotExists(this);
                    foreach (TableSpriteData data in srcDetailsData)
                    {
                        data.LinkSprites.AddIfNotExists(this);
                    }
                    usedTablesData.AddIfNotExist(srcData);
                    usedTablesData.addIfNotExistMembersOf(srcDetailsData);
                    // More than one details table on either side empties the details mapping and
                    // clears canMapDetails. The rename and delete helpers likewise handle details
                    // only when there is exactly one.
                    if (srcDetailsData.Count > 1)
                    {
                        canMapDetails = false;
                        detailsDataTable.Rows.Clear();
                    }
                    // Recorded so Delete and the helpers can match names. It stays empty until a
                    // Draw finds source table data.
                    srcName = srcData.name;
                }
            }
            if (getDest() != null)
            {
                TableSpriteData destData = (TableSpriteData)getDest().getData();
                if (destData != null)
                {
                    SpriteDataCollection destDetailsData = getDest().getAllDetails();
                    destData.LinkSprites.AddIfNotExists(this);
                    foreach (TableSpriteData data in destDetailsData)
                    {
                        data.LinkSprites.AddIfNotExists(this);
                    }
                    usedTablesData.AddIfNotExist(destData);
                    usedTablesData.addIfNotExistMembersOf(destDetailsData);
                    if (destDetailsData.Count > 1)
                    {
                        canMapDetails = false;
                        detailsDataTable.Rows.Clear();
                    }
                    destName = destData.name;
                }
            }
        }

        private void LanguagesDataTable_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Removes the column named by the deleted language's first cell from both tables,
            // which discards the display names stored under it.
            sourcelanguageTable.Columns.Remove(e.Row.ItemArray[0].ToString());
            destlanguageTable.Columns.Remove(e.Row.ItemArray[0].ToString());
        }

        private void LanguagesDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // RowChanged also fires when a row is modified, not only when it is added. Added rows
            // get a new column; a modified row renames its existing column.
            if (e.Action == DataRowAction.Add)
            {
                sourcelanguageTable.Columns.Add(e.Row.ItemArray[0].ToString());
                destlanguageTable.Columns.Add(e.Row.ItemArray[0].ToString());
            }
            else if (e.Action == DataRowAction.Change && e.Row.HasVersion(DataRowVersion.Original))
            {
                // The Original version holds the name from before the edit; renaming en to eng,
                // for example, keeps the text stored in that column. Rows added since the last
                // AcceptChanges have no Original version, which is why HasVersion is checked.
                string oldName = e.Row[0, DataRowVersion.Original].ToString();
                string newName = e.Row[0].ToString();
                if (sourcelanguageTable.Columns.Contains(oldName))
                    sourcelanguageTable.Columns[oldName].ColumnName = newName;
                if (destlanguageTable.Columns.Contains(oldName))
                    destlanguageTable.Columns[oldName].ColumnName = newName;
            }
        }

        /// <summary>
        /// The link is valid only when both ends are attached to sprites that are not deleted and
        /// both are exactly TableSprite.
        /// </summary>
        public override bool checkConnection()
        {
            if (ps2.conSprite == null || ps2.conSprite.deleted)
                return false;
            if (ps3.conSprite == null || ps3.conSprite.deleted)
                return false;
            if (ps2.conSprite.GetType().Equals(typeof(TableSprite)) && ps3.conSprite.GetType().Equals(typeof(TableSprite)))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Looks up the source and destination tables by the names recorded in the last Draw and
        /// removes this link from their data before the base deletion.
        /// </summary>
        public override void Delete()
        {
            TableSprite t = area.diagram.tree.getTable(srcName);
            if (t != null)
            {
                TableSpriteData tsd = (TableSpriteData)t.getData();
                if (tsd != null)
                {
                    tsd.LinkSprites.Remove(this);
                }
            }

            TableSprite tmp = area.diagram.tree.getTable(destName);
            if (tmp != null)
            {
                TableSpriteData tsd = (TableSpriteData)tmp.getData();
                if (tsd != null)
                {
                    tsd.LinkSprites.Remove(this);
                }
            }

            base.Delete();
        }

        /// <summary>
        /// Renaming the source entity rewrites column 0 of masterDatatable and the entity part of
        /// srcCond, then stops. Otherwise only the source's single details table is considered, and
        /// the destination's name is not handled here.
        /// </summary>
        public void replaceEntity(String oldEntityName, String newEntityName)
        {
            if (oldEntityName == srcName)
            {
                for (int j = 0; j < masterDatatable.Rows.Count; j++)
                {
                    // String.Replace works on substrings, so every occurrence of the old name
                    // inside a cell changes, not only its leading entity part.
                    masterDatatable.Rows[j][0] = masterDatatable.Rows[j][0].ToString().Replace(oldEntityName, newEntityName);
                }
                srcCond = replaceEntityInExpression(srcCond, oldEntityName, newEntityName);
                return;
            }
            SpriteDataCollection SDC = getSource().getAllDetails();
            if (SDC.Count == 1)
            {
                TableSpriteData detailsTable = (TableSpriteData)SDC[0];
                // The old name or the new name matching the details table leads to the same
                // rewrite, so the call works whether or not the details data already carries the
                // new name.
                if (oldEntityName == detailsTable.name)
                {
                    for (int j = 0; j < detailsDataTable.Rows.Count; j++)
                    {
                        detailsDataTable.Rows[j][0] = detailsDataTable.Rows[j][0].ToString().Replace(oldEntityName, newEntityName);
                    }
                }
                else if (newEntityName == detailsTable.name)
                {
                    for (int j = 0; j < detailsDataTable.Rows.Count; j++)
                    {
                        detailsDataTable.Rows[j][0] = detailsDataTable.Rows[j][0].ToString().Replace(oldEntityName, newEntityName);
                    }
                }
            }
        }

        /// <summary>
        /// Which mapping is touched depends on the entity. Source fields match column 0 as
        /// Entity.Field, destination fields match column 1 as the bare name, and details fields are
        /// handled only when the source has exactly one details table.
        /// </summary>
        public void deleteField(String entityName, String deletedField)
        {

            if (entityName == srcName)
            {

                if (LinkingPoints.Contains(deletedField))
                    LinkingPoints.Remove(deletedField);

                // Matching rows are collected first and deleted afterwards, because deleting a
                // newly added row removes it from Rows at once and would shift the indexes being
                // walked.
                ArrayList masterRowsToDelete = new ArrayList();
                for (int i = 0; i < masterDatatable.Rows.Count; i++)
                {
                    if (masterDatatable.Rows[i][0].Equals(entityName + "." + deletedField))
                        masterRowsToDelete.Add(masterDatatable.Rows[i]);
                }
                foreach (DataRow row in masterRowsToDelete)
                {
                    row.Delete();
                }
            }
            else if (entityName == destName)
            {
                ArrayList masterRowsToDelete = new ArrayList();
                for (int i = 0; i < masterDatatable.Rows.Count; i++)
                {
                    // The loop stops at the first match, so only one row is removed per call on
                    // this side.
                    if (masterDatatable.Rows[i][1].Equals(deletedField))
                    {
                        masterRowsToDelete.Add(masterDatatable.Rows[i]);
                        break;
                    }
                }
                foreach (DataRow row in masterRowsToDelete)
                {
                    row.Delete();
                }
            }//Check if a table (source or destination) has details;
            else
            {
                SpriteDataCollection SDC_src = getSource().getAllDetails();
                SpriteDataCollection SDC_dst = getDest().getAllDetails();
                if (SDC_src.Count == 1)
                {
                    TableSpriteData srcDetailsTable = (TableSpriteData)SDC_src[0];
                    if (entityName == srcDetailsTable.name)
                    {
                        ArrayList detailsRowsToDelete = new ArrayList();
                        for (int i = 0; i < detailsDataTable.Rows.Count; i++)
                        {
                            if (detailsDataTable.Rows[i][0].Equals(entityName + "." + deletedField))
                                detailsRowsToDelete.Add(detailsDataTable.Rows[i]);
                        }
                        foreach (DataRow row in detailsRowsToDelete)
                        {
                            row.Delete();
                        }
                    }
                    else if (SDC_dst.Count == 1)
                    {
                        // This destination-details branch is reached only when the source has
                        // exactly one details table and the entity is not that table.
                        TableSpriteData dstDetailsTable = (TableSpriteData)SDC_dst[0];
                        if (entityName == dstDetailsTable.name)
                        {
                            ArrayList detailsRowsToDelete = new ArrayList();
                            for (int i = 0; i < detailsDataTable.Rows.Count; i++)
                            {
                                if (detailsDataTable.Rows[i][1].Equals(deletedField))
                                {
                                    detailsRowsToDelete.Add(detailsDataTable.Rows[i]);
                                    break;
                                }

                            }
                            foreach (DataRow row in detailsRowsToDelete)
                            {
                                row.Delete();
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// srcCond is rewritten first, whatever the entity. The mapping tables are then updated on
        /// the side the entity belongs to, using the same cell formats as deleteField.
        /// </summary>
        public void replaceField(String entityName, String oldField, string newField)
        {
            srcCond = replaceFieldInExpression(srcCond, entityName, oldField, newField);
            if (entityName == srcName)
            {
                // Only the first matching linking point is replaced.
                for (int i = 0; i < LinkingPoints.Count; i++)
                {
                    if (LinkingPoints[i].Equals(oldField))
                    {
                        LinkingPoints[i] = newField;
                        break;
                    }
                }
                for (int i = 0; i < masterDatatable.Rows.Count; i++)
                {
                    if (masterDatatable.Rows[i][0].Equals(entityName + "." + oldField))
                    {
                        masterDatatable.Rows[i][0] = entityName + "." + newField;
                    }
                }

            }
            else if (entityName == destName)
            {
                for (int i = 0; i < masterDatatable.Rows.Count; i++)
                {
                    if (masterDatatable.Rows[i][1].Equals(oldField))
                    {
                        masterDatatable.Rows[i][1] = newField;
                    }
                }
            }
            else//change the field in the details datatable;
            {
                // As in deleteField, details renames apply only when the source has exactly one
                // details table, and the destination-details check is nested under that condition.
                SpriteDataCollection SDC_src = getSource().getAllDetails();
                SpriteDataCollection SDC_dst = getDest().getAllDetails();
                if (SDC_src.Count == 1)
                {
                    TableSpriteData srcDetailsTable = (TableSpriteData)SDC_src[0];
                    if (entityName == srcDetailsTable.name)
                    {
                        for (int i = 0; i < detailsDataTable.Rows.Count; i++)
                        {
                            if (detailsDataTable.Rows[i][0].Equals(entityName + "." + oldField))
                                detailsDataTable.Rows[i][0] = entityName + "." + newField;
                        }
                        return;
                    }
                    else if (SDC_dst.Count == 1)
                    {
                        TableSpriteData dstDetailsTable = (TableSpriteData)SDC_dst[0];
                        if (entityName == dstDetailsTable.name)
                        {

                            ArrayList detailsRowsToDelete = new ArrayList();
                            for (int i = 0; i < detailsDataTable.Rows.Count; i++)
                            {
                                if (detailsDataTable.Rows[i][1].Equals(oldField))
                                {
                                    detailsDataTable.Rows[i][1] = newField;
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Walks the expression token by token and copies it back, rewriting qualified names whose
        /// entity part equals oldEntityName. It handles Ents.Table.Field, with the entity in part
        /// 1, and Rets.X.Table.Field, with the entity in part 2. The prefix is matched in three
        /// spellings, but a rewritten token is written with Ents or Rets.
        /// </summary>
        public String replaceEntityInExpression(String expression, String oldEntityName, String newEntityName)
        {
            String[] strArr = tokenize(expression);
            String result = "";
            // Position in the original expression; this local hides the static name counter. After
            // each token, the single delimiter at that position is copied. For Ents.A.x>5 the
            // tokens are Ents.A.x and 5: after the first token counter is 8, the > is copied and
            // counter becomes 9. After 5 it reaches 10, the length, so the loop ends, giving
            // Ents.B.x>5 when A is renamed to B.
            int counter = 0;
            for (int i = 0; i < strArr.Length; i++)
            {
                if (!strArr[i].Equals(""))
                {
                    String[] strArr2 = strArr[i].Split('.');
                    int j = strArr2.Length;
                    if (j.Equals(3))//case Ents.PS.ID
                    {

                        if (strArr2[0].Equals("Ents") || strArr2[0].Equals("ents") || strArr2[0].Equals("ENTS"))
                        {
                            if (strArr2[1].Equals(oldEntityName))//change table name
                            {
                                result = result + "Ents." + newEntityName + "." + strArr2[2];

                            }
                            else
                            {
                                result += strArr[i];
                            }
                        }
                        else
                        {
                            result += strArr[i];
                        }
                    }
                    else if (strArr2.Length.Equals(4))//case Rets.Employees.FN.Id
                    {
                        if (strArr2[0].Equals("Rets") || strArr2[0].Equals("rets") || strArr2[0].Equals("RETS"))
                        {
                            if (strArr2[2].Equals(oldEntityName))//change table name
                            {
                                result = result + "Rets." + strArr2[1] + "." + newEntityName + "." + strArr2[3];

                            }
                            else
                            {
                                result += strArr[i];
                            }
                        }
                        else
                        {
                            result += strArr[i];
                        }
                    }
                    else
                    {
                        result += strArr[i];
                    }
                }
                counter += strArr[i].Length;
                if (counter >= expression.Length)
                    break;
                else
                {
                    result = result + expression[counter];
                    counter++;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits on whitespace, operators, parentheses and commas but not on dots, so qualified
        /// names such as Ents.Table.Field stay single tokens. Adjacent delimiters yield empty
        /// tokens, which the rewriters skip while still copying the delimiter.
        /// </summary>
        public String[] tokenize(String expression)
        {
            char[] delimiters = new char[] { ' ', '\t', '\n', '+', '-', '*', '/', '%', '>', '<', '=', '&', '|', '!', '(', ')', ',' };
            return expression.Split(delimiters);
        }

        /// <summary>
        /// Same walk as replaceEntityInExpression, but a token is rewritten only when its entity
        /// part equals entityName and its last part equals oldField. With entity Emp, oldField Id
        /// and newField Code, Ents.Emp.Id&gt;0 becomes Ents.Emp.Code&gt;0.
        /// </summary>
        public String replaceFieldInExpression(String expression, String entityName, String oldField, String newField)
        {
            String[] strArr = tokenize(expression);
            String result = "";
            int counter = 0;
            for (int i = 0; i < strArr.Length; i++)
            {
                if (!strArr[i].Equals(""))
                {
                    String[] strArr2 = strArr[i].Split('.');
                    int j = strArr2.Length;
                    if (j.Equals(3))//case Ents.PS.ID
                    {
                        if (strArr2[0].Equals("Ents") || strArr2[0].Equals("ents") || strArr2[0].Equals("ENTS"))
                        {
                            if (strArr2[1].Equals(entityName) && strArr2[2].Equals(oldField))//change Field field
                            {
                                result = result + "Ents." + entityName + "." + newField;
                            }
                            else
                            {
                                result += strArr[i];
                            }
                        }
                        else
                        {
                            result += strArr[i];
                        }
                    }
                    else if (strArr2.Length.Equals(4))//case Rets.Employees.FN.Id
                    {
                        if (strArr2[0].Equals("Rets") || strArr2[0].Equals("rets") || strArr2[0].Equals("RETS"))
                        {
                            if (strArr2[2].Equals(entityName) && strArr2[3].Equals(oldField))//change Field field
                            {
                                result = result + "Rets." + strArr2[1] + "." + entityName + "." + newField;

                            }
                            else
                            {
                                result += strArr[i];
                            }
                        }
                        else
                        {
                            result += strArr[i];
                        }
                    }
                    else
                    {
                        result += strArr[i];
                    }
                }
                counter += strArr[i].Length;
                if (counter >= expression.Length)
                    break;
                else
                {
                    result = result + expression[counter];
                    counter++;
                }
            }
            return result;
        }

        /// <summary>
        /// Deleting the source or destination itself leaves the mappings untouched. A deleted
        /// details table empties detailsDataTable. It is matched against the source's single
        /// details table first, then against the destination's, but only when the source has
        /// exactly one.
        /// </summary>
        public void deleteEntity(String entityName)
        {

            if (entityName == srcName || entityName == destName)
                return;
            else//Check if a table (source or destination) has details;
            {
                SpriteDataCollection SDC_src = getSource().getAllDetails();
                SpriteDataCollection SDC_dst = getDest().getAllDetails();
                if (SDC_src.Count == 1)
                {
                    TableSpriteData srcDetailsTable = (TableSpriteData)SDC_src[0];
                    if (entityName == srcDetailsTable.name)
                    {
                        detailsDataTable.Rows.Clear();
                        return;
                    }
                    else if (SDC_dst.Count == 1)
                    {
                        TableSpriteData dstDetailsTable = (TableSpriteData)SDC_dst[0];
                        if (entityName == dstDetailsTable.name)
                        {
                            detailsDataTable.Rows.Clear();
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds a node named after the table with one child per row of largetable. It also appends
        /// a variable name Ents_Table_Field and its C# type name to the two lists, so index i in
        /// VarsList and typesList describes the same field.
        /// </summary>
        public void PrepareNodes(TableSprite ts, ref System.Windows.Forms.TreeNode BE_Node, ref System.Collections.ArrayList VarsList, ref System.Collections.ArrayList typesList)
        {
            System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode(ts.Name);

            for (int j = 0; j < ts.largetable.Rows.Count; j++)
            {

                tn1.Nodes.Add(ts.largetable.Rows[j][0].ToString());
                VarsList.Add("Ents" + "_" + ts.Name + "_" + ts.largetable.Rows[j][0].ToString());
                typesList.Add(GetSystemDataType(ts.largetable.Rows[j]["Type"].ToString()));
            }
            BE_Node.Nodes.Add(tn1);
        }

        /// <summary>
        /// Translates a column type name into the C# type text used for the formula's variables;
        /// SmallInteger, for example, becomes System.Int16. Image and unknown names become string.
        /// </summary>
        private string GetSystemDataType(string dataType)
        {
            switch (dataType)
            {
                case "String": return "string";

                case "Bit": return "int";

                case "Integer": return "int";

                case "BigInteger": return "long";

                case "SmallInteger": return "System.Int16";

                case "DateTime": return "DateTime";
                case "Date": return "DateTime";
                case "Time": return "DateTime";

                case "Float": return "double";

                case "Image": return "string";


                default:
                    return "string";
            }
        }

        /// <summary>
        /// Compiles srcCond as a bool formula over the source table's fields and returns the
        /// compiler error texts. An empty condition, or one that compiles without errors, gives an
        /// empty list.
        /// </summary>
        public override ArrayList getErrors()
        {
            ArrayList names = new ArrayList();
            SpritesLibrary.FormulaEditor.FormulaEditorFrm formulaEditor;
            CompilerErrorCollection cec;
            if (srcCond != "")
            {
                System.Windows.Forms.TreeNode BE_Node = new System.Windows.Forms.TreeNode("Ents");
                System.Collections.ArrayList VarsList = new System.Collections.ArrayList();
                System.Collections.ArrayList typesList = new System.Collections.ArrayList();

                PrepareNodes(getSource(), ref BE_Node, ref VarsList, ref typesList);

                formulaEditor = new FormulaEditorFrm(null, BE_Node, null, null, VarsList, typesList, "VariationLinks", "bool");
                cec = formulaEditor.getErrorsInFormula(srcCond, "VariationLinks", "bool");

                foreach (CompilerError error in cec)
                {
                    names.Add(error.ErrorText);
                }

            }
            return names;
        }

        /// <summary>
        /// A name is rejected only if another link in the diagram already uses it; the link itself
        /// never conflicts. With no area, every name is accepted.
        /// </summary>
        public override bool checkName(String name)
        {
            if (area != null)
            {
                foreach (LinkSprite link in area.diagram.tree.getAllLinks())
                {
                    if (link.Name.Equals(name) && link != this)
                        return false;
                }
            }
            return true;
        }

    }


}
