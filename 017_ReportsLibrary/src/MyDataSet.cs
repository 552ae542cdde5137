/*
 * Wraps an ADO.NET DataSet as a printable report element with per-column layout settings, and
 * provides a dialog for editing one column's width, font and color. Data is the base element,
 * holding a position, font, cached font height, string format and brush. MyDataSet extends it with
 * one ColumnsCollection per table and pushes font, color, alignment and format changes down to
 * every column. Drawing and Word export are handed to an MDSWritingStyle, whose base methods do
 * nothing, so a subclass has to produce the output. The DataSet-taking constructor builds
 * tabelsColumns in ds.Tables order, and setActiveRelation and reSetColumnsWidths index into it by
 * that position.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms ;
using System.Xml.Serialization;
using Word = Microsoft.Office.Interop.Word;


namespace ReportsLibrary
	{
	/// <summary>
	/// Dialog for one column's settings: nameLabel and widthTextBox are public so outside code can
	/// set the title and read the typed width, and font and color hold the user's picks. OK and
	/// Cancel close the dialog through their DialogResult values.
	/// </summary>
	public class ColumnForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as Arial 13 and black, the same defaults Data and MyColumn use; changes only when
		/// the user confirms the matching picker dialog.
		/// </summary>
		public System.Drawing.Font font = new Font( "Arial" , 13 , FontStyle.Regular ) ;
		public System.Drawing.Color color = Color.Black ;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox widthTextBox;
		private System.Windows.Forms.Button OK_Button;
		private System.Windows.Forms.Button cancel_Button;
		public System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Button fontButton;
		private System.Windows.Forms.Button colorButton;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.ColorDialog colorDialog;

		public ColumnForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.widthTextBox = new System.Windows.Forms.TextBox();
			this.OK_Button = new System.Windows.Forms.Button();
			this.cancel_Button = new System.Windows.Forms.Button();
			this.fontButton = new System.Windows.Forms.Button();
			this.colorButton = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Font = new System.Drawing.Font("Times New Roman", 14.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameLabel.Location = new System.Drawing.Point(32, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(152, 40);
			this.nameLabel.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "Enter Column Width :";
			// 
			// widthTextBox
			// 
			this.widthTextBox.Location = new System.Drawing.Point(24, 88);
			this.widthTextBox.Name = "widthTextBox";
			this.widthTextBox.Size = new System.Drawing.Size(152, 20);
			this.widthTextBox.TabIndex = 2;
			this.widthTextBox.Text = "";
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Location = new System.Drawing.Point(24, 144);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(72, 32);
			this.OK_Button.TabIndex = 3;
			this.OK_Button.Text = "OK";
			// 
			// cancel_Button
			// 
			this.cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_Button.Location = new System.Drawing.Point(120, 144);
			this.cancel_Button.Name = "cancel_Button";
			this.cancel_Button.Size = new System.Drawing.Size(72, 32);
			this.cancel_Button.TabIndex = 4;
			this.cancel_Button.Text = "Cancel";
			// 
			// fontButton
			// 
			this.fontButton.Location = new System.Drawing.Point(192, 72);
			this.fontButton.Name = "fontButton";
			this.fontButton.Size = new System.Drawing.Size(64, 24);
			this.fontButton.TabIndex = 5;
			this.fontButton.Text = "Font...";
			this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
			// 
			// colorButton
			// 
			this.colorButton.Location = new System.Drawing.Point(192, 104);
			this.colorButton.Name = "colorButton";
			this.colorButton.Size = new System.Drawing.Size(64, 24);
			this.colorButton.TabIndex = 6;
			this.colorButton.Text = "Color...";
			this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
			// 
			// ColumnForm
			// 
			this.AcceptButton = this.OK_Button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancel_Button;
			this.ClientSize = new System.Drawing.Size(264, 206);
			this.Controls.Add(this.colorButton);
			this.Controls.Add(this.fontButton);
			this.Controls.Add(this.cancel_Button);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.widthTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameLabel);
			this.Name = "ColumnForm";
			this.Text = "Column Form";
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// Preloads the picker with the current font so it opens on it; Cancel leaves font
		/// unchanged.
		/// </summary>
		private void fontButton_Click(object sender, System.EventArgs e)
			{
			fontDialog.Font = font ;
			if( fontDialog.ShowDialog().Equals( DialogResult.OK ) )
				font = fontDialog.Font ;
			}

		/// <summary>
		/// Same pattern as the font button: the current color is preloaded, and it is replaced only
		/// on OK.
		/// </summary>
		private void colorButton_Click(object sender, System.EventArgs e)
			{
			colorDialog.Color = color ;
			if( colorDialog.ShowDialog().Equals( DialogResult.OK ) )
				color = colorDialog.Color ;
			}
        }


	/// <summary>
	/// Typed list of MyColumn, addressable by position or by column name.
	/// </summary>
	[Serializable]
	public class ColumnsCollection : CollectionBase
		{
		public MyColumn this [int index]
			{
			get { return (MyColumn)List[index] ; }
			set { List[index] = value ; }
			}

		public MyColumn this[string val]
			{
			get 
				{
				// Returns the first column whose name matches exactly (string.Equals), or null
				// when none match.
				foreach( MyColumn col in List )
					if( col.name.Equals( val ) )
						return col ;
				return null ;
				}

			// Replaces every column with that name, not just the first; if no name matches,
			// nothing is added.
			set 
				{
				for( int	i = 0 ; i < List.Count ; i++ )
					if( ((MyColumn)List[i]).name.Equals( val ) )
						List[i] = value ;
				}
			}

		public int Add( MyColumn col )
			{
			return List.Add( col ) ;
			}

		/// <summary>
		/// Returns false for an out-of-range index instead of throwing.
		/// </summary>
		public bool Remove( int index )
			{
			if( index > Count - 1 || index < 0 )
				return false ;
			else
				{
				List.RemoveAt( index ) ;
				return true ;
				}
			}
		public bool contains( MyColumn col )
			{
			return List.Contains( col );
			}

		public int index( MyColumn col )
			{
			return List.IndexOf( col );
			}

		}


	

	/// <summary>
	/// Base report element: keeps drawing defaults and offers virtual hooks that subclasses
	/// override for drawing, height and Word export.
	/// </summary>
	public class Data
		{

		public Point position ;

		protected bool firstTime = true ;

		protected Font f ;
		/// <summary>
		/// Cached from f.GetHeight() and recomputed by the font setter; the FontHeight setter can
		/// overwrite it independently of the font.
		/// </summary>
		protected float fontHeight ;
		protected StringFormat format ;
		protected SolidBrush brush ;
		protected Point currentPos ;

		public Data()
			{
			f = new Font( "Arial" , 13 , FontStyle.Regular ) ;
			fontHeight = f.GetHeight() ;
			format = new StringFormat() ;
			format.Alignment = StringAlignment.Near ;
			brush = new SolidBrush( Color.Black ) ;
			}

		public virtual StringAlignment alignment
			{
			get { return format.Alignment ; }
			set { format.Alignment = value ; }
			}

		public virtual Color color
			{
			get { return brush.Color ; }
			set { brush.Color = value ; }
			}

		public virtual Font font 
			{
			get { return f ; }
			set { f = value ; fontHeight = f.GetHeight() ;}
			}


		public virtual StringFormat Format
			{
			get { return format ; }
			set { format = value ; }
			}

		public virtual float FontHeight
			{
			get { return fontHeight ; }
			set { fontHeight = value ; }
			}


		/// <summary>
		/// Base versions draw nothing; the paged overload returns false.
		/// </summary>
		public virtual void Draw( Graphics graphics, MDSWritingStyle mdswritingStyle, int pageWidth ) 
			{
			}

		public virtual bool Draw( Graphics graphics, MDSWritingStyle mdswritingStyle, int pageWidth , int pageHeight ) 
			{
			return false;
			}

		/// <summary>
		/// Shifts position by the deltas, e.g. (10,20) moved by (5,-3) becomes (15,17).
		/// </summary>
		public virtual void Move(int deltaX, int deltaY)
			{
			position.X += deltaX ;
			position.Y += deltaY ;
			}

		/// <summary>
		/// Fixed height used by elements that do not override it.
		/// </summary>
		public virtual int getHeight()
			{
			return 50 ;
			}

		public virtual void exportToWord( Word.ApplicationClass wordApp , Word.Document doc, MDSWritingStyle mdswritingStyle )
			{ 
			}
		
		/// <summary>
		/// Base version ignores both arguments and returns currentPos.
		/// </summary>
		public virtual Point getLastPoint( Point initPos , int pageHeight )
			{
			return currentPos ;
			}


		}

	public class DataCollection : CollectionBase
		{
		public Data this [int index]
			{
			get { return (Data)List[index] ; }
			set { List[index] = value ; }
			}

		public int Add( Data data )
			{
			return List.Add( data ) ;
			}

		public bool Remove( int index )
			{
			if( index > Count - 1 || index < 0 )
				return false ;
			else
				{
				List.RemoveAt( index ) ;
				return true ;
				}
			}

		/// <summary>
		/// Does nothing when the element is not in the list.
		/// </summary>
		public void Remove( Data data )
			{
			if( List.Contains( data ) )
				List.Remove( data ) ;
			}
		}

	
	/// <summary>
	/// Layout for one column: position holds the x, y, width and height, and name is the key used
	/// by ColumnsCollection's string indexer.
	/// </summary>
	public class MyColumn
		{
		public Rectangle position ;
	
		public 	string name ;

		public string dsName ;

		public string tableName ;


		private Font f ;
		private float fontHeight ;
		private StringFormat format ;
		/// <summary>
		/// Public so MyDataSet can give each column its own brush.
		/// </summary>
		public SolidBrush brush ;

		public MyColumn()
			{
			init() ;
			}

		private void init()
			{
			f = new Font( "Arial" , 13 , FontStyle.Regular ) ;
			fontHeight = f.GetHeight() ;
			format = new StringFormat() ;
			format.Alignment = StringAlignment.Near ;
			brush = new SolidBrush( Color.Black ) ;
			}
		
		public StringAlignment alignment
			{
			get { return format.Alignment ; }
			set { format.Alignment = value ; }
			}

		public Color color
			{
			get { return brush.Color ; }
			set { brush.Color = value ; }
			}

		public Font font 
			{
			get { return f ; }
			set { f = value ; fontHeight = f.GetHeight() ;}
			}

		public StringFormat Format
			{
			get { return format ; }
			set { format = value ; }
			}

		public float FontHeight
			{
			get { return fontHeight ; }
			set { fontHeight = value ; }
			}

		/// <summary>
		/// Negative widths are clamped, so setting -5 stores 0.
		/// </summary>
		public int Width
			{
			get { return position.Width ; }
			set { if( value >= 0 )
					position.Width = value ; 
				else position.Width = 0 ;
				}
			}
	

		public int Height
			{
			get { return position.Height ; }
			set {	if( value >= 0 )
					position.Height = value ; 
				else position.Height = 0 ;
				}
			}

		public Point topPoint
			{
			get { return new Point( position.X , position.Y ) ; }
			set { position.X = value.X ; position.Y = value.Y ; }
			}

		/// <summary>
		/// Bottom-left corner, e.g. Y 100 and Height 20 give (X, 120).
		/// </summary>
		public Point bottomPoint
			{
			get { return new Point( position.X , position.Y + position.Height ) ; }
			}
	
		}
	public class MyDataSet : Data
		{
		private System.Data.DataSet ds ;
		public DataRelation activeRelation ;

		/// <summary>
		/// One ColumnsCollection per table, in the same order as ds.Tables, so
		/// ds.Tables.IndexOf(table) finds a table's columns.
		/// </summary>
		public System.Collections.ArrayList tabelsColumns = new ArrayList() ;

		public System.Collections.ArrayList tempParentPos ;
		public System.Collections.ArrayList tempChildPos ;

		/// <summary>
		/// Printable width is 827 - (15 + 15) = 797, which is split among a table's columns.
		/// </summary>
		private int A4_width = 827 ;
		private int LeftMargin = 15 ;
		private int RightMargin = 15 ;


		public MyDataSet()
			{
			ds = new DataSet() ;
			init() ;
			}

		public MyDataSet( string name )
			{
			ds = new DataSet( name ) ;

			init() ;
			}
				
		/// <summary>
		/// The base Data constructor runs first, so format, brush and font already hold their
		/// defaults here. Each column gets 797 / n by integer division, e.g. 3 columns get 265
		/// each, leaving 2 units unused.
		/// </summary>
		public MyDataSet( System.Data.DataSet d )
			{
			ds = d ;

			ColumnsCollection cols ;

			int countCols ;
			int i ;
			MyColumn col ;

			foreach(DataTable t in ds.Tables)
				{
				cols = new ColumnsCollection() ;

				countCols = t.Columns.Count ;

				for( i = 0 ; i < countCols ; i++ )
					{
					col = new MyColumn { name = t.Columns[i].ColumnName } ;
					col.Width = ( A4_width - (LeftMargin + RightMargin ) ) / countCols ;
					// Columns receive copies of the format, brush and font rather than the set's
					// own objects, so later per-column edits do not leak back into the set.
					col.Format = new StringFormat( format ) ;
					col.brush = new SolidBrush( brush.Color ) ;
					col.font = new Font( font , font.Style ) ;
					cols.Add( col ) ;
					}

				tabelsColumns.Add( cols ) ;
				}

			init() ;

			}

		private void init()
			{
			tempParentPos = new ArrayList() ;
			tempChildPos = new ArrayList() ;
			}


		public System.Data.DataSet dataset
			{
			get { return ds ; }
			set { ds = value ; }
			}

		/// <summary>
		/// Unlike the constructor, this gives every column the same Font instance and the same
		/// height, computed once.
		/// </summary>
		public override Font font 
			{
			get { return f ; }
			set { f = value ; fontHeight = f.GetHeight() ;

				foreach( ColumnsCollection cols in tabelsColumns )
					foreach( MyColumn col in cols )
						{
						col.font = f ;
						col.FontHeight = fontHeight ;
						}
				}
			}

		/// <summary>
		/// After Format has been assigned, all columns share that one StringFormat object, so an
		/// alignment change reaches all of them through it.
		/// </summary>
		public override StringAlignment alignment
			{
			get { return format.Alignment ; }
			set { format.Alignment = value ;

				foreach( ColumnsCollection cols in tabelsColumns )
					foreach( MyColumn col in cols )
						col.alignment = value ;
				}
			}

		public override Color color
			{
			get { return brush.Color ; }
			set { brush.Color = value ; 
				foreach( ColumnsCollection cols in tabelsColumns )
					foreach( MyColumn col in cols )
						col.color = value ;
				}
			}


		public override StringFormat Format
			{
			get { return format ; }
			set { format = value ; 
				foreach( ColumnsCollection cols in tabelsColumns )
					foreach( MyColumn col in cols )
						col.Format = value ;
				}
			}

		public override float FontHeight
			{
			get { return fontHeight ; }
			set { fontHeight = value ; 
				foreach( ColumnsCollection cols in tabelsColumns )
					foreach( MyColumn col in cols )
						col.FontHeight = value ;
				}
			}

		public override void Draw( Graphics graphics , MDSWritingStyle mdswritingStyle, int pageWidth )
			{
			mdswritingStyle.write( this , graphics , pageWidth ) ;
			}

		/// <summary>
		/// The loop body returns on its first pass, so this behaves like an if and returns whatever
		/// the style's paged write returns.
		/// </summary>
		public override bool Draw( Graphics graphics , MDSWritingStyle mdswritingStyle, int pageWidth , int pageHeight )
			{
			while (mdswritingStyle.write( this , graphics , pageWidth, pageHeight))
				{
				return true ;
				}
			return false;
			}

		/// <summary>
		/// Counts each table's rows plus 2, adds 11, then scales by fontHeight. For example, tables
		/// with 10 and 5 rows give 12 + 7 = 19 lines, and (19 + 11) * 20 = 600 when fontHeight is
		/// 20.
		/// </summary>
		public override int getHeight()
			{
			int height = 0 ;

			for( int i = 0 ; i < ds.Tables.Count ; i++ )
				height += ds.Tables[i].Rows.Count + 2 ;

			return (int) ( (height + 11) * (fontHeight ) );
			}

		public override void exportToWord( Word.ApplicationClass wordApp , Word.Document doc, MDSWritingStyle mdswritingStyle )
			{ 
			mdswritingStyle.exportToWord( wordApp , doc , this ) ;
			}
		
		/// <summary>
		/// Reserves 3 * (fontHeight + 1) units, wraps the height by the remaining page space, then
		/// wraps the result into one page. With fontHeight 20 and pageHeight 1000, y is 63 and the
		/// modulus is 937. A height of 600 stays 600, so an initial Y of 500 gives 1100 % 1000 =
		/// 100.
		/// </summary>
		public override Point getLastPoint( Point initPos , int pageHeight )
			{
			Point p = new Point( initPos.X , initPos.Y ) ;
			int y = ( 3 * ( (int)fontHeight + 1 ) ) ;
			int height = getHeight() % (pageHeight - y ) ;

			p.Y += height ;

			p.Y = p.Y % pageHeight ;

			return p ;
			}

		/// <summary>
		/// The literal "Without Relations" clears the relation. Otherwise the last relation with a
		/// matching name wins, and if none matches the previous relation stays active. Column
		/// widths are adjusted afterwards in either case.
		/// </summary>
		public void setActiveRelation( string relName )
			{
			if( relName == "Without Relations" )
				this.activeRelation = null ;
			else
				foreach( DataRelation rel in ds.Relations )
					if( rel.RelationName == relName )
						this.activeRelation = rel ;

			this.reSetColumnsWidths() ;
			}

		/// <summary>
		/// Without a relation, any column still at 797 / (n - 1) goes back to 797 / n. With a
		/// relation, the child table's columns at 797 / n widen to 797 / (n - 1), e.g. 199 becomes
		/// 265 for n = 4. Columns with other widths are left as they are. Tables with one column
		/// are skipped, since n - 1 would be zero.
		/// </summary>
		private void reSetColumnsWidths()
			{
			ColumnsCollection cols ;

			int countCols ;
			int i ;
			MyColumn col ;

			ColumnsCollection tCols ;
			if( this.activeRelation == null )
				{
				foreach( DataTable t in ds.Tables )
					{
					cols = (ColumnsCollection)tabelsColumns[ds.Tables.IndexOf(t)] ;
					countCols = t.Columns.Count ;

					if( countCols > 1 )
						for( i = 0 ; i < countCols ; i++ )
							{
							col = cols[i] ;
							if( col.Width == ( A4_width - (LeftMargin + RightMargin ) ) / (countCols - 1)  )
								col.Width = ( A4_width - (LeftMargin + RightMargin ) ) / countCols ;
							}
					}
				}
			else
				{
				tCols = (ColumnsCollection)tabelsColumns[ds.Tables.IndexOf(activeRelation.ChildTable)] ;
				countCols = activeRelation.ChildTable.Columns.Count ;

				if( countCols > 1 )
					for( i = 0 ; i < countCols ; i++ )
						{
						col = tCols[i] ;
						if( col.Width == ( A4_width - (LeftMargin + RightMargin ) ) / countCols  )
							col.Width = ( A4_width - (LeftMargin + RightMargin ) ) / (countCols - 1) ;
						}
				
				}
			}
			
	}
	/// <summary>
	/// Typed list of DataTable, addressable by position or by TableName.
	/// </summary>
	public class DataTablesCollection : CollectionBase
		{
		public System.Data.DataTable this [int index]
			{
			get { return (System.Data.DataTable)List[index] ; }
			set { List[index] = value ; }
			}

		public System.Data.DataTable this[string Name]
			{get
				{ foreach( DataTable t in List )
					if( t.TableName.Equals( Name ) )
						return t ;
				return null ;}
			// Replaces every table with that name; if no name matches, nothing is added.
			set{ 
				for( int	i = 0 ; i < List.Count ; i++ )
					if( ((DataTable)List[i]).TableName.Equals( Name ) )
						List[i] =  value ;
					}	}

		public int Add( DataTable table )
			{
			return List.Add( table ) ;
			}

		/// <summary>
		/// Returns the new index, or -1 when the list already contains that table object.
		/// </summary>
		public int AddIfNotExists( DataTable table )
			{
			if( !List.Contains( table ) )
				return List.Add( table ) ;
			else
				{
				return -1 ;
				}
			}

		public bool Remove( int index )
			{
			if( index > Count - 1 || index < 0 )
				return false ;
			else
				{
				List.RemoveAt( index ) ;
				return true ;
				}
			}

		public void Remove( System.Data.DataTable table )
			{
			if( List.Contains( table ) )
				List.Remove( table ) ;
			}

		public bool contains( DataTable table )
			{
			return List.Contains( table );
			}

		public bool contains( string tableName )
			{
			foreach( DataTable t in List )
				if( t.TableName.Equals( tableName ) )
					return true ;

			return false;
			}

		public int indexOf( System.Data.DataTable table )
			{
			return List.IndexOf( table );
			}

		/// <summary>
		/// Returns the index of the first table with that exact name, or -1 when none matches.
		/// </summary>
		public int indexOf( string tableName )
			{
			foreach( DataTable t in List )
				if( t.TableName.Equals( tableName ) )
					return List.IndexOf( t ) ;

			return -1;
			}
		}

	/// <summary>
	/// Output style for MyDataSet. The base methods produce nothing, and the paged write returns
	/// false, so a subclass supplies the actual drawing and export.
	/// </summary>
	public class MDSWritingStyle
		{
		public MDSWritingStyle()
			{
			}

		public virtual void write(MyDataSet mds , System.Drawing.Graphics graphics , int pageWidth )
			{ 
			}

		public virtual bool write( MyDataSet mds , System.Drawing.Graphics graphics , int pageWidth, int pageHeight )
			{
			return false ;
			}

		public virtual void exportToWord( Word.ApplicationClass wordApp , Word.Document doc, MyDataSet mds )
			{ 
			}
		}
		
	}
