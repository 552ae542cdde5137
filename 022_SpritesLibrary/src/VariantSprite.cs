/*
 * A diagram sprite for one variant of a table element. It draws a title box and a one-column grid
 * of field names on the drawing surface. It also keeps a second, seven-column table with each
 * field's type, class, size, default, description and main flag. Double-clicking opens a form over
 * that detailed table, and on OK the name list is rebuilt from it. Row events on the detailed
 * table push adds, renames, type changes and deletions into the father table sprite's own tables,
 * skipping names that another variant of the same father already lists. Variants nest through
 * Parent and variants, and the grid, title box and column style are NonSerialized, so repair
 * rebuilds them with the menu and event hooks.
 */
using System;

using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;


using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;


namespace SpritesLibrary
{
	/// <summary>
	/// Serializable, so every field not marked NonSerialized, including both DataTables and the
	/// links to FatherBE and Parent, is kept with the sprite.
	/// </summary>
	[Serializable]
		public class VariantSprite:CompositeSprite
	{//----------------------------------------------------------propities de variante
		/// <summary>
		/// Owning table sprite; its variants list, its data object and both of its tables are
		/// edited directly when fields or variants change.
		/// </summary>
		public TableSprite FatherBE;
		/// <summary>
		/// Sprite this variant was created under; when its runtime type name is exactly
		/// SpritesLibrary.VariantSprite, deleting this variant also removes it from that parent's
		/// variants list.
		/// </summary>
		public Sprite Parent;
		/// <summary>
		/// Title text box; its text is the sprite's name, copied into spriteName on every change
		/// and on every Draw.
		/// </summary>
		[NonSerialized]
			public TextBox name;
		public string Condition="";
		public RectSprite mainsprite;
		/// <summary>
		/// Static count of constructed variants, used for the default title, so the third one built
		/// in a process is named Variant3. Being static, it is not stored with a serialized sprite.
		/// </summary>
		public static int counter; 
		public delegate void VariantDeletedHandler(object sender,EventArgs e);
		/// <summary>
		/// The custom accessors forward subscriptions to the private delegate field, so
		/// OnVariantDeleted can test that field for null and invoke it.
		/// </summary>
		public event VariantDeletedHandler VariantDeleted
		{
			add{VariantDeletedMethod+=value;}
			remove{VariantDeletedMethod-=value;}
		}
		public VariationSprite variation;
		private VariantDeletedHandler VariantDeletedMethod;
		
