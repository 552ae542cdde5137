namespace ReportsLibrary {
	using System;
	using System.Data;
	using System.Drawing;

	public partial class PSMDSWritingStyle {
		/// <summary>
		/// "Table Per Page" without a relation: each table starts a page under the data set's title,
		/// boxed name and headers; a table longer than the page goes on over the next pages. True
		/// while another page is needed.
		/// </summary>
		private bool writeNotRelatedTables(MyDataSet mds, Graphics graphics, int pageWidth, int pageHeight, DataTablesCollection tables) {
			relationColumn = null;
			startPage(mds, graphics, pageWidth);
			Pen pen = new Pen(mds.color);
			SolidBrush brush = new SolidBrush(mds.color);
			if(currentTable < tables.Count) {
				DataTable table = tables[currentTable];
				ColumnsCollection columns = (ColumnsCollection) mds.tabelsColumns[mds.dataset.Tables.IndexOf(table)];
				drawTableName(graphics, table.TableName, getColumnsWidth(columns), mds.font, pen, brush, mds.Format, false);
				drawColumnsHeaders(graphics, columns, table, currentPos.X, mds.font, pen, brush, mds.Format, false);
				int first = currentRow;
				while(currentRow < table.Rows.Count && (currentRow == first || fits(pageHeight))) {
					drawRow(graphics, columns, table, currentPos.X, pen, ref currentRow, false);
				}
				graphics.DrawLine(pen, currentPos.X, currentPos.Y, currentPos.X + titleRect.Width, currentPos.Y);
				if(currentRow >= table.Rows.Count) {
					currentTable++;
					currentRow = 0;
				}
			}
			if(currentTable < tables.Count) {
				return true;
			}
			firstTime = true;
			return false;
		}

		/// <summary>
		/// "Table Per Page" with the active relation: one page per parent row (currentPart), with
		/// the parent's name, italic headers and row, then its child rows under the boxed child
		/// table name and headers, the relation column left out. Child rows that don't fit go on at
		/// currentChildRow on the next page, under the child headers only. Always asks for another
		/// call: once the last part is written relatedTablesPartCompleted is set, and the next call
		/// resets the state and ends the data set (performWritingWithRelation).
		/// </summary>
		private bool writeRelatedTables(MyDataSet mds, Graphics graphics, int pageWidth, int pageHeight) {
			DataTable parentTable = mds.activeRelation.ParentTable;
			DataTable childTable = mds.activeRelation.ChildTable;
			ColumnsCollection parentColumns = (ColumnsCollection) mds.tabelsColumns[mds.dataset.Tables.IndexOf(parentTable)];
			ColumnsCollection childColumns = (ColumnsCollection) mds.tabelsColumns[mds.dataset.Tables.IndexOf(childTable)];
			relationColumn = mds.activeRelation.ChildColumns[0];
			startPage(mds, graphics, pageWidth);
			Pen pen = new Pen(mds.color);
			SolidBrush brush = new SolidBrush(mds.color);
			if(currentPart < parentTable.Rows.Count) {
				DataRow parentRow = parentTable.Rows[currentPart];
				if(!drawingParentTableHeaderDone) {
					drawTableName(graphics, parentTable.TableName, getColumnsWidth(parentColumns), mds.font, pen, brush, mds.Format, true);
					drawColumnsHeaders(graphics, parentColumns, parentTable, currentPos.X, mds.font, pen, brush, mds.Format, true);
					drawRow(graphics, parentColumns, parentRow, currentPos.X, pen, true);
					drawingParentTableHeaderDone = true;
				}
				drawTableName(graphics, childTable.TableName, getColumnsWidth(childColumns, childTable), mds.font, pen, brush, mds.Format, false);
				drawColumnsHeaders(graphics, childColumns, childTable, currentPos.X, mds.font, pen, brush, mds.Format, false);
				DataRow[] childRows = parentRow.GetChildRows(mds.activeRelation);
				int first = currentChildRow;
				while(currentChildRow < childRows.Length && (currentChildRow == first || fits(pageHeight))) {
					drawRow(graphics, childColumns, childRows[currentChildRow], currentPos.X, pen, false);
					currentChildRow++;
				}
				graphics.DrawLine(pen, currentPos.X, currentPos.Y, currentPos.X + titleRect.Width, currentPos.Y);
				if(currentChildRow >= childRows.Length) {
					currentPart++;
					currentChildRow = 0;
					drawingParentTableHeaderDone = false;
				}
			}
			if(currentPart >= parentTable.Rows.Count) {
				relatedTablesPartCompleted = true;
			}
			return true;
		}

		/// <summary>
		/// Starts a page: the first one at the data set's position, later ones at the top; sets the
		/// line height and line counter and writes the data set's title.
		/// </summary>
		private void startPage(MyDataSet mds, Graphics graphics, int pageWidth) {
			LineHeight = getLongestHeight(mds);
			if(firstTime) {
				firstTime = false;
				currentTable = 0;
				currentRow = 0;
				currentPos = mds.position;
			} else {
				currentPos = new Point(mds.position.X, 0);
			}
			lineCount = currentPos.Y / LineHeight;
			titleRect = new Rectangle(currentPos.X, currentPos.Y, pageWidth, LineHeight * 2);
			drawDSName(graphics, mds.dataset.DataSetName, mds.font, new SolidBrush(mds.color), mds.Format);
		}

		/// <summary>
		/// True while one more line fits on the page (lineCount counts the lines written, plus the margin
		/// drawDSName reserves).
		/// </summary>
		private bool fits(int pageHeight) {
			return (lineCount + 1) * LineHeight < pageHeight;
		}
	}
}
