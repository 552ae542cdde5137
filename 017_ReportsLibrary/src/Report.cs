/*
 * Holds a report as an ordered list of items, datasets wrapped in MyDataSet and text blocks,
 * stacked downward by currentPosition as they are appended. Drawing, printing and Word export go
 * to style together with its mdsStyle. getColumn finds a column from the rectangles stored on each
 * MyDataSet, and the other helpers search the items by dataset name.
 */
namespace ReportsLibrary {
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using Word = Microsoft.Office.Interop.Word;
	using System.Drawing;
	using System.Data;

	public partial class Report {
		private String name;
		private Page page;
		public WritingStyle style;
		public Point currentPosition;
		public DataCollection data;
		/// <summary>
		/// The page size goes to the style when printing; write passes only the width.
		/// </summary>
		public int pageWidth = 827;
		public int pageHeight = 1169;

		public Report() {
			this.name = "";
			init();
		}

		public Report(String n) {
			this.name = n;
			init();
		}

		public String Name {
			get {
				return name;
			}
			set {
				this.name = value;
			}
		}

		public Page Surface {
			get {
				return page;
			}
		}

		/// <summary>
		/// The item takes the current position, which then moves down by the item's height. The
		/// scroll range grows by height/10000 in whole steps, so a height of 25000 adds 2.
		/// </summary>
		public void append(DataSet dataset) {
			MyDataSet mds = new MyDataSet(dataset);
			mds.position = currentPosition;
			currentPosition.Y+= mds.getHeight();
			Surface.resizeVScrollBar(mds.getHeight()/10000 );
			data.Add(mds);
		}

		public void append(String text) {
			Text txt = new Text(text);
			txt.position = currentPosition;
			currentPosition.Y+= txt.getHeight();
			Surface.resizeVScrollBar(txt.getHeight()/10000 );
			data.Add(txt);
		}

		/// <summary>
		/// Each call prints one page: true means the style has more to print, and the caller should
		/// call again.
		/// </summary>
		public bool print(Graphics graphics, Rectangle rect) {
			while(style.write(data, graphics, rect, style.mdsStyle,pageWidth,pageHeight)) {
				// Significa que hay varias paginas
				return true;
			}
            return false;
		}

		public void write(Graphics graphics, Rectangle rect) {
			style.write(data, graphics, rect, style.mdsStyle,pageWidth);
		}

		public void exportToWord(Word.ApplicationClass wordApp, Word.Document doc) {
			style.exportToWord(wordApp, doc, data, style.mdsStyle);
		}

		/// <summary>
		/// Returns the first column whose stored position contains the point, or null. Only items
		/// whose exact type is MyDataSet are checked.
		/// </summary>
		public MyColumn getColumn(int x, int y) {
			foreach(Data d in data) {
				if(d.GetType().Equals(typeof(MyDataSet))) {
					MyDataSet mds = (MyDataSet) d;
					if(mds.activeRelation == null) {
						for(int j = 0; j < mds.dataset.Tables.Count; j++) {
							ColumnsCollection columns = (ColumnsCollection) mds.tabelsColumns[j];
							foreach(MyColumn col in columns) {
								if(col.position.Contains(x, y)) {
									return col;
								}
							}
						} // Fin for j

					} else {
						// The point must first lie in a recorded parent or child area. The column
						// is then matched by x alone, with strict bounds, so a point exactly on a
						// column edge matches none.
						foreach(Rectangle rect in mds.tempParentPos) {
							if(rect.Contains(x, y)) {
								DataTable parent = mds.activeRelation.ParentTable;
								int p = mds.dataset.Tables.IndexOf(parent);
								ColumnsCollection columns = (ColumnsCollection) mds.tabelsColumns[p];
								foreach(MyColumn col in columns) {
									if(col.position.Left < x && col.position.Right > x) {
										return col;
									}
								} // Fin foreach columnas
							}
						} // Fin foreach parentPos
						foreach(Rectangle rect in mds.tempChildPos) {
							if(rect.Contains(x, y)) {
								DataTable child = mds.activeRelation.ChildTable;
								int p = mds.dataset.Tables.IndexOf(child);
								ColumnsCollection columns = (ColumnsCollection) mds.tabelsColumns[p];
								foreach(MyColumn col in columns) {
									if(col.position.Left < x && col.position.Right > x) {
										return col;
									}
								} // Fin foreach columnas
							}
						} // Fin foreach childPos
					} // Fin else relacion
				} // Fin if mds
			} // Fin foreach data
			return null;
		}

		/// <summary>
		/// Sets the scroll maximum to 100, adds height/50 for each item, then repaints.
		/// </summary>
		public void refresh() {
			Surface.initScrollBars();
			Surface.setMaxVScrollBar(100);
			foreach(Data tmp in data) {
				Surface.resizeVScrollBar(tmp.getHeight()/50);
			}
			Surface.Refresh();
		}

		public ArrayList getDsNames() {
			ArrayList dsNames = new ArrayList();
			foreach(Data d in data) {
				if(d.GetType().Equals(typeof(MyDataSet))) {
					MyDataSet mds = (MyDataSet) d;
					dsNames.Add(mds.dataset.DataSetName);
				}
			}
			return dsNames;
		}

		/// <summary>
		/// Returns the first dataset whose name matches exactly, or null.
		/// </summary>
		public MyDataSet getMyDataSet(String dsName) {
				foreach(Data d in data) {
					if(d.GetType().Equals(typeof(MyDataSet))) {
						MyDataSet mds = (MyDataSet) d;
						if(mds.dataset.DataSetName == dsName) {
							return mds;
						}
					}
				}
			return null;
		}
	}
}
