/*
 * Draws a data grid inside the sprite's position rectangle, with a header row of field names taken
 * from the artifact's property rows and cells taken from gridData.dataTable. Draw sets the column
 * width from the rectangle width and the number of visible columns, clips to the rectangle, and
 * then draws the background, headers and content before restoring the earlier clip. Row height is
 * always the grid font height plus 4, and GetCellBounds, GetCellAtPoint and the drawing code all
 * share that value. Move and Scale change only the position rectangle, and Scale keeps a 30-pixel
 * minimum size.
 */
namespace SpritesLibrary
{
    using FactoriesCommon;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    [Serializable]
    public class GridSprite : Sprite
    {
        /// <summary>
        /// Stored as the index of the last visible column, so setting 3 makes lastvisibleCol 2 and
        /// columns 0 to 2 are drawn.
        /// </summary>
        public int ColumnsCount
        {
            get => lastvisibleCol + 1;
            set => lastvisibleCol = value - 1;
        }

        /// <summary>
        /// These are the first row and column to draw; nothing in this class changes them from 0.
        /// </summary>
        private int firstvisibleRow = 0;
        private int firstvisibleCol = 0;
        private int ysclWidth;
        private int xsclHeight;
        public GridSpriteData gridData = new GridSpriteData();
        private Font headerFont = new Font("Courier New", 8f);
        private Font gridFont = new Font("Courier New", 8f);
        /// <summary>
        /// This is only a starting value, because Draw recomputes it on every call from the
        /// rectangle width.
        /// </summary>
        private int colLength = 90;
        private int topHeaderHeight = 20;
        private int leftHeaderWidth = 20;
        /// <summary>
        /// DrawContent overwrites this with the row count each time it draws, so every row from
        /// firstvisibleRow onward is drawn.
        /// </summary>
        private int lastvisibleRow = 4;
        private int lastvisibleCol = 1;
        /// <summary>
        /// The brushes and pen are left out of serialization, and repair recreates them.
        /// </summary>
        [NonSerialized]
        private SolidBrush dark_blueBrush = new SolidBrush(Color.DarkBlue);
        [NonSerialized]
        private SolidBrush blackBrush = new SolidBrush(Color.Black);
        [NonSerialized]
        private Pen white_smokePen = new Pen(Color.WhiteSmoke, 2f);
        /// <summary>
        /// Holds the X coordinates of the vertical header dividers; DrawHeaders clears and refills
        /// it on each draw.
        /// </summary>
        private System.Collections.ArrayList topVSpliteLinesList = new System.Collections.ArrayList();

        public GridSprite() { }

        public GridSprite(FactoryArtifact arti, GridSpriteData data)
        {
            this.gridData = data;
            this.gridData.artifact = arti;
            this.headerFont = new Font("Courier New", 8f);
            this.gridFont = new Font("Courier New", 8f);
        }

        /// <summary>
        /// Builds the grid's table from the artifact, adding one column per row of artifactProps
        /// with its name from "Field Name", its default from "Default", and its DataType set to the
        /// runtime type of the value in the "Type" cell.
        /// </summary>
        public GridSprite(FactoryArtifact arti)
        {
            this.gridData.artifact = arti;
            this.gridData.dataTable = new DataTable();
            foreach (DataRow row in this.gridData.artifact.artifactProps.Rows)
            {
                DataColumn column = new DataColumn(row["Field Name"].ToString()) {
                    DefaultValue = row["Default"].ToString(),
                    AllowDBNull = false,
                    DataType = row["Type"].GetType()
                };
                this.gridData.dataTable.Columns.Add(column);
            }
            // The first column becomes the primary key, so its values must be unique, and
            // artifactProps needs at least one row.
            DataColumn[] primaryKeyColumns = new DataColumn[] { this.gridData.dataTable.Columns[0] };
            this.gridData.dataTable.PrimaryKey = primaryKeyColumns;
            this.headerFont = new Font("Courier New", 8f);
            this.gridFont = new Font("Courier New", 8f);
        }

        public string Type => this.gridData.artifact.GetType().ToString();

        /// <summary>
        /// For example, with the position at (10,10), font height 13 (so row height 17) and
        /// colLength 90, cell (1,2) is X = 10+20+180 = 210, Y = 10+20+17 = 47, size 90 by 17. Row 0
        /// sits directly below the header.
        /// </summary>
        public Rectangle GetCellBounds(int row, int column)
        {
            int height = this.gridFont.Height + 4;
            return new Rectangle {
                X = ((this.position.X + this.leftHeaderWidth) + (column * this.colLength)),
                Y = ((this.position.Y + this.topHeaderHeight) + (row * height)),
                Width = this.colLength,
                Height = height
            };
        }