		/// <summary>
		/// Child variants created from this one; Delete and DeleteVariant walk this list to remove
		/// them after their parent.
		/// </summary>
		public VariantsCollection variants=new VariantsCollection() ;
		/// <summary>
		/// Single-column table of field names shown in the small grid; the name column is its
		/// primary key, so adding a name that is already present, even in different case under the
		/// default case-insensitive comparison, throws.
		/// </summary>
		public DataTable datatable=new DataTable("BESmallTable");
		/// <summary>
		/// Detailed field table keyed by Field Name and edited through the form; its RowChanged and
		/// RowDeleting events carry every update into the father's tables.
		/// </summary>
		public DataTable largetable=new DataTable("BELargeTable");
		[NonSerialized]
			public DataGrid grid=new DataGrid() ; //----afisare tabel de campuri mici (cel tabela)
		[NonSerialized]
			public DataGrid largegrid=new DataGrid() ; //----afisare tabel de campuri mari (formulare,	..)
		[NonSerialized]
			public DataGridTableStyle style=new DataGridTableStyle(); //----stil grid
		/// <summary>
		/// Names in largetable captured just before the form opens, in row order, so an edited row
		/// can be matched to its old name by index.
		/// </summary>
		private ArrayList currentFields=new ArrayList();

//-------------------------------------------------------------new variant constructor
		public VariantSprite(DrawingSurface drawingSurface,TableSprite fatherBE,Sprite parent):base()
		{
		// Builds one RectSprite as the frame child, counts the instance, then builds the menu,
		// grid, both tables and the column style; binding and placing on the surface happen later
		// in initComponents.
		FatherBE=fatherBE;
		Parent=parent;
		RectSpriteCreator rectSpriteCreator=new RectSpriteCreator();
		// Frame rectangle; Draw moves it onto this sprite's position every time.
		mainsprite=(RectSprite)rectSpriteCreator.CreateSprite(drawingSurface);		
		this.sprites.Add(mainsprite);
		this.connectable=true;
		counter++;
		name=new TextBox();
		name.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;

//------------------------------------------------------------construesc meniul contextual
		menu=new ContextMenu();
		MenuItem altmenu1=new MenuItem("Edit Fields");
		menu.MenuItems.Add(altmenu1);
		MenuItem altmenu5=new MenuItem("Add Variant");
		menu.MenuItems.Add(altmenu5);

		// Only Add Variant gets a click handler here.
		altmenu5.Click+=new System.EventHandler(Variant_Click);
//---------------------------------------------------------construesc un grid
		grid.MouseDown+=new System.Windows.Forms.MouseEventHandler(grid_MouseDown);
		grid.DoubleClick+=new System.EventHandler(grid_DoubleClick);
		grid.MouseUp+=new System.Windows.Forms.MouseEventHandler(grid_MouseUp);
		grid.MouseMove+=new System.Windows.Forms.MouseEventHandler(grid_MouseMove);
		grid.KeyDown+=new System.Windows.Forms.KeyEventHandler(grid_KeyDown);
		this.datatable.RowChanged+=new System.Data.DataRowChangeEventHandler(datatable_RowChanged);

		this.largetable.RowChanged+=new System.Data.DataRowChangeEventHandler(this.largetable_RowChanged);
		this.largetable.RowDeleting+=new System.Data.DataRowChangeEventHandler(this.largetable_RowDeleting);
		name.TextChanged+=new System.EventHandler(name_TextChanged);

		grid.ContextMenu=menu;
		grid.BackgroundColor=System.Drawing.Color.FromArgb(255,251,245);
		name.BackColor=System.Drawing.Color.LightYellow;
		name.ForeColor=System.Drawing.Color.Black;
		name.Font=new System.Drawing.Font(name.Font.FontFamily,name.Font.Size,System.Drawing.FontStyle.Bold);
		name.Text="Variant"+counter;
		name.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
		
		grid.ForeColor=System.Drawing.Color.Black;
		grid.GridLineColor=System.Drawing.Color.DarkGray;
		grid.HeaderBackColor=System.Drawing.Color.FromName("Control");
		grid.HeaderForeColor=System.Drawing.Color.Black;
		grid.LinkColor=System.Drawing.Color.DarkGray;
		grid.ParentRowsBackColor=System.Drawing.Color.Silver;
		grid.ParentRowsForeColor=System.Drawing.Color.Black;
		grid.SelectionBackColor=System.Drawing.Color.DarkSeaGreen;
		grid.SelectionForeColor=System.Drawing.Color.Black;
		grid.PreferredColumnWidth=50;
		grid.BorderStyle=BorderStyle.FixedSingle;
		grid.CaptionVisible=false;
		grid.AllowSorting=false;
		grid.Enabled=false;
		
		//-------------------------------------Grilate		

		this.style.ForeColor=System.Drawing.Color.Black;
		this.style.GridLineColor=System.Drawing.Color.DarkGray;
		this.style.HeaderBackColor=System.Drawing.Color.Silver;
		this.style.HeaderForeColor=System.Drawing.Color.Black;
		this.style.LinkColor=System.Drawing.Color.DarkGray;
		this.style.SelectionBackColor=System.Drawing.Color.DarkSeaGreen;
		this.style.SelectionForeColor=System.Drawing.Color.Black;
		//---------------------------------------mic
		DataColumn col1=new DataColumn("Fields");
		datatable.Columns.Add(col1);	
		DataColumn[] PrimaryKey2=new DataColumn[1];
		PrimaryKey2[0]=col1;
		datatable.PrimaryKey=PrimaryKey2;
		//--------------------------------------mare
		bool inte=true;
		int intr=0;
		DataColumn col2=new DataColumn("Field Name");
		DataColumn col3=new DataColumn("Type");
		DataColumn col4=new DataColumn("Class");
		DataColumn col5=new DataColumn("Size");
		DataColumn col6=new DataColumn("Default");
		DataColumn col7=new DataColumn("Description");
		DataColumn col8=new DataColumn("IsMain");
		// Type and Class default to String and Ordinary, Size to 0 and IsMain to false, so a row
		// added with only a name, as grid_DoubleClick does, still fills every non-null column.
		col3.AllowDBNull=false;col3.DefaultValue="String";
		col4.AllowDBNull=false;col4.DefaultValue="Ordinary";
		// Size and IsMain take their column types from an int and a bool local.
		col5.DataType=(intr).GetType();col5.AllowDBNull=false;col5.DefaultValue=0;
		col8.DataType=inte.GetType();col8.AllowDBNull=false;col8.DefaultValue=false;


		this.largetable.Columns.Add(col2);
		this.largetable.Columns.Add(col3);
		this.largetable.Columns.Add(col4);
		this.largetable.Columns.Add(col5);
		this.largetable.Columns.Add(col6);
		this.largetable.Columns.Add(col7);
		this.largetable.Columns.Add(col8);
		
		DataColumn[] PrimaryKey1=new DataColumn[1];
		PrimaryKey1[0]=col2;
		// Field Name is the key, so Rows.Contains and Rows.Find look fields up by name,
		// case-insensitively by default.
		this.largetable.PrimaryKey=PrimaryKey1;
		
		//------------------------------------Define columns fonr grid
		DataGridTextBoxColumn textCol1=new DataGridTextBoxColumn();
		ComboBoxColumn textCol2=new ComboBoxColumn();
		ComboBoxColumn textCol3=new ComboBoxColumn();
		DataGridTextBoxColumn textCol4=new DataGridTextBoxColumn();
		DataGridTextBoxColumn textCol5=new DataGridTextBoxColumn();
		DataGridTextBoxColumn textCol6=new DataGridTextBoxColumn();
		DataGridBoolColumn textCol7=new DataGridBoolColumn();

		textCol1.HeaderText="Field Name";
		textCol2.HeaderText="Type";
		textCol3.HeaderText="Class";
		textCol4.HeaderText="Size";
		textCol5.HeaderText="Default";
		textCol6.HeaderText="Description";
		textCol7.HeaderText="IsMain";

		textCol1.MappingName="Field Name";
		textCol2.MappingName="Type";
		textCol3.MappingName="Class";
		textCol4.MappingName="Size";
		textCol5.MappingName="Default";
		textCol6.MappingName="Description";
		textCol7.MappingName="IsMain";

		textCol2.combo.Items.Add("String");
		textCol2.combo.Items.Add("Integer");
		textCol2.combo.Items.Add("Bit");
		textCol2.combo.Items.Add("DateTime");
		textCol2.combo.Items.Add("Float");
		textCol2.combo.Items.Add("SmallInteger");
		textCol2.combo.Items.Add("BigInteger");
		textCol2.combo.Items.Add("Date");
		textCol2.combo.Items.Add("Time");
		textCol2.combo.Items.Add("Image");
			
		textCol2.combo.SelectedText="String";
		textCol2.combo.Enabled=false;

		textCol3.combo.Items.Add("Ordinary");
		textCol3.combo.Items.Add("Formula");

		textCol3.combo.SelectedText="Ordinary";
		textCol3.combo.Enabled=false;

		textCol7.AllowNull=false;
		textCol7.TrueValue=true;
		textCol7.FalseValue=false;
		

		this.style.GridColumnStyles.Add(textCol1);
		this.style.GridColumnStyles.Add(textCol2);
		this.style.GridColumnStyles.Add(textCol3);
		this.style.GridColumnStyles.Add(textCol4);
		this.style.GridColumnStyles.Add(textCol5);
		this.style.GridColumnStyles.Add(textCol6);
		this.style.GridColumnStyles.Add(textCol7);
		// The style applies only to a grid bound to a table named BELargeTable, which is
		// largetable's name.
		this.style.MappingName=this.largetable.TableName;
		//---------------------------------------Style
		this.style.PreferredRowHeight=23;
		this.style.PreferredColumnWidth=55;



		}//----------------------------

