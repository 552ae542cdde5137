/*
 * Draws a MyDataSet onto a Graphics surface, either as separate tables or, when the dataset has an
 * active relation, as that relation's parent and child tables. The drawing helpers share one
 * cursor. Each places text at currentPos or inside titleRect, moves both down by LineHeight and
 * adds to lineCount. Column widths step currentPos.X to the right from mdsX, and X returns to mdsX
 * at each line end. Columns equal to relationColumn are left out of headers and out of
 * DataRow-based rows.
 */
namespace ReportsLibrary {
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Word = Microsoft.Office.Interop.Word;

	public partial class PSMDSWritingStyle : NormalMDSWritingStyle {
		/// <summary>
		/// Reset to zero together with the rest of the pass state when the relation path finishes.
		/// </summary>
		private int currentChildRow = 0;
		/// <summary>
		/// Lines drawn or reserved, raised by every helper; drawDSName adds some without moving the
		/// cursor.
		/// </summary>
		private int lineCount = 0;
		private bool drawingParentTableHeaderDone = false;

		public PSMDSWritingStyle() {
		}

		public override bool write(MyDataSet mds,Graphics graphics,int pageWidth,int pageHeight) {
			if(mds.activeRelation == null) {
				return performWritingWithoutRelations(mds, graphics,pageWidth,pageHeight);
			} else {
				return performWritingWithRelation(mds, graphics,pageWidth,pageHeight);
			}
		}

		private bool performWritingWithoutRelations(MyDataSet mds,Graphics graphics,int pageWidth,int pageHeight) {
			DataTablesCollection tables = new DataTablesCollection();
			foreach(DataTable table in mds.dataset.Tables) {
				tables.Add(table);
			}

			return writeNotRelatedTables(mds, graphics,pageWidth,pageHeight, tables);
		}

		/// <summary>
		/// The loop body returns on its first pass. So while relatedTablesPartCompleted is false,
		/// each call returns writeRelatedTables' result, and only a call made after the flag turns
		/// true reaches the reset and returns false.
		/// </summary>
		private bool performWritingWithRelation(MyDataSet mds, Graphics graphics,int pageWidth,int pageHeight) {
			DataTablesCollection tables = new DataTablesCollection();
			foreach(DataTable table in mds.dataset.Tables) {
				tables.Add(table);
			}

			// Eliminar tablas participantes en la relacion activa
			tables.Remove(mds.activeRelation.ParentTable);
			tables.Remove(mds.activeRelation.ChildTable);

			// Mientras no se termine el ciclo
			while(!relatedTablesPartCompleted) {
				return writeRelatedTables(mds, graphics,pageWidth,pageHeight);
			}

			// Reiniciar variables
			relatedTablesPartCompleted = false;
			firstTime = true;
			currentPart = 0;
			currentChildRow = 0;
			lineCount = 0;
			drawingParentTableHeaderDone = false;
            return false;
		}

		/// <summary>
		/// Draws one line of column names and records each drawn column's position, which
		/// Report.getColumn later hit-tests.
		/// </summary>
		private void drawColumnsHeaders(Graphics graphics, ColumnsCollection columns,DataTable	table, int mdsX, Font font, Pen pen, SolidBrush brush, StringFormat format, bool isParent) {
			Font tmp = tryBold(font);
			int titleWidth = 0;
			ArrayList tmpFonts = new ArrayList();
			// Fonts are added in column order so that tmpFonts[i] below matches columns[i].
			foreach(MyColumn col in columns) {
				if(isParent) {
					tmp = tryItalic(col.font);			// En el cabezal del padre ponemos en cursiva
				} else {
					tmp = tryBold(col.font);				// En el cabezal del hijo ponemos en negrita
				}
				tmpFonts.Add(tmp);
				if(table.Columns[columns.index(col)] != relationColumn) {
					titleWidth += col.Width;
				}
			}
			// Widths of non-relation columns are summed: widths 100 and 150 plus a relation column
			// of 80 give 250. With no such columns the width falls back to 200.
			if(titleWidth == 0) {
				titleWidth = 200;
			}

			titleRect.Width = titleWidth;
			for(int i = 0; i < columns.Count; i++) {
				if(table.Columns[i] != relationColumn) {
					columns[i].position.Y = currentPos.Y;
					columns[i].position.X = currentPos.X;
					Rectangle bounds = getCellBounds(currentPos, columns[i].Width, LineHeight);
					String text = table.Columns[i].ColumnName;
					if(isParent) {
						text += " :- ";
					}
					graphics.DrawString(text, (Font)tmpFonts[i], columns[i].brush, bounds, format);

					if(!isParent) {
						// Child borders reach one LineHeight past the cell so they also cover the
						// rule line drawn under the header.
						graphics.DrawLine(pen, bounds.Location, new Point(bounds.Left, bounds.Bottom + this.LineHeight));
						graphics.DrawLine(pen, new Point(bounds.Right, bounds.Top), new Point(bounds.Right, bounds.Bottom + this.LineHeight));
					}
					currentPos.X+= columns[i].Width;
				}
			}

			currentPos.X = mdsX;
			LineDown();
			lineCount++;
			titleWidth = 0;
			foreach(MyColumn col in columns) {
				if(table.Columns[columns.index(col)] != relationColumn) {
					titleWidth += col.Width;
				}
			}

			if(titleWidth == 0) {
				titleWidth = 200;
			}
			titleRect.Width = titleWidth;

			// Child headers add a rule halfway down the next line and one blank line, so a child
			// header takes two lines and a parent header one.
			if(!isParent) {
				graphics.DrawLine(pen, new Point(currentPos.X, currentPos.Y + LineHeight/2), new Point(currentPos.X + titleRect.Width, currentPos.Y + LineHeight/2));
				graphics.DrawString("\n", font, brush, currentPos, format);
				LineDown();
				lineCount++;
			}
		}



