/*
 * Draws a MyDataSet with GDI+ as plain tables, as parent/child blocks for an active relation, or
 * as padded text handed page by page to a Text object, and also writes each table into a Word
 * document. The one-shot write picks the relation or non-relation drawing path by whether
 * mds.activeRelation is null, and both paths walk down the page one LineHeight at a time, with
 * LineHeight from getLongestHeight. The paged write keeps its Text in fields between calls, so a
 * print run must be called repeatedly until it returns false before the next run starts. While
 * drawing, header positions are written back into the MyColumn objects, and in the relation path
 * cell rectangles are collected into mds.tempParentPos and mds.tempChildPos.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using Word = Microsoft.Office.Interop.Word;

namespace ReportsLibrary
{
    /// <summary>
    /// Represent the MDS Writing mechanism in NormalStyle.
    /// </summary>
    public class NormalMDSWritingStyle:MDSWritingStyle
    {
        /// <summary>
        /// Number of characters each cell is padded to in getOutputString; spaces doubles the
        /// shortfall, so with 15 the header "Name" is followed by spaces(11), which is 22 spaces.
        /// </summary>
        public int columnWidth = 15;

        /// <summary>
        /// True means the next paged write must build a new Text from the dataset; it is set back
        /// to true once drawing reports no more pages.
        /// </summary>
        protected bool firstTime = true; 
        /// <summary>
        /// The Text built on the first call of a print run, reused by every later page call of that
        /// run.
        /// </summary>
        protected Text text;    
        protected int currentPart;
        protected int currentTable;
        protected int currentRow;
        protected Point currentPos;
        protected Rectangle titleRect;
        protected int parts;
        protected int partCells;
        protected int LineHeight;
        protected bool relatedTablesPartCompleted;
        /// <summary>
        /// Set in writeRelatedTables to the relation's first child column; child headers and child
        /// cells for this column are skipped, since under the relation its values match the parent
        /// key already shown.
        /// </summary>
        protected DataColumn relationColumn;

        /// <summary>
        /// Draws the MDS data on the given graphics and having the print orientation.
        /// after writing a table, it goes to the next line (MDS Structure).
        /// </summary>
        public override void write(MyDataSet mds, Graphics graphics, int pageWidth)
        {
            // Neither path looks at a page height, so this overload draws everything in one pass
            // starting at mds.position.
            if (mds.activeRelation == null)
                performWritingWithoutRelations(mds, graphics, pageWidth); 
            else performWritingWithRelation(mds, graphics, pageWidth);
        }

        
        /// <summary>
        /// Prints the MDS page by page as text: every table's name, headers and rows, the cells
        /// padded to columnWidth (getOutputString). Returns true while more pages are needed.
        /// </summary>
        public override bool write(MyDataSet mds, Graphics graphics, int pageWidth, int pageHeight)
        {
            // Only the first call of a print run builds the string; later page calls reuse the
            // same Text instead of rebuilding it from the dataset.
            if (firstTime)
            {
                text = new Text(getOutputString(mds), mds.font, mds.alignment, mds.color);
                text.position = mds.position;
                firstTime = false;
            }
            // The result of Text.Draw is passed straight through as "more pages needed".
            if (text.Draw(graphics, this, pageWidth, pageHeight))
                return true;
            // Resetting here makes the next print run rebuild the text from the dataset's current
            // contents.
            firstTime = true;
            return false;
        }

        /// <summary>
        /// Collects the dataset's tables minus the relation's parent and child, then draws the
        /// parent/child layout through writeRelatedTables.
        /// </summary>
        private void performWritingWithRelation(MyDataSet mds, Graphics graphics, int pageWidth)
        {
            DataTablesCollection tablesCollection = new DataTablesCollection();
            foreach (DataTable dTable in mds.dataset.Tables)
                tablesCollection.Add(dTable);
            tablesCollection.Remove(mds.activeRelation.ParentTable);
            tablesCollection.Remove(mds.activeRelation.ChildTable);
 
            //relation writing
            writeRelatedTables(mds, graphics, pageWidth);
        }

        /// <summary>
        /// For each parent row, draws one block: the parent table name, the parent column names
        /// followed by ":- ", that row's values, the child table name in a shaded box, child
        /// headers, the matching child rows with vertical cell lines, and closing rules. A block
        /// takes 11 + k lines for k child rows, so 3 child rows at LineHeight 16 take 14 * 16 = 224
        /// pixels.
        /// </summary>
        private void writeRelatedTables(MyDataSet mds, Graphics graphics, int pageWidth)
        {
            Font font = mds.font;
            Pen pen = new Pen(mds.color);
            SolidBrush solidBrush = new SolidBrush(mds.color);
            SolidBrush backSolidBrush = new SolidBrush(Color.LightGray);

            StringFormat format = mds.Format;
            // Point is a struct, so this is a copy: moving position never changes mds.position,
            // which stays the left margin that X is reset to after each row.
            Point position = mds.position;
            // This local hides the LineHeight field. Every row uses the tallest font height in the
            // dataset, so rows drawn with different column fonts do not overlap.
            int LineHeight = getLongestHeight(mds);

            StringFormat titleFormat = new StringFormat(mds.Format);
            titleFormat.Alignment = StringAlignment.Center;
            // Starts two lines tall at the dataset origin. Its Y moves in step with position, and
            // its Width is replaced in each block by the sum of the column widths.
            Rectangle titleRect = new Rectangle(mds.position.X, mds.position.Y
                                                     , pageWidth, LineHeight * 2);
            Font titleFont = tryBold(font);
            titleFont = new Font(titleFont.FontFamily, font.Size * 2, titleFont.Style);
            Font printFont = tryBold(font);
            // Bold at 1.5 times the base size; used for the child table name in its shaded box.
            printFont = new Font(printFont.FontFamily, (float)(font.Size * 1.5), printFont.Style);
            Font secondaryTitleFont = tryBold(font);
            // Cleared so the lists hold only rectangles from this drawing pass; every parent block
            // then appends to them.
            mds.tempParentPos.Clear();
            mds.tempChildPos.Clear();
            
            DataTable parentTable = mds.activeRelation.ParentTable;
            int parentIndex = mds.dataset.Tables.IndexOf(parentTable);
            // tabelsColumns is indexed in parallel with dataset.Tables, so the table's index finds
            // its column formatting.
            ColumnsCollection parentColumnsCollection = (ColumnsCollection)mds.tabelsColumns[parentIndex];

            DataTable childTable = mds.activeRelation.ChildTable;
            int childIndex = mds.dataset.Tables.IndexOf(childTable);
            ColumnsCollection childColumnsCollection = (ColumnsCollection)mds.tabelsColumns[childIndex];

            // Only the first child column of the relation is taken, even when the relation spans
            // several columns.
            relationColumn = mds.activeRelation.ChildColumns[0];
            foreach (DataRow parentRow in parentTable.Rows)
            {
                // The parent block width is the sum of all parent column widths, and the parent
                // header fonts are italic versions of each column's font.
                int width = 0;
                ArrayList columnParentFonts = new ArrayList();
                foreach (MyColumn pColumn in parentColumnsCollection)
                {
                    secondaryTitleFont = tryItalic(pColumn.font);
                    columnParentFonts.Add(secondaryTitleFont);
                    width += pColumn.Width;
                }

                // With no columns, or only zero widths, the title area falls back to 200 pixels so
                // the centered name still has room.
                if (width == 0)
                    width = 200;

                titleRect.Width = width;

                #region table name
                //Parent table name
                graphics.DrawString(parentTable.TableName, tryBold(font), solidBrush, titleRect
                                                    , titleFormat);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                int y = position.Y;
                //first \n.
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;

                #region parent column and row
                // Column x of the collection is paired with parentTable.Columns[x] by position.
                // Each header's top-left is stored back into its MyColumn, and its rectangle goes
                // to tempParentPos.
                for (int x = 0; x < parentColumnsCollection.Count; x++)
                {
                    parentColumnsCollection[x].position.Y = position.Y;
                    parentColumnsCollection[x].position.X = position.X;
                    Rectangle cellRect = getCellBounds(position, parentColumnsCollection[x].Width, LineHeight);
                    graphics.DrawString(parentTable.Columns[x].ColumnName + " :- ",
                        (Font)columnParentFonts[x], parentColumnsCollection[x].brush,
                        cellRect, format);
                    position.X += parentColumnsCollection[x].Width;
                    mds.tempParentPos.Add(cellRect);
                }
                position.X = mds.position.X;
                position.Y += LineHeight;
                titleRect.Y += LineHeight;

                //Parent Data
                for (int x = 0; x < parentColumnsCollection.Count; x++)
                {
                    Rectangle cellRect = getCellBounds(position, parentColumnsCollection[x].Width, LineHeight);
                    // The value is read by column position. A DBNull value converts to an empty
                    // string.
                    String data = parentRow.ItemArray.GetValue(x).ToString();
                    graphics.DrawString(data, parentColumnsCollection[x].font, parentColumnsCollection[x].brush, cellRect
                                          , parentColumnsCollection[x].Format);
                    position.X += parentColumnsCollection[x].Width;
                    // Value cells are appended after the header cells, so each parent block adds
                    // 2n rectangles for n parent columns.
                    mds.tempParentPos.Add(cellRect);
                }
                position.X = mds.position.X;
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                #endregion
                #endregion

                #region child column and row
                // The child width leaves out the relation column, so the shaded title and rules
                // span only the columns actually drawn.
                width = 0;
                ArrayList columnChildFonts = new ArrayList();
                foreach (MyColumn cColumn in childColumnsCollection)
                {
                    secondaryTitleFont = tryBold(cColumn.font);
                    columnChildFonts.Add(secondaryTitleFont);
                    // index(cColumn) is used to pick the childTable column that this MyColumn is
                    // compared against.
                    if (childTable.Columns[childColumnsCollection.index(cColumn)] != relationColumn)
                        width += cColumn.Width;
                }

                if (width == 0)
                    width = 200;

                titleRect.Width = width;

                // Unlike the parent name, the child name gets a light gray fill and an outline
                // before the centered text is drawn.
                graphics.FillRectangle(backSolidBrush, titleRect);
                graphics.DrawRectangle(pen, titleRect);
                graphics.DrawString(childTable.TableName, printFont, solidBrush, titleRect
                                                    , titleFormat);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;

                //first \n.
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                foreach (MyColumn cColumn in childColumnsCollection)
                {
                    if (childTable.Columns[childColumnsCollection.index(cColumn)] != relationColumn)
                    {
                        cColumn.position.Y = position.Y;
                        cColumn.position.X = position.X;
                        Rectangle cellRect = getCellBounds(position, cColumn.Width, LineHeight);
                        graphics.DrawString(childTable.Columns[childColumnsCollection.index(cColumn)].ColumnName,
                            (Font)columnChildFonts[childColumnsCollection.index(cColumn)], cColumn.brush,
                                cellRect, format);

                        // The left and right cell edges run from the header top to one line below
                        // its bottom, reaching the separator rule drawn next.
                        graphics.DrawLine(pen, cellRect.Location, new Point(cellRect.Left, cellRect.Bottom + LineHeight));
                        graphics.DrawLine(pen, new Point(cellRect.Right, cellRect.Top),
                                                          new Point(cellRect.Right, cellRect.Bottom + LineHeight));
                        position.X += cColumn.Width;
                        mds.tempChildPos.Add(cellRect);
                    }
                }

                position.X = mds.position.X;
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                // The separator sits half a line below the header row and is as wide as the child
                // columns.
                graphics.DrawLine(pen, new Point(position.X, position.Y + LineHeight / 2)
                  , new Point(position.X + (titleRect.Width), position.Y + LineHeight / 2));
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;

                #region childData
                // These are the childTable rows linked to this parent row through the relation. An
                // empty array leaves only the headers and rules for this parent.
                DataRow[] childRows = parentRow.GetChildRows(mds.activeRelation);
                for (int i = 0; i < childRows.Length; i++)
                {
                        for (int j = 0; j < childColumnsCollection.Count; j++)
                        {
                            // Here j indexes the collection and childTable.Columns directly,
                            // rather than going through index() as the header loop does.
                            if (childTable.Columns[j] != relationColumn)
                            {
                                Rectangle cellRect = getCellBounds(position, childColumnsCollection[j].Width, LineHeight);
                                String data = childRows[i].ItemArray.GetValue(j).ToString();
                                graphics.DrawString(data, childColumnsCollection[j].font, childColumnsCollection[j].brush, cellRect
                                                  , childColumnsCollection[j].Format);
                                // Each child cell draws its own left and right edges two lines
                                // tall, so consecutive rows form continuous vertical lines.
                                graphics.DrawLine(pen, cellRect.Location, new Point(cellRect.Left, cellRect.Bottom + LineHeight));
                                graphics.DrawLine(pen, new Point(cellRect.Right, cellRect.Top),
                                                            new Point(cellRect.Right, cellRect.Bottom + LineHeight));
                                position.X += childColumnsCollection[j].Width;
                                mds.tempChildPos.Add(cellRect);
                            }
                        }
                    position.X = mds.position.X;
                    position.Y += LineHeight;
                    titleRect.Y += LineHeight;
                }

                // Skips a line, rules under the child rows, then leaves two blank lines before the
                // next parent block.
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                graphics.DrawLine(pen, position.X, position.Y , position.X + (titleRect.Width), position.Y);
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// Draws the dataset name at double size centered across pageWidth, then each table as a
        /// shaded name box, bold headers, a separator rule, its rows and a border. A table with r
        /// rows takes r + 6 lines below the dataset title.
        /// </summary>
        private void performWritingWithoutRelations(MyDataSet mds, Graphics graphics, int pageWidth)
        {
            Font font = mds.font;
            Pen pen = new Pen(mds.color);
            SolidBrush solidBrush = new SolidBrush(mds.color);
            SolidBrush backSolidBrush = new SolidBrush(Color.LightGray);

            StringFormat format = mds.Format;
            Point position = mds.position;
            int LineHeight = getLongestHeight(mds);

            StringFormat titleFormat = new StringFormat(mds.Format);
            titleFormat.Alignment = StringAlignment.Center;
            Rectangle titleRect = new Rectangle(mds.position.X, mds.position.Y
                                                     , pageWidth, LineHeight * 2);
            Font titleFont = tryBold(font); 
            titleFont = new Font(titleFont.FontFamily, font.Size * 2, titleFont.Style);
            Font printFont = tryBold(font);
            printFont = new Font(printFont.FontFamily, (float)(font.Size * 1.5), printFont.Style);
            Font secondaryTitleFont = tryBold(font); 

            graphics.DrawString(mds.dataset.DataSetName, titleFont, solidBrush
                                                            , titleRect
                                                            , titleFormat);
            // The dataset title takes two lines, followed by one blank line.
            position.Y += LineHeight * 2;
            titleRect.Y += LineHeight * 2;
            // Each table title box is two lines tall, covering the name line and the blank line
            // that the position skips after it.
            titleRect.Height = LineHeight * 2;
            graphics.DrawString("\n", font, solidBrush, position, format);
            position.Y += LineHeight;
            titleRect.Y += LineHeight;

            int tablesNum = mds.dataset.Tables.Count;
            for (int t = 0; t < tablesNum; t++)
            {
                position.X = mds.position.X;
                DataTable table = mds.dataset.Tables[t];
                ColumnsCollection columns = (ColumnsCollection)mds.tabelsColumns[t];

                int width = 0;
                ArrayList columnsFonts = new ArrayList();
                // Here the title width is the plain sum of column widths; unlike the relation
                // path, there is no 200-pixel fallback.
                foreach (MyColumn column in (ColumnsCollection)mds.tabelsColumns[t])
                {
                    secondaryTitleFont = tryBold(column.font);
                    columnsFonts.Add(secondaryTitleFont);
                    width += column.Width;
                }
               
                titleRect.Width = width;

                //tables names
                graphics.FillRectangle(backSolidBrush, titleRect);
                graphics.DrawRectangle(pen, titleRect);
                graphics.DrawString(table.TableName, printFont, solidBrush, titleRect
                                                    , titleFormat);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                int y = position.Y;
                //first \n.
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;


                int rowsNum = table.Rows.Count;
                int columnsNum = table.Columns.Count;



                // Header positions are stored in each MyColumn because the border drawing after
                // the rows reads them back.
                for (int j = 0; j < columnsNum; j++)
                {
                    columns[j].position.Y = position.Y;
                    columns[j].position.X = position.X;
                    Rectangle cellRect = getCellBounds(position, columns[j].Width, LineHeight);
                    graphics.DrawString(table.Columns[j].ColumnName
                       , (Font)columnsFonts[j], columns[j].brush, cellRect, format);
                    position.X += columns[j].Width;
                }
                position.X = mds.position.X;
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                // Rule half a line below the header row, spanning the table's full column width.
                graphics.DrawLine(pen, new Point(position.X, position.Y + (LineHeight / 2))
                    , new Point(position.X + titleRect.Width, position.Y + (LineHeight / 2)));
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;

                // Cells are read by column position, with columns[j] supplying the font, brush and
                // format of the j-th DataTable column.
                for (int i = 0; i < mds.dataset.Tables[t].Rows.Count; i++)
                {
                    for (int j = 0; j < columnsNum; j++)
                    {
                        Rectangle cellRect = getCellBounds(position, columns[j].Width, LineHeight);
                        String data = mds.dataset.Tables[t].Rows[i].ItemArray.GetValue(j).ToString();
                        graphics.DrawString(data, columns[j].font, columns[j].brush, cellRect
                                              , columns[j].Format);
                        position.X += columns[j].Width;
                    }
                    position.X = mds.position.X;
                    position.Y += LineHeight;
                    titleRect.Y += LineHeight;
                }

                position.Y += LineHeight;
                titleRect.Y += LineHeight;
                for (int j = 0; j < columnsNum; j++)
                {
                    // The vertical rules cover the header row, the separator line and every data
                    // row: with 4 rows and LineHeight 16, Height is (4 + 2) * 16 = 96.
                    columns[j].Height = (mds.dataset.Tables[t].Rows.Count + 2) * LineHeight;
                    graphics.DrawLine(pen, columns[j].topPoint, columns[j].bottomPoint);
                }
                // Right border at the last column's right edge, running down from its stored
                // header top by its Height.
                Point x1 = new Point(columns[columnsNum - 1].position.X +
                                    columns[columnsNum - 1].Width,
                                        columns[columnsNum - 1].position.Y);

                Point y1 = new Point(x1.X, x1.Y + columns[columnsNum - 1].Height);
                graphics.DrawLine(pen, x1, y1);
                // Bottom rule from the first column's bottomPoint, across the full table width.
                graphics.DrawLine(pen, columns[0].bottomPoint,
                    new Point(columns[0].bottomPoint.X + titleRect.Width,
                                                columns[0].bottomPoint.Y));
                // Blank line between tables; X is reset at the top of the next iteration.
                graphics.DrawString("\n", font, solidBrush, position, format);
                position.Y += LineHeight;
                titleRect.Y += LineHeight;
            }
        }


        /// <summary>
        /// A rectangle of one line height at pos; text drawn into it is laid out within that
        /// column's width.
        /// </summary>
        protected Rectangle getCellBounds(Point pos, int ColumnWidth, int LineHeight)
        {
            return new Rectangle(pos.X, pos.Y, ColumnWidth ,LineHeight);
        }

        /// <summary>
        /// Get a string that contains all the data
        /// of the MDS after adding the apropriate white spaces
        /// to be diplayed correctly.
        /// The white spaces calculated based on the column width.
        /// </summary>
        protected string getOutputString(MyDataSet mds)
        {
            // The output has each table's name followed by "  :", a header line of padded column
            // names, and one padded line per row, with three blank lines after all tables.
            int tablesNum = mds.dataset.Tables.Count;
            Font font = mds.font;
            SolidBrush solidBrush = new SolidBrush(mds.color);
            StringFormat format = mds.Format;
            string output = "";

            //For all tables.
            for (int t = 0; t < tablesNum; t++)
            {
                //fill the Table String corresponded with every Table.
                DataTable table = mds.dataset.Tables[t];
                output += table.TableName + "  :\n";

                int rowsNum = table.Rows.Count;
                int columnsNum = table.Columns.Count;

                // A name or value of 15 characters or more gets a zero or negative count and no
                // padding, so the next cell follows it directly.
                for (int j = 0; j < columnsNum; j++)
                    output += table.Columns[j].ColumnName
                             + spaces(columnWidth - table.Columns[j].ColumnName.Length);
                output += "\n";

                for (int i = 0; i < rowsNum; i++)
                {
                    for (int j = 0; j < columnsNum; j++)
                    {
                        String data = mds.dataset.Tables[t].Rows[i].ItemArray.GetValue(j).ToString();
                        // Example: with columnWidth 15, the value "42" gets spaces(13), which is
                        // 26 spaces, for 28 characters in all.
                        output += data + spaces(columnWidth - data.Length);
                    }
                    output += "\n";
                }
            }
            // Trailing newlines added once, after the last table.
            output += "\n\n\n";
            return output;
        }

        /// <summary>
        /// Same cell padding as the dataset version, but only the data rows: no table name, no
        /// header line and no trailing blank lines.
        /// </summary>
        protected string getOutputString(DataTable table)
        {
            string output = "";
            int rowsNum = table.Rows.Count;
            int columnsNum = table.Columns.Count;
          
            for (int i = 0; i < rowsNum; i++)
            {
                for (int j = 0; j < columnsNum; j++)
                {
                    String data = table.Rows[i].ItemArray.GetValue(j).ToString();
                    output += data + spaces(columnWidth - data.Length);
                }
                output += "\n";
            }
            return output;
        }



        #region private methods

        /// <summary>
        /// A count of 3 yields 6 spaces; zero or a negative count yields an empty string because
        /// the loop never runs.
        /// </summary>
        protected string spaces(int count)
        {
            string spc = "";
            //Fixing count to the right number of white spaces.
            count = (2 * count);
            for (int i = 1; i <= count; i++)
                spc += " ";
            return spc;
        }

        /// <summary>
        /// Counts lines as the number of newline characters plus one, so "a\nb\n" gives 3 and ""
        /// gives 0. A null string throws on its first line.
        /// </summary>
        protected int LinesCount(string str)
        {
            int ans = 1, i = 0, size = str.Length, len = str.Length;

            if (str.Equals(""))
                return 0;
            while (i < str.Length)
            {
                // size is the number of characters left after i, which keeps the IndexOf search
                // inside the string. Trace for "a\nb\n": finds 1, then 3, then i reaches 4 and the
                // loop ends with ans 3.
                i = str.IndexOf("\n", i, size);
                if (i == -1)
                {
                    break;
                }
                i++;
                size = str.Length - i;
                ans++;
            }
            return ans;
        }

        #endregion

        #region Word Exporting

        /// <summary>
        /// Export the MDS which is of NormalStyle with No Relations, in the Word Document doc.
        /// For every table it adds a Word table holding its
        /// column names and data at the end of the document.
        /// </summary>
        /// <param name="wordApp">ApplicationClass object of word application</param>
        /// <param name="doc">Document of the word object.</param>
        /// <param name="mds">The MDS to be exported</param>
        public override void exportToWord(Word.ApplicationClass wordApp, Word.Document doc, MyDataSet mds)
        {
            // Tables are appended one after another in dataset order, each sized from its
            // DataTable.
            int tablesNum = mds.dataset.Tables.Count;
            for (int t = 0; t < tablesNum; t++)
            {
                wordApp.Selection.TypeText(" ");
                // The range is the document's final character, so each new table is placed at the
                // end of the content.
                object start_table_Range = doc.Content.End - 1;
                object end_table_Range = doc.Content.End;
                // Type.Missing leaves the optional table behavior arguments to Word's defaults.
                object val = Type.Missing;
                int numOfRows = mds.dataset.Tables[t].Rows.Count;
                int numOfCols = mds.dataset.Tables[t].Columns.Count;
                Word.Range wordRange = doc.Range(ref start_table_Range, ref end_table_Range);
                // The Word table gets a header row of column names followed by one row per data
                // row.
                Word.Table wordTable = wordApp.Selection.Tables.Add(wordRange, numOfRows + 1, numOfCols, ref val, ref val);
                // Word cells are 1-based, so column j goes to Word column j + 1 and data row i to
                // Word row i + 2.
                for (int j = 0; j < numOfCols; j++)
                {
                    wordTable.Cell(1, j + 1).Range.Text = mds.dataset.Tables[t].Columns[j].ColumnName;
                    for (int i = 0; i < numOfRows; i++)
                        wordTable.Cell(i + 2, j + 1).Range.Text = mds.dataset.Tables[t].Rows[i].ItemArray.GetValue(j).ToString();
                }
            }
        }
        #endregion

        #region font helpers

        /// <summary>
        /// Returns a bold copy of the font, falling back to italic
        /// and then to regular when the family doesn't support it.
        /// </summary>
        protected Font tryBold(Font font)
        {
            // new Font(font, style) keeps the family and size. A family that lacks the style
            // throws ArgumentException, which triggers the next fallback; a failure of the regular
            // style is not caught.
            Font result;
            try
            {
                result = new Font(font, FontStyle.Bold);
            }
            catch (Exception)
            {
                try
                {
                    result = new Font(font, FontStyle.Italic);
                }
                catch (Exception)
                {
                    result = new Font(font, FontStyle.Regular);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an italic copy of the font, falling back to regular.
        /// </summary>
        protected Font tryItalic(Font font)
        {
            // Used for the parent column headers in the relation layout.
            Font result;
            try
            {
                result = new Font(font, FontStyle.Italic);
            }
            catch (Exception)
            {
                result = new Font(font, FontStyle.Regular);
            }
            return result;
        }

        /// <summary>
        /// Gets the tallest line height among the MDS font and the fonts of all its columns.
        /// </summary>
        protected int getLongestHeight(MyDataSet mds)
        {
            // The height is truncated after adding 1, so a FontHeight of 15.3 gives 16. Columns of
            // every table are included, even tables the relation path does not draw.
            int longest = (int)(mds.FontHeight + 1);
            foreach (ColumnsCollection columns in mds.tabelsColumns)
            {
                foreach (MyColumn column in columns)
                {
                    // A column whose FontHeight is 18.7 gives 19 and becomes the line height for
                    // all rows if nothing is taller.
                    int height = (int)(column.FontHeight + 1);
                    if (height > longest)
                        longest = height;
                }
            }
            return longest;
        }

        #endregion
    }
}