        public int GetCellAtPoint(Point p)
        {
            int height = this.gridFont.Height + 4;
            if (((((p.X > (this.position.X + this.leftHeaderWidth)) &&
                (p.X < this.position.Right)) && (p.Y > (this.position.Y + this.topHeaderHeight))) &&
                (p.Y < (this.position.Y + (height * (this.gridData.dataTable.Rows.Count + 1))))))
            {
                int column = (p.X - (this.position.X + this.leftHeaderWidth)) / this.colLength;
                // Only the row index is returned, counted from just below the header. For example,
                // with position.Y 10, header 20, row height 17 and p.Y 50, the result is
                // (50-30)/17 = 1. Points outside the data area give -1.
                return ((p.Y - (this.position.Y + this.topHeaderHeight)) / height);
            }
            return -1;
        }

        public override void Draw(Graphics graphics)
        {
            Region clip = null;
            try
            {
                // The width after the left header is split evenly over the visible columns; for
                // example, width 200 with two columns gives (200-20)/2 = 90.
                this.colLength = (this.position.Width - this.leftHeaderWidth) / (this.lastvisibleCol + 1);
                // The caller's clip is saved here and restored in the last step, so drawing stays
                // inside the grid without affecting other sprites.
                clip = graphics.Clip;
                graphics.Clip = new Region(new Rectangle(this.position.X, this.position.Y, this.position.Width, this.position.Height));
            }
            catch { }
            // Each stage has its own try block, so an exception in one stage still lets the later
            // stages and the clip restore run.
            try
            {
                this.DrawBackground(graphics);
            }
            catch { }
            try
            {
                this.DrawHeaders(graphics);
            }
            catch (Exception)
            {
            }
            try
            {
                this.DrawContent(graphics);
            }
            catch { }
            try
            {
                graphics.Clip = clip;
            }
            catch { }
        }

            /// <summary>
            /// Shortens s so it fits within width minus offset. The first measurement uses
            /// headerFont and later ones use gridFont, which are the same face and size by default.
            /// Any exception returns whatever str holds at that moment.
            /// </summary>
            private string TruncatedString(string s, int width, int offset, Graphics g)
            {
                string str = "";
                try
                {
                    int textWidth = (int)g.MeasureString(s, this.headerFont).Width;
                    int index = s.Length;
                    index = s.Length;
                    // The index is decremented after each measurement, so it ends one below the
                    // prefix length that last measured as fitting.
                    while ((index > 0) && (textWidth > (width - offset)))
                    {
                        textWidth = (int)g.MeasureString(s.Substring(0, index), this.gridFont).Width;
                        index--;
                    }
                    if (index < s.Length)
                    {
                        // For a very short fit, the value set here survives because the Substring
                        // on the next line throws on a negative length and the catch returns str.
                        // So index 1 gives ".", index 2 gives the first character, and index 0
                        // gives "".
                        if ((index - 2) <= 0)
                        {
                            if (index == 1) { str = "."; }
                            else if (index == 2) { str = s.Substring(0, 1); }
                            else { str = ""; }
                        }
                        // Keeps index-3 characters and adds an ellipsis; for example, index 3
                        // gives just "...".
                        str = s.Substring(0, index - 3) + "...";
                    }
                    else
                    {
                        str = s.Substring(0, index);
                    }
                }
                catch { }
                return str;
            }

