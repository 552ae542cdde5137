// Stand-in for Word through COM (Microsoft.Office.Interop.Word): no Word here, so documents are kept in memory and, while the application is Visible, written as plain text to <temp>/WordStandIn/DocumentN.txt.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	public enum WdColor
	{
		wdColorBlack = 0
	}

	/// <summary>The Word application. The last one started is Active, as Word's running object would be.</summary>
	public class ApplicationClass
	{
		private static ApplicationClass active;
		private bool visible;
		private Documents documents;
		private Selection selection = new Selection();

		public ApplicationClass()
		{
			documents = new Documents(this);
			active = this;
		}

		public static ApplicationClass Active
		{
			get { return active; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; foreach (Document d in documents) d.changed(); }
		}

		public Documents Documents
		{
			get { return documents; }
		}

		public Selection Selection
		{
			get { return selection; }
		}
	}

	public class Documents : IEnumerable
	{
		private static int count;
		private ApplicationClass application;
		private ArrayList list = new ArrayList();

		internal Documents(ApplicationClass application)
		{
			this.application = application;
		}

		/// <summary>A new empty document, which gets the selection.</summary>
		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			Document doc = new Document(application, "Document" + (++count));
			list.Add(doc);
			doc.Activate();
			return doc;
		}

		/// <summary>Documents are numbered from 1, as in Word.</summary>
		public Document this[int index]
		{
			get { return (Document)list[index - 1]; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	/// <summary>
	/// A document's story as Word counts it: typed text, and per table its cell and row end marks
	/// ("\r\a"); the final paragraph mark is counted in End but not kept in the text.
	/// </summary>
	public class Document
	{
		private ApplicationClass application;
		private string name;
		internal StringBuilder text = new StringBuilder();
		private Tables tables;

		internal Document(ApplicationClass application, string name)
		{
			this.application = application;
			this.name = name;
			tables = new Tables(this);
		}

		public void Activate()
		{
			application.Selection.document = this;
		}

		public Range Content
		{
			get { return new Range(this, 0, text.Length + 1); }
		}

		public Range Range(ref object Start, ref object End)
		{
			return new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));
		}

		public Tables Tables
		{
			get { return tables; }
		}

		/// <summary>Puts the text in place of Start..End; the tables after Start move with it.</summary>
		internal void replace(int Start, int End, string Text)
		{
			text.Remove(Start, End - Start).Insert(Start, Text);
			for (int i = 1; i <= tables.Count; i++)
				if (tables[i].start > Start)
					tables[i].start += Text.Length - (End - Start);
			changed();
		}

		internal void changed()
		{
			if (!application.Visible)
				return;
			string dir = Path.Combine(Path.GetTempPath(), "WordStandIn");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, name + ".txt"), text.ToString());
		}
	}

	public class Range
	{
		private Document document;
		private int start;
		private int end;
		private bool cell;

		internal Range(Document document, int start, int end)
		{
			this.document = document;
			this.start = start;
			this.end = end;
		}

		/// <summary>A cell's range: its text and its end mark ("\r\a"), which setting Text keeps.</summary>
		internal Range(Document document, int start, int end, bool cell)
			: this(document, start, end)
		{
			this.cell = cell;
		}

		public int Start
		{
			get { return start; }
		}

		public int End
		{
			get { return end; }
		}

		internal Document Document
		{
			get { return document; }
		}

		public string Text
		{
			get
			{
				string all = document.text.ToString() + "\r";
				int s = Math.Min(start, all.Length);
				return all.Substring(s, Math.Min(end, all.Length) - s);
			}
			set
			{
				int length = document.text.Length;
				int s = Math.Min(start, length);
				document.replace(s, Math.Max(s, Math.Min(cell ? end - 2 : end, length)), value);
				end = s + value.Length + (cell ? 2 : 0);
			}
		}
	}

	public class Font
	{
		private string name = "Times New Roman";
		private float size = 12;
		private WdColor color = WdColor.wdColorBlack;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public float Size
		{
			get { return size; }
			set { size = value; }
		}

		public WdColor Color
		{
			get { return color; }
			set { color = value; }
		}
	}

	/// <summary>The insertion point: at the end of the active document.</summary>
	public class Selection
	{
		internal Document document;
		private Font font = new Font();

		public Font Font
		{
			get { return font; }
		}

		public Tables Tables
		{
			get { return document.Tables; }
		}

		public void TypeText(string Text)
		{
			document.text.Append(Text);
			document.changed();
		}
	}

	public class Table
	{
		private Document document;
		internal int start;
		private Rows rows;
		private Columns columns;

		internal Table(Document document, int start, int rows, int columns)
		{
			this.document = document;
			this.start = start;
			this.rows = new Rows(rows);
			this.columns = new Columns(columns);
		}

		/// <summary>The cell at Row and Column, both counted from 1 as in Word; each row ends with one more mark.</summary>
		public Cell Cell(int Row, int Column)
		{
			if (Row < 1 || Row > rows.Count || Column < 1 || Column > columns.Count)
				throw new ArgumentOutOfRangeException("Row", "The requested member of the collection does not exist.");
			string text = document.text.ToString();
			int cellStart = start;
			for (int i = (Row - 1) * (columns.Count + 1) + Column - 1; i > 0; i--)
				cellStart = text.IndexOf("\r\a", cellStart, StringComparison.Ordinal) + 2;
			int cellEnd = text.IndexOf("\r\a", cellStart, StringComparison.Ordinal) + 2;
			return new Cell(new Range(document, cellStart, cellEnd, true));
		}

		public Rows Rows
		{
			get { return rows; }
		}

		public Columns Columns
		{
			get { return columns; }
		}
	}

	public class Cell
	{
		private Range range;

		internal Cell(Range range)
		{
			this.range = range;
		}

		public Range Range
		{
			get { return range; }
		}
	}

	public class Rows
	{
		private int count;

		internal Rows(int count)
		{
			this.count = count;
		}

		public int Count
		{
			get { return count; }
		}
	}

	public class Columns
	{
		private int count;

		internal Columns(int count)
		{
			this.count = count;
		}

		public int Count
		{
			get { return count; }
		}
	}

	public class Tables
	{
		private Document document;
		private ArrayList list = new ArrayList();

		internal Tables(Document document)
		{
			this.document = document;
		}

		/// <summary>An empty table of NumRows × NumColumns put in place of the range.</summary>
		public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
		{
			if (NumRows < 1 || NumColumns < 1)
				throw new ArgumentOutOfRangeException("NumRows", "The number must be between 1 and 32767 (rows) or 63 (columns).");
			StringBuilder marks = new StringBuilder();
			for (int r = 0; r < NumRows; r++)
				for (int c = 0; c <= NumColumns; c++)
					marks.Append("\r\a");
			StringBuilder text = Range.Document.text;
			int start = Math.Min(Range.Start, text.Length);
			int end = Math.Min(Range.End, text.Length);
			text.Remove(start, end - start).Insert(start, marks.ToString());
			Table table = new Table(Range.Document, start, NumRows, NumColumns);
			list.Add(table);
			Range.Document.changed();
			return table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public Table this[int index]
		{
			get { return (Table)list[index - 1]; }
		}
	}
}