		/// <summary>
		/// Draws the dataset name centered in titleRect at twice the font size, then moves down two
		/// lines plus a blank one.
		/// </summary>
		private void drawDSName(Graphics graphics, String dsName, Font font, SolidBrush brush, StringFormat format) {
			Font tmp = tryBold(font);
			tmp = new Font(tmp.FontFamily, font.Size*2, tmp.Style);
			StringFormat tmpFormat = new StringFormat(format);
			tmpFormat.Alignment = StringAlignment.Center;
			graphics.DrawString(dsName, tmp, brush, titleRect, tmpFormat);
			LineDown();
			LineDown();
			titleRect.Height = LineHeight*2;
			lineCount += 2;
			graphics.DrawString("\n", font, brush, currentPos, format);
			LineDown();
			lineCount++;

			// Only the counter grows here; currentPos and titleRect do not move.
			lineCount += 6; // Margen entre relaciones
		}

		/// <summary>
		/// Child titles use 1.5 times the font size on a light gray outlined box, parent titles use
		/// the base size with no box; either way two lines are advanced.
		/// </summary>
		private void drawTableName(Graphics graphics, String tableName, int titleWidth,Font font, Pen pen, SolidBrush brush, StringFormat format, bool isParent) {
			Font tmp = tryBold(font);
			if(!isParent) {
				tmp = new Font(tmp.FontFamily, (float)(font.Size*1.5), tmp.Style);
			}
			StringFormat tmpFormat = new StringFormat(format);
			tmpFormat.Alignment = StringAlignment.Center;
			SolidBrush grayBrush = new SolidBrush(Color.LightGray);
			titleRect.Width = titleWidth;
			if(!isParent) {
				graphics.FillRectangle(grayBrush, titleRect);
				graphics.DrawRectangle(pen, titleRect);
			}
			graphics.DrawString(tableName, tmp, brush, titleRect, tmpFormat);
			LineDown();
			lineCount++;
			graphics.DrawString("\n", font, brush, currentPos, format);
			LineDown();
			lineCount++;
		}

		/// <param name="row">Fila actualmente dibujada</param>
		/// <param name="columns">Colección de columnas a dibujar</param>
		/// <param name="table">Tabla asignada al puntero</param>
		/// <param name="mdsX">Coordenada x encerrando al mds</param>
		private void drawRow(Graphics graphics, ColumnsCollection columns, DataTable table, int mdsX, Pen pen,ref int row, bool isParent) {
			for(int i = 0; i < columns.Count; i++) {
				Rectangle bounds = getCellBounds(currentPos, columns[i].Width, LineHeight);
				String text = table.Rows[row].ItemArray.GetValue(i).ToString();
				graphics.DrawString(text, columns[i].font, columns[i].brush, bounds, columns[i].Format);
				if(!isParent) {
					graphics.DrawLine(pen, bounds.Location, new Point(bounds.Left, bounds.Bottom));
					graphics.DrawLine(pen, new Point(bounds.Right, bounds.Top), new Point(bounds.Right, bounds.Bottom));
				}
				currentPos.X+= columns[i].Width;
			}
			currentPos.X = mdsX;
			currentPos.Y+= LineHeight;
			titleRect.Y+= LineHeight;
			row = row + 1;
			lineCount++;
		}

		/// <summary>
		/// Skips the relation column so the cells line up with the headers. Unlike the index
		/// overload, it advances no row counter.
		/// </summary>
		private void drawRow(Graphics graphics, ColumnsCollection columns, DataRow row, int mdsX, Pen pen, bool isParent) {
			for(int i = 0; i < columns.Count; i++) {
				if(row.Table.Columns[i] != relationColumn) {
					Rectangle bounds = getCellBounds(currentPos, columns[i].Width, LineHeight);
					String text = row.ItemArray.GetValue(i).ToString();
					graphics.DrawString(text, columns[i].font, columns[i].brush, bounds, columns[i].Format);
					if(!isParent) {
						graphics.DrawLine(pen, bounds.Location, new Point(bounds.Left, bounds.Bottom));
						graphics.DrawLine(pen, new Point(bounds.Right, bounds.Top), new Point(bounds.Right, bounds.Bottom));
					}
					currentPos.X+= columns[i].Width;
				}
			}
			currentPos.X = mdsX;
			currentPos.Y+= LineHeight;
			titleRect.Y+= LineHeight;
			lineCount++;
		}

		private void LineDown() {
			currentPos.Y += LineHeight;
			titleRect.Y += LineHeight;
		}

		private int getColumnsWidth(ColumnsCollection columns) {
			int columnsWidth = 0;
			foreach(MyColumn col in columns) {
				columnsWidth+= col.Width;
			}
			return columnsWidth;
		}

		/// <summary>
		/// Leaves out the relation column, giving the width of a drawn header line or a
		/// DataRow-based row.
		/// </summary>
		private int getColumnsWidth(ColumnsCollection columns,DataTable table) {
			int columnsWidth = 0;
			foreach(MyColumn col in columns) {
				if(table.Columns[columns.index(col)] != relationColumn) {
					columnsWidth+= col.Width;
				}
			}
			return columnsWidth;
		}
	}
}