	/// <summary>
	/// The getter returns spriteName; the setter only sets the text box, and its TextChanged
	/// handler then copies the value into spriteName.
	/// </summary>
	public override string Name	//--------------redefinesc numele pt a mi atribui numele datatable-ului
	{
		get{return spriteName;}
		set
		{
			name.Text=value;
			justNotifyName();
		}
	}		

	/// <summary>
	/// Always reads as empty and ignores assignments; handleSpecialProperties reacts to the
	/// selection of an entry labelled Fields by opening the field form.
	/// </summary>
	public string Fields
	{
		get{return "";}
		set{}
	}	
	/// <summary>
	/// Raises VariantDeleted with this sprite as sender; nothing happens when no handler is
	/// attached.
	/// </summary>
	public virtual void OnVariantDeleted(EventArgs e)
	{
		if(VariantDeletedMethod!=null)
			this.VariantDeletedMethod(this,e);
	}
		
//	------------------------------------------------------------------------------
		#region redefinite se pun componentele noi pe suprafata de desen;

	public override void initComponents()
	{
		
		// Binds the small grid to the name table and adds the grid and the title box to the
		// surface in front of other controls; Draw then sizes and places them.
		grid.DataSource=datatable;
		this.area.Controls.Add(grid);
		grid.Location=new Point(this.position.X,this.position.Y);
		grid.BringToFront();
		this.area.Controls.Add(name);
		name.BringToFront();

	}
#endregion		
//-------------------------------------------------------------------------------
	#region draw, move position,scale;
	//-------------------------------------------------------modified Draw;
	public override void Draw(Graphics graphics)
	{

		// The frame sprite takes this sprite's position before base.Draw paints the children.
		mainsprite.position=position;//----modific pozitia campurilor cu cea a mainsprite

		// Title 2 pixels in, grid 22 pixels below the top, both 4 pixels narrower, grid 24 pixels
		// shorter: a 100 by 80 sprite at (10,10) puts the title at (12,12), 96 wide, and the grid
		// at (12,32), 96 by 56.
		this.name.Location=new Point(this.position.X+2,this.position.Y+2);
		this.name.Width=this.position.Width-4;
		this.grid.Location=new Point(this.position.X+2,this.position.Y+20+2);
		this.grid.Width=this.position.Width-4;
		this.grid.Height=this.position.Height- 24;
			

		// Copies the title text into spriteName on every frame, so the Name getter follows the
		// box.
		this.spriteName=name.Text;
		base.Draw(graphics);
	}
	//----------------------------------------------------------------------
	public override void Move(int deltaX, int deltaY,Point point)
	{
		// After base.Move, each child sprite, the frame included, is moved by the same delta and
		// point.
		base.Move(deltaX,deltaY,point);
		foreach(Sprite s in sprites)
		{
			s.Move(deltaX,deltaY,point);
		}
	}
	//--------------------------------------------------------------------------------------------------------
	public override void Scale(int deltaX, int deltaY,HitPoint shp)
	{
		// Resizes from the grabbed handle while keeping the opposite edge fixed. A side changes
		// only when it is at least 30 pixels or the move enlarges it. For left and top handles a
		// negative delta enlarges; for right and bottom handles a positive one does. Example: with
		// X=100, Width=50 and deltaX=10 on BorderTL, oldRight is 150, X becomes 110 and Width 40.
		// The check reads the size before the step, so a width of 35 shrunk by 20 ends at 15.
		int oldRight,oldBottom;
		switch(shp)
		{default: break;
			case HitPoint.BorderTL:
				oldRight=position.X + position.Width;

				if(position.Width>=30 || deltaX<0)
				{
					position.X=position.X+deltaX;
					position.Width=oldRight-position.X;
				}
				oldBottom=position.Y + position.Height;
				if(position.Height>=30 || deltaY<0)
				{
					position.Y=position.Y+deltaY;
					position.Height=oldBottom-position.Y;
				}
				break;
			case HitPoint.BorderTM:
				oldBottom=position.Y + position.Height;
				if(position.Height>=30 || deltaY<0)
				{
					position.Y=position.Y+deltaY;
					position.Height=oldBottom-position.Y;
				}

				break;
			case HitPoint.BorderTR:
				if(position.Width>=30 || deltaX>0)
				{
					position.Width=position.Width+deltaX;
				}
				oldBottom=position.Y + position.Height;
				if(position.Height>=30 || deltaY<0)
				{
					position.Y=position.Y+deltaY;
					position.Height=oldBottom-position.Y;
				}
				break;
			case HitPoint.BorderML:
				oldRight=position.X + position.Width;
				if(position.Width>=30 || deltaX<0)
				{
					position.X=position.X+deltaX;
					position.Width=oldRight-position.X;

				}
				break;	

			case HitPoint.BorderMR:

				if(position.Width>=30 || deltaX>0)
				{
					position.Width=position.Width+deltaX;
				}
				break;	
			case HitPoint.BorderBL:
				oldRight=position.X + position.Width;
				if(position.Width>=30 || deltaX<0)
				{
					position.X=position.X+deltaX;
					position.Width=oldRight-position.X;
				}
				if(position.Height>=30 || deltaY>0)
				{
					position.Height=position.Height+deltaY;
				}
				break;	
			case HitPoint.BorderBM:

				if(position.Height>=30 || deltaY>0)
				{
					position.Height=position.Height+deltaY;
				}
				break;	
			case HitPoint.BorderBR:
				if(position.Width>=30 || deltaX>0)
				{
					position.Width=position.Width+deltaX;
				}
				if(position.Height>=30 || deltaY>0)
				{
					position.Height=position.Height+deltaY;
				}
				break;	
		}
	}

#endregion
//-------------------------------------------------------------------------------
	#region operations with fields: get position, existence;