        /// <summary>
        /// Draws a 1-pixel border in the HotTrack system color, then fills the whole rectangle with
        /// the background color.
        /// </summary>
        private void DrawBackground(Graphics graphics)
        {
            Pen pen = new Pen(Color.FromName("HotTrack"), 1f);
            graphics.DrawRectangle(pen, this.position.X, this.position.Y, this.position.Width - 1, this.position.Height - 1);
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0xfb, 0xf5)), this.position);
        }

        /// <summary>
        /// Fills the top header strip with a vertical gradient from white to the Control system
        /// color.
        /// </summary>
        private void DrawTopHeader(Graphics graphics)
        {
            Pen pen = new Pen(Color.White, 1f);
            Color white = Color.White;
            Color control = Color.FromName("Control");
            Point point = new Point(position.Left + 1, position.Top + 1);
            Point point2 = new Point(position.Left + 1, topHeaderHeight - 2);
            LinearGradientBrush brush2 = new LinearGradientBrush(point, point2, white, control);
            graphics.FillRectangle(brush2, (position.X + 2), position.Y + 2, (position.Width - 4), topHeaderHeight - 2);
        }

        private void DrawHeaders(Graphics graphics)
        {
            Point point;
            Point point2;
            LinearGradientBrush brush = null;
            Color white = Color.White;
            Color control = Color.FromName("Control");
            Pen pen = new Pen(Color.White, 1f);
            white = Color.White;
            control = Color.FromName("Control");
            point = new Point((position.Left + 1), position.Top + 1);
            point2 = new Point((position.Left + 1), ((position.Top + topHeaderHeight) - 2));
            brush = new LinearGradientBrush(point, point2, white, control);
            // The header strip gets a vertical white-to-Control gradient before the column titles
            // are drawn on it.
            graphics.FillRectangle(brush, (position.X + 2), position.Y + 2, (position.Width - 4), topHeaderHeight - 2);
            int height = (this.gridFont.Height + 4);
            topVSpliteLinesList.Clear();
            int deltaX = 0;
            // With no property rows, no column titles or dividers are drawn, though the left
            // header band is still drawn.
            if (this.gridData.artifact.artifactProps.Rows.Count > 0)
            {
                // Each visible column gets a divider running down to the bottom of the data rows,
                // and its X is recorded. The column title is the first cell of property row i,
                // truncated to the column width and drawn 4 pixels in. This means lastvisibleCol
                // must be less than the number of property rows.
                for (int i = this.firstvisibleCol; i <= this.lastvisibleCol; i++)
                {
                    graphics.DrawLine(this.white_smokePen, (this.position.X + deltaX) + this.leftHeaderWidth, this.position.Y + 2, (this.position.X + deltaX) + this.leftHeaderWidth, this.position.Y + (height * (this.gridData.dataTable.Rows.Count + 1)));
                    this.topVSpliteLinesList.Add(this.position.X + deltaX + this.leftHeaderWidth);
                    graphics.DrawString(this.TruncatedString(this.gridData.artifact.artifactProps.Rows[i][0].ToString(), this.colLength, 0, graphics), this.headerFont, this.dark_blueBrush, (float)(((this.position.X + deltaX) + this.leftHeaderWidth) + 4), (float)(this.position.Y + 2));
                    deltaX += this.colLength;
                }
                //to fill out the remaining space of header space
                //if some columns exist
                if (deltaX < (position.Width - ysclWidth))
                {
                    graphics.FillRectangle(brush, (position.X + deltaX + leftHeaderWidth), position.Y + 2, (position.Width - deltaX - leftHeaderWidth - 2), topHeaderHeight - 2);
                    topVSpliteLinesList.Add(position.X + deltaX + leftHeaderWidth);
                }
            }
            // The left header band is filled with a horizontal white-to-Control gradient from the
            // header's bottom edge down the rest of the height.
            point = new Point(position.Left, position.Top);
            point2 = new Point((position.Left + leftHeaderWidth), position.Top);
            brush = new LinearGradientBrush(point, point2, white, control);
            graphics.FillRectangle(brush, (position.X + 2), ((position.Y + topHeaderHeight)), leftHeaderWidth, position.Height - topHeaderHeight - xsclHeight);
        }

        private void DrawContent(Graphics graphics)
        {
            // Nothing is drawn when the table has no rows or no columns.
            if (!(this.gridData.dataTable.Rows.Count <= 0 || this.gridData.dataTable.Columns.Count <= 0))
            {
                int deltaY = this.topHeaderHeight;
                this.lastvisibleRow = this.gridData.dataTable.Rows.Count;
                for (int i = this.firstvisibleRow; (i <= this.lastvisibleRow) && (i < this.gridData.dataTable.Rows.Count); i++)
                {
                    int deltaX = this.leftHeaderWidth;
                    // The loop stops at whichever comes first, the last visible column or the
                    // table's column count.
                    for (int j = this.firstvisibleCol; (j <= this.lastvisibleCol) && (j < this.gridData.dataTable.Columns.Count); j++)
                    {
                        string str = "";
                        // A cell that cannot be read is treated as empty and left blank.
                        try { str = this.gridData.dataTable.Rows[i][j].ToString(); }
                        catch { str = ""; }
                        if (str.Length > 0)
                        {
                            // A trailing tab is dropped so that it does not add an empty final
                            // line.
                            if (str[str.Length - 1] == '\t')
                            {
                                str = str.Substring(0, str.Length - 1);
                            }
                            // Tab-separated values are stacked as lines inside the cell, each
                            // followed by a divider; for example, "a\tb\t" becomes "a\tb", which
                            // is drawn as two lines "a" and "b".
                            string[] strArray = str.Split(new char[] { '\t' });
                            if (strArray.Length > 1)
                            {
                                int lineY = deltaY;
                                for (int k = 0; k < strArray.Length; k++)
                                {
                                    graphics.DrawString(strArray[k], this.gridFont, this.blackBrush, new Rectangle(this.position.X + deltaX + 4, (this.position.Y + lineY) + 1, this.colLength - 4, this.gridFont.Height));
                                    lineY += this.gridFont.Height + 4;
                                    graphics.DrawLine(this.white_smokePen, this.position.X + deltaX, this.position.Y + lineY, (this.position.X + this.colLength) + deltaX, this.position.Y + lineY);
                                }
                            }
                            else
                            {
                                graphics.DrawString(str, this.gridFont, this.blackBrush, new Rectangle(this.position.X + deltaX + 4, (this.position.Y + deltaY) + 1, this.colLength, this.gridFont.Height));
                            }
                        }
                        deltaX += this.colLength;
                    }
                    deltaY += this.gridFont.Height + 4;
                    // A horizontal divider is drawn across the full width under each row.
                    graphics.DrawLine(this.white_smokePen, this.position.X, this.position.Y + deltaY, this.position.X + this.position.Width, this.position.Y + deltaY);
                }
            }
        }

        /// <summary>
        /// Only the rectangle moves; the point argument is not used.
        /// </summary>
        public override void Move(int deltaX, int deltaY, Point point)
        {
            this.position.X += deltaX;
            this.position.Y += deltaY;
        }

        /// <summary>
        /// The shp value says which border handle is being dragged. Top and left handles move the
        /// origin and recompute the size from the saved right or bottom edge, so the opposite edge
        /// stays fixed. Right and bottom handles change only the size. Below 30 pixels, a change is
        /// applied only if it grows the grid: for BorderMR at Width 25, a scaleX of -5 is ignored
        /// and +5 gives 30. Handles not listed here change nothing.
        /// </summary>
        public override void Scale(int scaleX, int scaleY, HitPoint shp)
        {
            int width;
            int height;
            switch (shp)
            {
                case HitPoint.BorderTL:
                    width = this.position.X + this.position.Width;
                    if ((this.position.Width >= 30) || (scaleX < 0))
                    {
                        this.position.X += scaleX;
                        this.position.Width = width - this.position.X;
                    }
                    height = this.position.Y + this.position.Height;
                    if ((this.position.Height < 30) && (scaleY >= 0))
                    {
                        return;
                    }
                    this.position.Y += scaleY;
                    this.position.Height = height - this.position.Y;
                    return;

                case HitPoint.BorderTM:
                    height = this.position.Y + this.position.Height;
                    if ((this.position.Height < 30) && (scaleY >= 0))
                    {
                        return;
                    }
                    this.position.Y += scaleY;
                    this.position.Height = height - this.position.Y;
                    return;

                case HitPoint.BorderTR:
                    if ((this.position.Width >= 30) || (scaleX > 0))
                    {
                        this.position.Width += scaleX;
                    }
                    height = this.position.Y + this.position.Height;
                    if ((this.position.Height < 30) && (scaleY >= 0))
                    {
                        return;
                    }
                    this.position.Y += scaleY;
                    this.position.Height = height - this.position.Y;
                    return;

                case HitPoint.BorderML:
                    width = this.position.X + this.position.Width;
                    if ((this.position.Width < 30) && (scaleX >= 0))
                    {
                        return;
                    }
                    this.position.X += scaleX;
                    this.position.Width = width - this.position.X;
                    return;

                case HitPoint.BorderMR:
                    if ((this.position.Width >= 30) || (scaleX > 0))
                    {
                        this.position.Width += scaleX;
                    }
                    return;

                case HitPoint.BorderBL:
                    width = this.position.X + this.position.Width;
                    if ((this.position.Width >= 30) || (scaleX < 0))
                    {
                        this.position.X += scaleX;
                        this.position.Width = width - this.position.X;
                    }
                    if ((this.position.Height < 30) && (scaleY <= 0))
                    {
                        return;
                    }
                    this.position.Height += scaleY;
                    return;

                case HitPoint.BorderBM:
                    if ((this.position.Height < 30) && (scaleY <= 0))
                    {
                        return;
                    }
                    this.position.Height += scaleY;
                    return;

                case HitPoint.BorderBR:
                    if ((this.position.Width >= 30) || (scaleX > 0))
                    {
                        this.position.Width += scaleX;
                    }
                    if ((this.position.Height >= 30) || (scaleY > 0))
                    {
                        this.position.Height += scaleY;
                    }
                    return;
            }
        }

        /// <summary>
        /// The base repair runs first, then the brushes and pen that serialization skipped are
        /// rebuilt.
        /// </summary>
        public override void repair()
        {
            base.repair ();
            dark_blueBrush = new SolidBrush(Color.DarkBlue);
            blackBrush = new SolidBrush(Color.Black);
            white_smokePen = new Pen(Color.WhiteSmoke,2);
        }

        /// <summary>
        /// Double-clicking a grid does nothing here.
        /// </summary>
        public override void DoubleClick(Point point)
        {
   
        }
    }
}