	//------------------------------------------------------	
	public int getFieldIndex(Point point)//--index of the field specified by a point (x,y)--like a mouse click
	{
		// Hit-tests the first cell of each name row. GetCellBounds is relative to the grid, so the
		// grid location is added before comparing with a surface point. Returns the first matching
		// row, or -1.
		int field=-1;
		Rectangle rect;
		for(int i=0;i<datatable.Rows.Count; i++)
		{
			rect=grid.GetCellBounds(i,0);
			rect.X=rect.X+grid.Location.X;
			rect.Y=rect.Y+grid.Location.Y;
			if(rect.Contains(point))
			{
				field=i;
				break;
			}
		}
		return field;
	}
	//------------------------------------------------	
	public int getFieldIndex(string fieldName) //--return index of a field specified by a name;
	{
		
		// Exact, case-sensitive match on the name column, unlike Rows.Find on the keyed tables; -1
		// when absent.
		for(int i=0;i<datatable.Rows.Count; i++)
		{
			if(datatable.Rows[i][0].ToString().Equals(fieldName))
			{
				return i;
			}
		}
		return -1;	
	}
	//---------------------------------------------------	
	public Point getFieldPosition(int index, PointSprite.Connection connection)
		//------------returneaza pozitia campului de index index;
	{
		//-----------------folosit pentru conextaea LinkSprite
		Rectangle rect;
		// Anchor point for a link on the field's first cell. For ECON it is the vertical middle of
		// the left edge; for WCON and any other value, the middle of the right edge. An
		// out-of-range index, including -1 from the lookups, falls back to the sprite's top-left
		// corner.
		if(index>=0 && index<datatable.Rows.Count)
		{
			rect=grid.GetCellBounds(index,0);
			rect.X=rect.X+grid.Location.X;
			rect.Y=rect.Y+grid.Location.Y;

			if(connection==PointSprite.Connection.ECON)
			{return new Point(rect.Left,rect.Top+rect.Height/2);}
			else if(connection==PointSprite.Connection.WCON)
			{
				return new Point(rect.Left+rect.Width,rect.Top+rect.Height/2);
			}
			else
			{
				return new Point(rect.Left+rect.Width,rect.Top+rect.Height/2);
			}
		}
		else
		{
			return new Point(position.X,position.Y);
		}
	}
	//-----------------------------------------
	public int getRowHeaderIndex(Point point)//--index of the field RowHeader specified by a point (x,y)--like a mouse click
	{
		int field=-1;
		Rectangle rect;
		for(int i=0;i<this.datatable.Rows.Count; i++)
		{
			
			// Same scan as getFieldIndex, but the rectangle is moved left by the row-header width
			// and narrowed to it, so it covers the header strip beside the row's first cell.
			rect=grid.GetCellBounds(i,0);
			rect.X=rect.X+(grid.Location.X-grid.RowHeaderWidth);
			rect.Y=rect.Y+grid.Location.Y;
			rect.Width=grid.RowHeaderWidth;
			if(rect.Contains(point))
			{
				field=i;
				break;
			}
		}
		return field;
	}
#endregion
	//--------------------------------------------------------
	#region afisare informatii BE despre variant,schimbare nume, adaugare si alegere campuri

	public override void RightMouseDown(Point point)
	{
		// Only assigns this sprite's menu as the surface's context menu.
		this.area.ContextMenu=menu;
	}
//	----------------------------------------------------------------grid events;

	private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Converts the grid-relative point to surface coordinates by adding the grid location;
		// right presses stop here, since the grid carries its own context menu.
		MouseEventArgs me=new MouseEventArgs(e.Button,e.Clicks,grid.Location.X+e.X,grid.Location.Y+e.Y,e.Delta);
		if(e.Button==MouseButtons.Right)
			return;
			
		// Passed on only when the point is at or below position.Y plus the title height plus 20,
		// or within the row-header width of the sprite's left edge; other presses stay with the
		// grid.
		if(me.Y>=position.Y+name.Height+20 || me.X<=position.X+grid.RowHeaderWidth)
			area.DrawingSurface_MouseDown(sender,me);

	}
	public void grid_DoubleClick(object sender, System.EventArgs e)
	{
		//-----------------------operations with BE
		int i=0;	
		//----------------------search for the field who where deleted;
		string fields1="",fields2="";
		// First brings largetable in line with datatable. Rows whose name is gone are removed, and
		// i steps back so the row sliding into slot i is not skipped. Each removal raises
		// RowDeleting, which also takes the field out of the father's tables.
		for(i=0;i<this.largetable.Rows.Count;i++)
		{
			if(!this.datatable.Rows.Contains(this.largetable.Rows[i].ItemArray[0]))
			{
				this.largetable.Rows.Remove(this.largetable.Rows[i]);
				i--;
			}
			else
			{
				// Find uses the default case-insensitive lookup, so a name edited only in case is
				// still found; the exact comparison catches that case and drops the row, which is
				// then re-added under the new spelling.
				fields1=this.datatable.Rows.Find(this.largetable.Rows[i].ItemArray[0])[0].ToString();
				fields2=this.largetable.Rows[i].ItemArray[0].ToString();
				if( !fields1.Equals(fields2) )
				{
					this.largetable.Rows.Remove(this.largetable.Rows[i]);
					i--;
				}
			}

		}
		//------------------------------------------------------------------
		i=0;
		string[] s2;
		for(i=0;i<datatable.Rows.Count;i++)
		{
			// Each name missing from largetable gets a row holding just the name, so the other
			// columns take their defaults; each add fires largetable_RowChanged, which may add the
			// field to the father.
			if(!largetable.Rows.Contains(datatable.Rows[i].ItemArray[0]))
			{
				s2=new string[1];
				s2[0]=datatable.Rows[i].ItemArray[0].ToString();
				this.largetable.Rows.Add(s2);
			}
		}
		//-------------------------------------------------------------------------------------
		VariantForm form=new VariantForm(this);
			
		// The form's combos get the same type and class lists as the column style.
		form.cmbDataType.Items.Add("String");
		form.cmbDataType.Items.Add("Integer");
		form.cmbDataType.Items.Add("Bit");
		form.cmbDataType.Items.Add("DateTime");
		form.cmbDataType.Items.Add("Float");
		form.cmbDataType.Items.Add("SmallInteger");
		form.cmbDataType.Items.Add("BigInteger");
		form.cmbDataType.Items.Add("Date");
		form.cmbDataType.Items.Add("Time");
		form.cmbDataType.Items.Add("Image");
			
		form.cmbDataType.SelectedItem="String";
	
		form.cmbClass.Items.Add("Ordinary");
		form.cmbClass.Items.Add("Formula");
		form.cmbClass.SelectedItem="Ordinary";
						
		// The form's grid is bound to largetable with the shared style, and the default view
		// blocks adding, editing and deleting rows directly in that grid.
		form.largegrid.TableStyles.Clear();

		form.largegrid.DataSource=this.largetable;
		this.style.DataGrid=form.largegrid;
		((DataTable)form.largegrid.DataSource).DefaultView.AllowNew=false;
		((DataTable)form.largegrid.DataSource).DefaultView.AllowEdit=false;
		((DataTable)form.largegrid.DataSource).DefaultView.AllowDelete=false;
		form.largegrid.TableStyles.Add(style);

		// The snapshot is taken after the sync above and before the dialog, so its order matches
		// largetable while the user edits.
		takeCurrentFields();

		//----------------------open form
		if(form.ShowDialog().Equals(DialogResult.OK))
		{//------------------ok button pushed in form--do schimbari
			i=0;
			// On OK the name table is rebuilt from largetable. Names that are gone or changed in
			// case are removed, with i stepped back and then forward so the next row is not
			// skipped; new names are then appended.
			while(i<datatable.Rows.Count)
			{
				if(!this.largetable.Rows.Contains(datatable.Rows[i].ItemArray[0]))
				{
					datatable.Rows.Remove(datatable.Rows[i]);i--;
				}
				else
				{
					fields1=this.largetable.Rows.Find(datatable.Rows[i].ItemArray[0])[0].ToString();
					fields2=datatable.Rows[i].ItemArray[0].ToString();
					if(! ( fields2.Equals(fields1) ) )
					{
						datatable.Rows.Remove(datatable.Rows[i]);
						i--;
					}
				}
				i++;
			}		
			//-------------------------------------------
			for(i=0;i<this.largetable.Rows.Count;i++)
			{
				if(!datatable.Rows.Contains(largetable.Rows[i].ItemArray[0]))
				{
					string[] s1;	
					s1=new string[1];
					s1[0]=largetable.Rows[i].ItemArray[0].ToString();
					datatable.Rows.Add(s1);
				}
			}
			this.grid.DataSource=datatable;

			Notify();
		}
	}
	private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Mouse up and move on the grid always reach the surface, converted to surface coordinates
		// the same way.
		MouseEventArgs me=new MouseEventArgs(e.Button,e.Clicks,grid.Location.X+e.X,grid.Location.Y+e.Y,e.Delta);
		area.DrawingSurface_MouseUp(sender,me);
	}

	private void grid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		MouseEventArgs me=new MouseEventArgs(e.Button,e.Clicks,grid.Location.X+e.X,grid.Location.Y+e.Y,e.Delta);
		area.DrawingSurface_MouseMove(sender,me);
	}

//------------------------------------------------------	
	//------------------setez PreferedColumnWidth la dimensiunea noua in urma resize-ului tabelei
	public override void MouseUp(Point point)
	{
		// Sizes the single name column to the grid's inner width: for a 200-pixel grid with a
		// 41-pixel row header it becomes 150. Re-adding the controls puts them at the end of the
		// surface's control collection, title before grid. Nothing changes when the result would
		// be 0 or less.
		if(this.grid.Width-this.grid.RowHeaderWidth-9>0)
		{
			this.grid.PreferredColumnWidth=this.grid.Width-this.grid.RowHeaderWidth-9;
			this.area.Controls.Remove(this.grid);
			this.area.Controls.Remove(this.name);
			this.area.Controls.Add(this.name);
			this.area.Controls.Add(this.grid);
		}

		base.MouseUp(point);
	}
//-------------------------------------------------------------------------------------

	public override void Delete()
	{
		// Any exception in these removal steps is swallowed, and the steps after it are skipped.
		try
		{
			// The step expression leaves i at 0, so the loop keeps acting on the first row while
			// the count is above zero; each Delete raises RowDeleting, whose handler removes the
			// same field from the father's tables.
			for(int i=0;i<largetable.Rows.Count;i--,i++)	
			{
				largetable.Rows[i].Delete();
				
			}
			// Unregisters from the father's variants list and from its data's variantSprites, then
			// from a parent variant; the parent test compares the full type name, so only an exact
			// VariantSprite parent matches.
			FatherBE.variants.Remove(this);
			((TableSpriteData)FatherBE.getData()).variantSprites.Remove(this);
			if(this.Parent.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
			{
				((VariantSprite)Parent).variants.Remove(this);
			}
				
			// base.Delete runs before the controls are removed and the event is raised.
			base.Delete();
			this.area.Controls.Remove(this.grid);
			this.area.Controls.Remove(this.name);
			OnVariantDeleted(new EventArgs());
			
			// Children go last. i stays at 0, and each DeleteVariant call removes that child from
			// this list through its Parent link, so the list shrinks as the loop runs.
			for(int i=0;i<variants.Count;i--,i++)
			{
				variants[i].DeleteVariant(variants[i]);
			}
		}
		catch
		{
			
		}

	}

	/// <summary>
	/// Removes only this sprite and its controls and raises VariantDeleted; its field rows, its
	/// place in the father's lists and its child variants are left as they are.
	/// </summary>
	public void DeleteSingle()
	{
		base.Delete();
		this.area.Controls.Remove(this.grid);
		this.area.Controls.Remove(this.name);
		OnVariantDeleted(new EventArgs());
	}

	/// <summary>
	/// Same steps as Delete for the given variant, without the exception guard. Delete calls it on
	/// each child with the child as both receiver and argument, so base.Delete and the control
	/// removal act on that child; grandchildren are handled by the recursive call on each child's
	/// own variants.
	/// </summary>
	private void DeleteVariant(VariantSprite variant)
	{

		for(int i=0;i<variant.largetable.Rows.Count;i--,i++)	
		{
			variant.largetable.Rows[i].Delete();
				
		}
		variant.FatherBE.variants.Remove(variant);
		((TableSpriteData)variant.FatherBE.getData()).variantSprites.Remove(variant);
		if(variant.Parent.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
		{
			((VariantSprite)variant.Parent).variants.Remove(variant);
		}
				
		base.Delete();
		this.area.Controls.Remove(variant.grid);
		this.area.Controls.Remove(variant.name);
		variant.OnVariantDeleted(new EventArgs());
	
		for(int i=0;i<variant.variants.Count;i--,i++)
		{
			variant.variants[i].DeleteVariant(variant.variants[i]);
		}
	}
	
#endregion
	//----------------------------e de prisos
	private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	}
	private void name_TextChanged(object sender, System.EventArgs e)
	{
		// Keeps spriteName in step with the title box and refreshes the properties grid.
		spriteName=name.Text;
		justNotifyName();
		propertiesGrid.Refresh();
	}
	public override void repair()
	{
		// After the base repair, rebuilds what serialization drops.
		base.repair ();
		contructAfterRepair();
	}
	public override void repair(int nodeIndex,TreeNode parentNode)
	{
		// Ignores the node index and tree node and does the same as the parameterless repair.
		base.repair ();
		contructAfterRepair();
	}
	private void contructAfterRepair()//-------------set control handlers;
	{
		// Rebuilds the menu, grid, column style and title box and hooks their handlers again.
		// Unlike the constructor, this also binds the grid and adds it to the surface, and the
		// title keeps the restored spriteName instead of a counter name.
		menu=new ContextMenu();
		MenuItem altmenu1=new MenuItem("Edit Fields");
		menu.MenuItems.Add(altmenu1);

		MenuItem altmenu5=new MenuItem("Add Variant");
		altmenu5.Click+=new System.EventHandler(Variant_Click);
		menu.MenuItems.Add(altmenu5);
		//----------------------------------
		this.grid=new DataGrid();
		this.grid.MouseDown+=new System.Windows.Forms.MouseEventHandler(grid_MouseDown);
		this.grid.DoubleClick+=new EventHandler(grid_DoubleClick);
		this.grid.MouseUp+=new System.Windows.Forms.MouseEventHandler(grid_MouseUp);
		this.grid.MouseMove+=new System.Windows.Forms.MouseEventHandler(grid_MouseMove);
		this.grid.KeyDown+=new System.Windows.Forms.KeyEventHandler(grid_KeyDown);

		datatable.RowChanged+=new DataRowChangeEventHandler(datatable_RowChanged);
		// Here, row deletions in datatable also reach datatable_RowChanged, which the constructor
		// does not hook.
		datatable.RowDeleted+=new DataRowChangeEventHandler(datatable_RowChanged);

		largetable.RowChanged+=new System.Data.DataRowChangeEventHandler(this.largetable_RowChanged);
		this.largetable.RowDeleting+=new System.Data.DataRowChangeEventHandler(this.largetable_RowDeleting);

		grid.ContextMenu=menu;
		grid.BackgroundColor=System.Drawing.Color.FromArgb(255,251,245);

		grid.ForeColor=System.Drawing.Color.Black;
		grid.GridLineColor=System.Drawing.Color.DarkGray;
		grid.HeaderBackColor=System.Drawing.Color.FromName("Control");
		grid.HeaderForeColor=System.Drawing.Color.Black;
		grid.LinkColor=System.Drawing.Color.DarkGray;
		grid.ParentRowsBackColor=System.Drawing.Color.Silver;
		grid.ParentRowsForeColor=System.Drawing.Color.Black;
		grid.SelectionBackColor=System.Drawing.Color.DarkSeaGreen;
		grid.SelectionForeColor=System.Drawing.Color.Black;
		grid.PreferredColumnWidth=50;
		grid.BorderStyle=BorderStyle.FixedSingle;

		grid.CaptionVisible=false;
		grid.AllowSorting=false;
		grid.DataSource=this.datatable;
		this.area.Controls.Add(grid);
		grid.Location=new Point(this.position.X,this.position.Y);
		grid.BringToFront();
		grid.Enabled=false;
		//-------------------------------------Grilate		
		style=new DataGridTableStyle();
		this.style.ForeColor=System.Drawing.Color.Black;
		this.style.GridLineColor=System.Drawing.Color.DarkGray;
		this.style.HeaderBackColor=System.Drawing.Color.Silver;
		this.style.HeaderForeColor=System.Drawing.Color.Black;
		this.style.LinkColor=System.Drawing.Color.DarkGray;
		this.style.SelectionBackColor=System.Drawing.Color.DarkSeaGreen;
		this.style.SelectionForeColor=System.Drawing.Color.Black;
		this.style.MappingName=largetable.TableName;
		//------------------------------------Define columns fonr grid
		DataGridTextBoxColumn textCol1=new DataGridTextBoxColumn();
		ComboBoxColumn textCol2=new ComboBoxColumn();
		ComboBoxColumn textCol3=new ComboBoxColumn();
		DataGridTextBoxColumn textCol4=new DataGridTextBoxColumn();
		DataGridTextBoxColumn textCol5=new DataGridTextBoxColumn();
		DataGridTextBoxColumn textCol6=new DataGridTextBoxColumn();
		DataGridBoolColumn textCol7=new DataGridBoolColumn();

		textCol1.HeaderText="Field Name";
		textCol2.HeaderText="Type";
		textCol3.HeaderText="Class";
		textCol4.HeaderText="Size";
		textCol5.HeaderText="Default";
		textCol6.HeaderText="Description";
		textCol7.HeaderText="IsMain";

		textCol1.MappingName="Field Name";
		textCol2.MappingName="Type";
		textCol3.MappingName="Class";
		textCol4.MappingName="Size";
		textCol5.MappingName="Default";
		textCol6.MappingName="Description";
		textCol7.MappingName="IsMain";

		textCol2.combo.Items.Add("String");
		textCol2.combo.Items.Add("Integer");
		textCol2.combo.Items.Add("Bit");
		textCol2.combo.Items.Add("DateTime");
		textCol2.combo.Items.Add("Float");
		textCol2.combo.Items.Add("SmallInteger");
		textCol2.combo.Items.Add("BigInteger");
		textCol2.combo.Items.Add("Date");
		textCol2.combo.Items.Add("Time");
		textCol2.combo.Items.Add("Image");
			
		textCol2.combo.SelectedText="String";
		textCol2.combo.Enabled=false;

		textCol3.combo.Items.Add("Ordinary");
		textCol3.combo.Items.Add("Formula");

		textCol3.combo.SelectedText="Ordinary";
		textCol3.combo.Enabled=false;
		textCol7.AllowNull=false;

		textCol7.TrueValue=true;
		textCol7.FalseValue=false;

		this.style.GridColumnStyles.Add(textCol1);
		this.style.GridColumnStyles.Add(textCol2);
		this.style.GridColumnStyles.Add(textCol3);
		this.style.GridColumnStyles.Add(textCol4);
		this.style.GridColumnStyles.Add(textCol5);
		this.style.GridColumnStyles.Add(textCol6);
		this.style.GridColumnStyles.Add(textCol7);
		//---------------------------------------Style
		this.style.PreferredRowHeight=23;
		this.style.PreferredColumnWidth=55;
		//--------------------------------------Name
		name=new TextBox();
		name.Text=spriteName;
		name.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
		name.TextChanged+=new EventHandler(name_TextChanged);


		
		// The restored title uses Yellow on DimGray, not the constructor's LightYellow on Black.
		name.BackColor=System.Drawing.Color.Yellow;
		name.ForeColor=System.Drawing.Color.DimGray;
		name.Font=new System.Drawing.Font(name.Font.FontFamily,name.Font.Size,System.Drawing.FontStyle.Bold);
		name.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
		area.Controls.Add(name);
		name.BringToFront();
	}

	public override void handleSpecialProperties(System.Windows.Forms.SelectedGridItemChangedEventArgs e)
	{
		base.handleSpecialProperties (e);
		// Choosing the Fields entry opens the field form through grid_DoubleClick, then puts the
		// previous selection back so Fields does not stay selected.
		if(e.NewSelection.Label.Equals("Fields"))
		{
			grid_DoubleClick(this,e);
			this.propertiesGrid.SelectedGridItem=e.OldSelection;
		}
	}
	public override System.Xml.XmlElement getXMLNode(System.Xml.XmlDocument doc)
	{
		// Appends to the base element a node element with the tree node text, a name element with
		// the title text, the field list, and two end markers that readXMLNode relies on.
		System.Xml.XmlElement ret=base.getXMLNode (doc);

		System.Xml.XmlElement nod=doc.CreateElement("node");
		

		System.Xml.XmlAttribute atr=doc.CreateAttribute("text");
		
		nod.Attributes.Append(atr);
		nod.SetAttribute("text",spriteNode.Text);
		

		ret.AppendChild(nod);

		//-------------
		System.Xml.XmlElement nodName=doc.CreateElement("name");
		

		System.Xml.XmlAttribute atru=doc.CreateAttribute("text");
		
		nodName.Attributes.Append(atru);
		nodName.SetAttribute("text",name.Text);
		
		ret.AppendChild(nodName);

		//--------------------------------------->salvez tabelul
		this.grid_DoubleClick(this,new EventArgs()  );
		
		System.Xml.XmlElement ble=doc.CreateElement("largetable");

		for(int i=0;i<largetable.Rows.Count;i++)
		{
			System.Xml.XmlElement bli=doc.CreateElement("field");
			
			System.Xml.XmlAttribute t0=doc.CreateAttribute("fieldName");
			System.Xml.XmlAttribute t1=doc.CreateAttribute("type");
			

			System.Xml.XmlAttribute t2=doc.CreateAttribute("class");
			System.Xml.XmlAttribute t3=doc.CreateAttribute("size");
			System.Xml.XmlAttribute t4=doc.CreateAttribute("description");
			System.Xml.XmlAttribute t5=doc.CreateAttribute("IsMain");


			bli.Attributes.Append(t0);
			bli.Attributes.Append(t1);
			
			bli.Attributes.Append(t2);
			bli.Attributes.Append(t3);
			bli.Attributes.Append(t4);
			bli.Attributes.Append(t5);
			
			// One field element per row; the Default column, index 4, is not written.
			bli.SetAttribute("fieldName",largetable.Rows[i].ItemArray.GetValue(0).ToString());
			bli.SetAttribute("type",largetable.Rows[i].ItemArray.GetValue(1).ToString());
			
			bli.SetAttribute("class",largetable.Rows[i].ItemArray.GetValue(2).ToString());
			bli.SetAttribute("size",largetable.Rows[i].ItemArray.GetValue(3).ToString());
			bli.SetAttribute("description",largetable.Rows[i].ItemArray.GetValue(5).ToString());
			bli.SetAttribute("IsMain",largetable.Rows[i].ItemArray.GetValue(6).ToString());

			ble.AppendChild(bli);
		}


		ret.AppendChild(ble);
		// readXMLNode stops only at End_TableSprite; End_largetable is just a marker.
		ret.AppendChild(doc.CreateElement("End_largetable"));
		ret.AppendChild(doc.CreateElement("End_TableSprite"));
		return ret;
	}
	public override void readXMLNode(System.Xml.XmlTextReader reader)
	{
		base.readXMLNode (reader);
		reader.Read();
		// Steps element by element until End_TableSprite, applying only the node and name
		// elements; field entries are read past and not put back into the tables.
		while(! reader.Name.Equals("End_TableSprite"))
		{
			switch(reader.Name)
			{
				case "node":this.spriteNode.Text=reader.GetAttribute("text");break;
				case "name":this.name.Text=reader.GetAttribute("text");break;
			}
			reader.Read();
		}
	}
	public override void DoubleClick(Point point)
	{
		// A double click on the sprite opens the same field form as a double click on the grid.
		this.grid_DoubleClick(this,new EventArgs());
	}
	//-----------------------------------------
	#region notify stuff
	protected override  void justNotifyName()
	{
	}
	private void justNotifyDataTable()
	{
	}
	private void datatable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
	{
	}
	#endregion
	//---------------------------------------
	#region Add Variants
	private void Variant_Click(object sender, System.EventArgs e)
	{
		// Switches the surface to the creation tool with a VariantSpriteCreator given the same
		// father and this sprite.
		VariantSpriteCreator creator=new VariantSpriteCreator(FatherBE,this);
		
		CreationTool.SetSpriteCreator(creator);
		this.area.ChangeTool(CreationTool.Instance());
	}
#endregion
	#region delete/get fields
	public void largetable_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
	{
		// Drops the name from the snapshot, then looks for it in the father's name table. When it
		// is also in the father's detailed table, it is removed from both, first match only. The
		// father's largegrid_DoubleClick runs afterwards in every case.
		currentFields.Remove(e.Row[0].ToString());
		for(int i=0;i<FatherBE.datatable.Rows.Count;i++)
		{
			if(e.Row.ItemArray[0].ToString()==FatherBE.datatable.Rows[i].ItemArray[0].ToString())
			{
				for(int j=0;j<FatherBE.largetable.Rows.Count;j++)
					if(FatherBE.datatable.Rows[i].ItemArray[0].ToString()==FatherBE.largetable.Rows[j].ItemArray[0].ToString())
				{
					FatherBE.datatable.Rows.Remove(FatherBE.datatable.Rows[i]);
					FatherBE.largetable.Rows.Remove(FatherBE.largetable.Rows[j]);
					break;
				}
				break;
			}
		}
		FatherBE.largegrid_DoubleClick(FatherBE.largegrid,new EventArgs());

	}
	private void takeCurrentFields()
	{
		// A fresh list of largetable's names, in row order.
		currentFields=new ArrayList();
		for(int i=0;i<largetable.Rows.Count;i++)
		{
			currentFields.Add(largetable.Rows[i][0].ToString());
		}
	}
#endregion
	public void largetable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
	{	
		// index is the row's position in largetable and also serves as the slot in currentFields
		// and datatable, which hold the same names in the same order after grid_DoubleClick.
		int index=getRowIndex(e.Row);
		// A row just added has no old name in the snapshot; only changed rows are renamed.
		if(index!=-1 && e.Action!=DataRowAction.Add)
		{//------------------field was modified
			// The father's field stored under the old name is overwritten, then the name-list row
			// at that slot takes the new name.
			changeFieldInTable((string)currentFields[index],e.Row);
			datatable.Rows[index][0]=e.Row[0];

		}
		if(e.Action==DataRowAction.Add)
		{//---------------add fields if is not in other related variant field;
			int inFather=0;//------not in any related variant

			// An added field goes to the father only when no other variant of the same father
			// lists that name. Example: if variant B already shows Price, adding Price here
			// changes neither currentFields nor the father.
			foreach(VariantSprite vs in FatherBE.variants)
			{
				if(! vs.Equals(this))
				{
					foreach(DataRow row in vs.datatable.Rows)
					{
						if(row[0].ToString()==e.Row[0].ToString())
						{
							inFather=1;
							break;
						}
					}
				}
			}
			if(inFather==0)
			{
				currentFields.Add(e.Row[0].ToString());
				// When the father's data already records the name, its row is overwritten through
				// changeFieldInTable; otherwise a copy of the row is appended to the father's
				// detailed table and the father is refreshed.
				if(((TableSpriteData)FatherBE.getData()).currentFields.Contains(e.Row[0].ToString()))
				{
					this.changeFieldInTable(e.Row[0].ToString(),e.Row);
				}
				else
				{
			
					FatherBE.largetable.Rows.Add(e.Row.ItemArray);
					FatherBE.largegrid_DoubleClick(FatherBE.largegrid,new EventArgs());
				}
				
			}
		}
	}

	//------------------------------------------------------------------------
	private int getRowIndex(DataRow row)//----return row index inside datatable;
	{
		// Linear search in the row's own table by reference equality; -1 when the row is not
		// there.
		DataTable tab=row.Table;
		for(int i=0;i<tab.Rows.Count;i++)
		{
			if(tab.Rows[i].Equals(row))
			{
				return i;
			}
		}
		return -1;
	}
	//------------------------------------------
	private void changeFieldInTable(string changedField,DataRow newFieldRow)
		//---------------change field in the table like variant field in table above
	{
		int fieldIndex=-1;
		// Finds the first father row whose name equals changedField by exact string comparison.
		for(int i=0;i<FatherBE.largetable.Rows.Count;i++)
		{//----search the field with this name inside father datatable,if not found a simple add, else, replace
			if(FatherBE.largetable.Rows[i][0].ToString()==changedField)
			{
				fieldIndex=i;
				break;
			}
		}
		if(fieldIndex==-1)//----------field not found it is added
		{
			// Not found: the row is added as a new father field.
			FatherBE.largetable.Rows.Add(newFieldRow.ItemArray);
			FatherBE.largegrid_DoubleClick(FatherBE.largegrid,new EventArgs());
			return;
		}

		// The old type is read before the overwrite, so a change in the Type column can still be
		// detected.
		string oldFieldType=FatherBE.largetable.Rows[fieldIndex]["Type"].ToString();

		// All seven values are copied, renaming the father's field as well; FieldDataTypeChanged
		// runs only when the type text differs.
		FatherBE.largetable.Rows[fieldIndex].ItemArray=newFieldRow.ItemArray;
		//------------number package regenerate
		if(newFieldRow.ItemArray.GetValue(1).ToString()!=oldFieldType)
		{
			FatherBE.FieldDataTypeChanged(fieldIndex);
		}
		FatherBE.largegrid_DoubleClick(FatherBE.largegrid,new EventArgs());
	}
	public override void repairAfterCloning()
	{
		// Only the base behaviour; controls are not rebuilt here.
		base.repairAfterCloning ();
	}
}
}
