/*
 * Lets the user place entity tables on a drawing surface, link their fields with join sprites and
 * turn the result into a "Retrieve : ... From ..." text. Choosing a name in the hidden entity list
 * looks up the matching TableSprite in the invoking sprite's diagram and adds a check-list table
 * sprite for it. The result and OK buttons read the check-list sprites on the surface and the
 * DataTable bound to makeupGrid. getJoinString reads relations from fully connected join sprites,
 * splits the related tables into connected groups and writes each group as an INNER JOIN chain.
 * Groups and unrelated tables are then linked with CROSS JOIN.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary
{
	public class JoinFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK_Button;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel;
		public System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.Button joinButton;
		private System.Windows.Forms.Button addTableButton;
		private System.Windows.Forms.ToolTip toolTip;
		// drawing surface
		public SpritesLibrary.DrawingSurfaceControl.DrawingSurface surface;
		private System.Windows.Forms.Button pointerButton;
		// the main sprite containes this form
		private OperationSprite invokeSprite;
		public System.Windows.Forms.ListBox entitiesListBox;
		private System.Windows.Forms.Button resultButton;
		private System.Windows.Forms.TextBox resultTextBox;
		public System.Windows.Forms.DataGrid makeupGrid;
		/// <summary>
		/// Diagonal offset for the next added table sprite: the first goes to (15,15), the next to
		/// (30,30), and so on. It grows by 15 per table and is never reset.
		/// </summary>
		private int currentPos =15;
		/// <summary>
		/// The surface is created after InitializeComponent because it is added to the
		/// designer-built panel. Its MouseDown handler hides the entity list, as clicks on the
		/// panel and the form do.
		/// </summary>
		public JoinFrm(OperationSprite invo)
		{
			InitializeComponent();
			// create a drawing surface
			surface = new SpritesLibrary.DrawingSurfaceControl.DrawingSurface();
			surface.Dock = System.Windows.Forms.DockStyle.Fill;
			panel.Controls.Add(surface);
			surface.MouseDown += new MouseEventHandler(this.surface_MouseDown);
			invokeSprite=invo;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoinFrm));
			this.OK_Button = new System.Windows.Forms.Button();
			this.panel = new System.Windows.Forms.Panel();
			this.entitiesListBox = new System.Windows.Forms.ListBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.joinButton = new System.Windows.Forms.Button();
			this.addTableButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pointerButton = new System.Windows.Forms.Button();
			this.resultButton = new System.Windows.Forms.Button();
			this.resultTextBox = new System.Windows.Forms.TextBox();
			this.makeupGrid = new System.Windows.Forms.DataGrid();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.makeupGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK_Button.Location = new System.Drawing.Point(296, 640);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(75, 32);
			this.OK_Button.TabIndex = 12;
			this.OK_Button.Text = "OK";
			this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
			// 
			// panel
			// 
			this.panel.Controls.Add(this.entitiesListBox);
			this.panel.Location = new System.Drawing.Point(8, 56);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(648, 360);
			this.panel.TabIndex = 14;
			this.panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
			// 
			// entitiesListBox
			// 
			this.entitiesListBox.BackColor = System.Drawing.Color.Lavender;
			this.entitiesListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.entitiesListBox.ForeColor = System.Drawing.Color.Indigo;
			this.entitiesListBox.ItemHeight = 15;
			this.entitiesListBox.Location = new System.Drawing.Point(0, 0);
			this.entitiesListBox.Name = "entitiesListBox";
			this.entitiesListBox.Size = new System.Drawing.Size(144, 139);
			this.entitiesListBox.TabIndex = 0;
			this.entitiesListBox.Visible = false;
			this.entitiesListBox.SelectedIndexChanged += new System.EventHandler(this.entitiesListBox_SelectedIndexChanged);
			// 
			// joinButton
			// 
			this.joinButton.Image = ((System.Drawing.Image)(resources.GetObject("joinButton.Image")));
			this.joinButton.Location = new System.Drawing.Point(56, 8);
			this.joinButton.Name = "joinButton";
			this.joinButton.Size = new System.Drawing.Size(48, 48);
			this.joinButton.TabIndex = 16;
			this.toolTip.SetToolTip(this.joinButton, "Join Entities");
			this.joinButton.Click += new System.EventHandler(this.joinButton_Click);
			// 
			// addTableButton
			// 
			this.addTableButton.Image = ((System.Drawing.Image)(resources.GetObject("addTableButton.Image")));
			this.addTableButton.Location = new System.Drawing.Point(8, 8);
			this.addTableButton.Name = "addTableButton";
			this.addTableButton.Size = new System.Drawing.Size(48, 48);
			this.addTableButton.TabIndex = 17;
			this.toolTip.SetToolTip(this.addTableButton, "Add Entity...");
			this.addTableButton.Click += new System.EventHandler(this.addTableButton_Click);
			// 
			// pointerButton
			// 
			this.pointerButton.Image = ((System.Drawing.Image)(resources.GetObject("pointerButton.Image")));
			this.pointerButton.Location = new System.Drawing.Point(104, 8);
			this.pointerButton.Name = "pointerButton";
			this.pointerButton.Size = new System.Drawing.Size(48, 48);
			this.pointerButton.TabIndex = 18;
			this.toolTip.SetToolTip(this.pointerButton, "Pointer");
			this.pointerButton.Click += new System.EventHandler(this.pointerButton_Click);
			// 
			// resultButton
			// 
			this.resultButton.Image = ((System.Drawing.Image)(resources.GetObject("resultButton.Image")));
			this.resultButton.Location = new System.Drawing.Point(8, 544);
			this.resultButton.Name = "resultButton";
			this.resultButton.Size = new System.Drawing.Size(48, 48);
			this.resultButton.TabIndex = 19;
			this.toolTip.SetToolTip(this.resultButton, "Join Result");
			this.resultButton.Click += new System.EventHandler(this.resultButton_Click);
			// 
			// resultTextBox
			// 
			this.resultTextBox.AcceptsReturn = true;
			this.resultTextBox.BackColor = System.Drawing.Color.Lavender;
			this.resultTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.resultTextBox.ForeColor = System.Drawing.Color.Indigo;
			this.resultTextBox.Location = new System.Drawing.Point(56, 544);
			this.resultTextBox.Multiline = true;
			this.resultTextBox.Name = "resultTextBox";
			this.resultTextBox.ReadOnly = true;
			this.resultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.resultTextBox.Size = new System.Drawing.Size(600, 88);
			this.resultTextBox.TabIndex = 20;
			// 
			// makeupGrid
			// 
			this.makeupGrid.AlternatingBackColor = System.Drawing.Color.Lavender;
			this.makeupGrid.BackColor = System.Drawing.Color.Lavender;
			this.makeupGrid.BackgroundColor = System.Drawing.Color.LightGray;
			this.makeupGrid.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			this.makeupGrid.CaptionForeColor = System.Drawing.Color.MidnightBlue;
			this.makeupGrid.CaptionText = "Composite Fields";
			this.makeupGrid.DataMember = "";
			this.makeupGrid.ForeColor = System.Drawing.Color.MidnightBlue;
			this.makeupGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.makeupGrid.Location = new System.Drawing.Point(8, 416);
			this.makeupGrid.Name = "makeupGrid";
			this.makeupGrid.Size = new System.Drawing.Size(648, 128);
			this.makeupGrid.TabIndex = 21;
			// 
			// JoinFrm
			// 
			this.AcceptButton = this.OK_Button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(664, 686);
			this.ControlBox = false;
			this.Controls.Add(this.makeupGrid);
			this.Controls.Add(this.resultTextBox);
			this.Controls.Add(this.resultButton);
			this.Controls.Add(this.pointerButton);
			this.Controls.Add(this.addTableButton);
			this.Controls.Add(this.joinButton);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.OK_Button);
			this.KeyPreview = true;
			this.Name = "JoinFrm";
			this.Text = "Join Form";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JoinFrm_KeyDown);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.makeupGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Makes the surface create join sprites for the next drawing action and closes the entity
		/// list.
		/// </summary>
		private void joinButton_Click(object sender, System.EventArgs e)
		{
			JoinSpriteCreator tool=new JoinSpriteCreator();
			surface.SetSpriteCreator(tool);
			entitiesListBox.Visible=false;
		}

		/// <summary>
		/// Toggles the entity list and puts the surface back on the navigation tool, so a
		/// half-started join is dropped.
		/// </summary>
		private void addTableButton_Click(object sender, System.EventArgs e)
		{
			if(!entitiesListBox.Visible)
				entitiesListBox.Visible=true;
			else entitiesListBox.Visible=false;
			surface.ChangeTool(NavigationTool.Instance());
		}

		/// <summary>
		/// Delete removes every sprite whose exact type is RectGraberBorderDecoratorSprite. They
		/// are gathered into a separate list first, so Delete runs only after the diagram's sprite
		/// list has been enumerated.
		/// </summary>
		private void JoinFrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Delete)
			{
				ArrayList arrs=new ArrayList();
				foreach(Sprite crs in surface.diagram.sprites)
				{
					if(crs.GetType().Equals(typeof(RectGraberBorderDecoratorSprite)))
						arrs.Add(crs);
				}
				foreach(Sprite s in arrs)
					s.Delete();
				this.Refresh();
			}
		}

		/// <summary>
		/// Searches the sprites of every active control in the invoking sprite's diagram. Each
		/// control is cast to DrawingSurface, and decorator wrappers are unwrapped. Returns the
		/// first TableSprite with the given Name, matched by full type name, or null when none
		/// matches.
		/// </summary>
		private TableSprite getTableSprite(string name)
		{
			foreach(Control cont in invokeSprite.area.diagram.activeControls)
				foreach(Sprite sp in ((DrawingSurface)cont).diagram.sprites)
				{
					Sprite s;
					if(sp.GetType().ToString().Equals("SpritesLibrary.RectGraberBorderDecoratorSprite"))
						s=((RectGraberBorderDecoratorSprite)sp).sprite;
					else s=sp;
					if(s.GetType().ToString().Equals("SpritesLibrary.TableSprite")&&((TableSprite)s).Name==name)
						return (TableSprite)s;
				}			
			return null;
		}

		/// <summary>
		/// Handler for menu items whose Text is a table name. It adds that table the same way as
		/// choosing it in the entity list.
		/// </summary>
		public void handleTableSelection(object sender, System.EventArgs e)
		{
			addCLBTable(getTableSprite(((MenuItem)sender).Text));
		}

		/// <summary>
		/// Adds a table only if no check-list table sprite with the same name is on the surface
		/// yet. Its field list is "Identity", then the first column of each row in the source
		/// table, then "...". For example, rows "Name" and "Age" give Identity, Name, Age, "...".
		/// </summary>
		private void addCLBTable(TableSprite tableSprite)
		{
			if(getTableData(tableSprite.Name)==null)
			{
				CLBTableSpriteCreator cs=new CLBTableSpriteCreator();
				CLBTableSprite s;
				CLBTableSpriteData data=new CLBTableSpriteData();
				s=(CLBTableSprite)cs.CreateSprite(surface,data);
				s.setInvokeDiagram(invokeSprite.area.diagram);
				// Only InvokeSprite and WhileSprite hand over a makeup table. Any other invoking
				// sprite type leaves it unset.
				if(invokeSprite.GetType().Equals(typeof(InvokeSprite)))
					s.setMakupDataTable(((InvokeSprite)invokeSprite).makeupDatatable);
				else if(invokeSprite.GetType().Equals(typeof(WhileSprite)))
					s.setMakupDataTable(((WhileSprite)invokeSprite).makeupDatatable);
				data.name=tableSprite.Name;
				data.fields.Add("Identity");
				for(int i=0;i<tableSprite.datatable.Rows.Count ;i++)
				{
					data.fields.Add(tableSprite.datatable.Rows[i][0].ToString());
				}
				data.fields.Add("...");
				// acceptChanges is called only after name and fields have been filled into the
				// data object the sprite was created with.
				s.acceptChanges();
				s.position.X=  currentPos;
				s.position.Y = currentPos;
				currentPos+=15;
				surface.diagram.sprites.Add(s);
				surface.Refresh();
			}
			else MessageBox.Show("This Entilty is already exist.");
		}

		/// <summary>
		/// Always adds a sprite. If the name is already in use it reuses the existing table's data
		/// object, otherwise it builds a field list without the trailing "..." entry. Unlike the
		/// other overload, it sets no invoke diagram or makeup table.
		/// </summary>
		private void addCLBTable(TableSprite tableSprite,bool x)
		{
			CLBTableSpriteCreator cs=new CLBTableSpriteCreator();
			CLBTableSprite s;
			if(isTableUsed(tableSprite.Name))
				s=(CLBTableSprite)cs.CreateSprite(surface,getTableData(tableSprite.Name));
			else 
			{
				CLBTableSpriteData data=new CLBTableSpriteData();
				s=(CLBTableSprite)cs.CreateSprite(surface,data);
				data.name=tableSprite.Name;
				data.fields.Add("Identity");
				for(int i=0;i<tableSprite.datatable.Rows.Count ;i++)
				{
					data.fields.Add(tableSprite.datatable.Rows[i][0].ToString());
				}
				s.acceptChanges();
			}
			s.position.X=  currentPos;
			s.position.Y = currentPos;
			currentPos+=15;
			surface.diagram.sprites.Add(s);
			surface.Refresh();
		}

		/// <summary>
		/// Matches the name of the unwrapped sprite of any type, not only check-list tables.
		/// </summary>
		private bool isTableUsed(string tableName)
		{
			foreach(Sprite s in surface.diagram.sprites)
			{
				if(s.getGarbedSprite().Name.Equals(tableName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the data of the first check-list table sprite with this name, or null when there
		/// is none. addCLBTable uses the null result as its signal that a table is new.
		/// </summary>
		private CLBTableSpriteData getTableData(string tableName)
		{
			foreach(Sprite s in surface.diagram.sprites)
			{
				if(s.getGarbedSprite().Name.Equals(tableName) && s.getGarbedSprite().GetType().Equals(typeof(CLBTableSprite)))
				{
					return (CLBTableSpriteData)(((CLBTableSprite)s.getGarbedSprite()).getData());
				}
			}  
			return null;
		}

		private void pointerButton_Click(object sender, System.EventArgs e)
		{
			surface.ChangeTool(NavigationTool.Instance());
			entitiesListBox.Visible=false;
		}

		/// <summary>
		/// Hides the list first, then adds the chosen table and returns to the navigation tool.
		/// </summary>
		private void entitiesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			entitiesListBox.Visible=false;
			TableSprite s=getTableSprite(entitiesListBox.SelectedItem.ToString());
			addCLBTable(s);
			surface.ChangeTool(NavigationTool.Instance());
		}

		private void panel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			entitiesListBox.Visible=false;
		}

		private void surface_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			entitiesListBox.Visible=false;
		}

		/// <summary>
		/// Stops the dialog from closing when a composite field uses an aggregate and any plain
		/// field is checked. The check is a substring search over column 0 of makeupGrid. For
		/// example, "SUM(Price)" together with a checked Emp.Name field is refused. The makeup rows
		/// are appended once per table sprite, which changes only how often the text repeats, not
		/// the result.
		/// </summary>
		private void OK_Button_Click(object sender, System.EventArgs e)
		{
			string otherFields="";
			string makeupFields="";
			foreach(Sprite s in surface.diagram.sprites)
			{
				Sprite sprite=getGarbedSprite(s);
				if(sprite.GetType().Equals(typeof(CLBTableSprite)))
				{
					CLBTableSprite clb=(CLBTableSprite)sprite;
					foreach(Object o in clb.fieldsCLB.CheckedItems)
						otherFields=otherFields+clb.name+"."+o.ToString()+" ,";
					for(int i=0;i<((DataTable)makeupGrid.DataSource).Rows.Count ;i++)
						makeupFields=makeupFields+((DataTable)makeupGrid.DataSource).Rows[i][0].ToString()+" ,";
				}
			}
			if(makeupFields.IndexOf("AVG")!=-1|| makeupFields.IndexOf("MIN")!=-1 || makeupFields.IndexOf("MAX")!=-1 ||makeupFields.IndexOf("SUM") !=-1|| makeupFields.IndexOf("COUNT") !=-1 )
				if(otherFields!="")
				{
					MessageBox.Show("You can't select multi- columns when use aggregate function in a composite field.");
					// The OK button carries DialogResult.OK, so resetting the form's result to
					// None keeps the dialog open.
					DialogResult=DialogResult.None;
				}
		}

		/// <summary>
		/// Builds the preview text: each checked field as "table.field ,", then column 2 of every
		/// makeupGrid row. Removing the last character drops the final comma but keeps its leading
		/// space. With no fields and no makeup rows, only "Retrieve : " is shown. makeupGrid must
		/// be bound to a DataTable, because DataSource is cast to one.
		/// </summary>
		private void resultButton_Click(object sender, System.EventArgs e)
		{
			string makeupFields="Retrieve : ";
			string otherFields="";
			foreach(Sprite s in surface.diagram.sprites)
			{
				Sprite sprite=getGarbedSprite(s);
				if(sprite.GetType().Equals(typeof(CLBTableSprite)))
				{
					CLBTableSprite clb=(CLBTableSprite)sprite;
					foreach(Object o in clb.fieldsCLB.CheckedItems)
						otherFields=otherFields+clb.name+"."+o.ToString()+" ,";
				}
			}
			for(int i=0;i<((DataTable)makeupGrid.DataSource).Rows.Count ;i++)
				otherFields=otherFields+((DataTable)makeupGrid.DataSource).Rows[i][2].ToString()+" ,";
			if(otherFields!="")
				makeupFields=makeupFields+ otherFields.Remove(otherFields.Length-1,1)+"  \r\nFrom  "+ getJoinString();
			resultTextBox.Text=makeupFields;
		}

		/// <summary>
		/// Tables in any relation become inner-joined, and other surface tables become
		/// cross-joined. Tables named in the grid's "Table" column but absent from the surface are
		/// also cross-joined. Example: relation A.x=B.y with tables A, B and C gives "A  INNER JOIN
		/// B ON A.x = B.y CROSS JOIN C".
		/// </summary>
		public string getJoinString()
		{
			string[,] relations=getRelations();
			string joinString="";
			ArrayList crossJoindTables=new ArrayList();
			ArrayList innerJoindTables=new ArrayList();
			foreach(Sprite s in surface.diagram.sprites)
			{
				Sprite sprite=getGarbedSprite(s);
				if(sprite.GetType().Equals(typeof(CLBTableSprite)))
				{
					CLBTableSprite clb=(CLBTableSprite)sprite;
					if(isInnerJoined(clb.name,relations))
						innerJoindTables.Add(clb.name);
					else crossJoindTables.Add(clb.name);
				}
			}
			DataTable dt=(DataTable)makeupGrid.DataSource;
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string table=dt.Rows[i]["Table"].ToString();
				if(!innerJoindTables.Contains(table)&&!crossJoindTables.Contains(table))
					crossJoindTables.Add(table);
			}
			if(innerJoindTables.Count>0)
			{
				// The relation array has four columns, so Length/4 is its row count. Only these
				// three spellings of Identity are rewritten to ID. The change is made in place, so
				// the ON clauses below see ID.
				for(int i=0;i<relations.Length/4 ; i++)
				{
					if(relations[i,2].Equals("Identity")||relations[i,2].Equals("identity")||relations[i,2].Equals("IDENTITY"))
						relations[i,2]="ID";
					if(relations[i,3].Equals("Identity")||relations[i,3].Equals("identity")||relations[i,3].Equals("IDENTITY"))
						relations[i,3]="ID";
				}
				ArrayList tableGrps=devideInnerTablesinConnectedGroups(innerJoindTables,relations);
				// Only the first group starts the string; every later group is attached with CROSS
				// JOIN.
				joinString=joinString+ getJoinStringBetweenInnerJoinedTablesGroup((ArrayList)tableGrps[0],relations);
				for(int j=1;j<tableGrps.Count;j++)
					joinString=joinString+" CROSS JOIN "+getJoinStringBetweenInnerJoinedTablesGroup((ArrayList)tableGrps[j],relations);
				// When inner joins exist, the first cross table is attached here, and the loop
				// below continues from index 1 in both branches.
				if(crossJoindTables.Count>0)
					joinString=joinString+" CROSS JOIN "+crossJoindTables[0];
			}
			else if (crossJoindTables.Count>0)
				joinString=crossJoindTables[0].ToString();
			for(int i=1;i<crossJoindTables.Count ;i++)
				joinString=joinString+" CROSS JOIN "+crossJoindTables[i];
			return joinString;
		}

		/// <summary>
		/// Works on a copy, so the caller's group list stays intact. Starting from the group's
		/// first table, it repeatedly takes a remaining table related to any table already placed.
		/// It appends it as INNER JOIN with ON conditions against all placed tables. The group
		/// comes from a connected search, so a related table is found on each pass.
		/// </summary>
		private string getJoinStringBetweenInnerJoinedTablesGroup(ArrayList joinedTables,string[,] relations)
		{
			string joinString="";
			ArrayList localJoinedTables=new ArrayList();
			foreach(string table in joinedTables)
				localJoinedTables.Add(table);
			ArrayList usedTables=new ArrayList();
			usedTables.Add(localJoinedTables[0]);
			joinString=joinString+localJoinedTables[0]+" ";
			localJoinedTables.Remove(localJoinedTables[0]);
			while(localJoinedTables.Count>0)
			{
				string innerJoinedTable=getATableJoinedToTables(localJoinedTables,usedTables,relations);
				localJoinedTables.Remove(innerJoinedTable);
				joinString=joinString+ " INNER JOIN "+innerJoinedTable+ getJoinsString(innerJoinedTable,usedTables,relations);
				usedTables.Add(innerJoinedTable);
			}
			return joinString;
		}

		/// <summary>
		/// Collects every relation between joinedTable and any already-placed table, in either
		/// direction, keeping each relation's own left/right order. Conditions are separated by "
		/// And ", for example " ON A.ID = B.AID And C.ID = B.CID".
		/// </summary>
		private string getJoinsString(string joinedTable, ArrayList tables, string[,] relations)
		{
			string joins=" ON ";
			foreach (string table in tables)
			{
				for(int i=0;i<relations.Length/4;i++)
				{
						if(relations[i,0]==table && relations[i,1]==joinedTable)
						{
							if(joins!=" ON ")
								joins+=" And ";
							joins=joins+relations[i,0]+"."+relations[i,2]+" = "+relations[i,1]+"."+relations[i,3];
						}
						else if (relations[i,0]==joinedTable && relations[i,1]==table )
						{
							if(joins!=" ON ")
								joins+=" And ";
							joins=joins+relations[i,0]+"."+relations[i,2]+" = "+relations[i,1]+"."+relations[i,3];
						}
				}
			}
			return joins;
		}

	
		/// <summary>
		/// Returns the first remaining table that shares a relation with a placed table, or "" when
		/// none does.
		/// </summary>
		private string getATableJoinedToTables(ArrayList tables,ArrayList usedTables,string[,] relations)
		{
			foreach(string s in usedTables)
				for(int i=0;i<relations.Length/4 ;i++)
				{
					if(relations[i,0]==s)
					{
						if(tables.Contains(relations[i,1]))
							return relations[i,1];
					}
					else if(relations[i,1]==s && tables.Contains(relations[i,0]))
						return relations[i,0];
				}
			return "";
		}

		/// <summary>
		/// Splits the related tables into connected groups. It takes the first unassigned table,
		/// gathers all tables reachable from it through relations and removes them from the pool.
		/// For example, relations A-B and C-D give the groups [A,B] and [C,D].
		/// </summary>
		private ArrayList devideInnerTablesinConnectedGroups(ArrayList innerTables,string[,] relations)
		{
			ArrayList groups=new ArrayList();
			ArrayList streamTables=new ArrayList();
			foreach(string s in innerTables)
				streamTables.Add(s);
			while(streamTables.Count>0)
			{
				string firstTable=streamTables[0].ToString();
				streamTables.Remove(firstTable);
				ArrayList connectedTables=getConnectedTables(firstTable,streamTables,relations);
				groups.Add(connectedTables);
				foreach(string s in connectedTables)
					streamTables.Remove(s);
			}
			return groups;
		}

		private ArrayList getConnectedTables(string table, ArrayList tables, string[,] relations)
		{
			ArrayList connectedTables=new ArrayList();
			connectedTables.Add(table);
			connectedTables=getTablesConnectedToTables(connectedTables,tables,relations);
			return connectedTables;
		}

		/// <summary>
		/// Breadth-first expansion: each round looks up direct neighbours of the tables added in
		/// the previous round and keeps only those not yet in the result. It stops when a round
		/// adds nothing.
		/// </summary>
		private ArrayList getTablesConnectedToTables(ArrayList tables,ArrayList domainTables, string[,] relations)
		{
			ArrayList result=new ArrayList();
			ArrayList lastAddedTables=new ArrayList();
			foreach(string s in tables)
			{
				result.Add(s);
				lastAddedTables.Add(s);
			}
			while(lastAddedTables.Count>0)
			{
				ArrayList newTables=new ArrayList();
				foreach(string table in lastAddedTables)
				{
					ArrayList newlyAddedTableList=getTablesDirectlyConnectedToTable(table,domainTables,relations);
					foreach(string newlyAddedTable in newlyAddedTableList)
						if(!result.Contains(newlyAddedTable))
						{
							result.Add(newlyAddedTable);
							newTables.Add(newlyAddedTable);
						}
				}
				lastAddedTables.Clear();
				foreach(string s in newTables)
					lastAddedTables.Add(s);
			}
			return result;
		}
		
		/// <summary>
		/// Collects the table on the other side of each relation that mentions this table on either
		/// side, without duplicates.
		/// </summary>
		private ArrayList getTablesDirectlyConnectedToTable(string table,ArrayList tables,string[,] relations)
		{
			ArrayList directlyConnectedTables=new ArrayList();
			for(int i=0;i<relations.Length/4;i++)
			{
				if(relations[i,0]==table)
				{
					if(!directlyConnectedTables.Contains(relations[i,1]))
						directlyConnectedTables.Add(relations[i,1]);
				}
				else if(relations[i,1]==table)
					if(!directlyConnectedTables.Contains(relations[i,0])) 
						directlyConnectedTables.Add(relations[i,0]);
			}	
			return directlyConnectedTables;
		}

		/// <summary>
		/// A table counts as inner-joined when it appears on either side of at least one relation.
		/// </summary>
		private bool isInnerJoined(string tableName,string[,] relations)
		{
			for(int i=0;i<relations.Length/4 ; i++)
			{
				if(relations[i,0].Equals(tableName))
					return true;
				if(relations[i,1].Equals(tableName))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Each join sprite with both ends fixed yields one row: both table names, then the texts
		/// of the field check-list items at the two connected indexes. The rows are copied into an
		/// n-by-4 array, where n is the number of such joins.
		/// </summary>
		private string[,] getRelations()
		{
			ArrayList result=new ArrayList();
			foreach(Sprite s in surface.diagram.sprites)
			{
				Sprite sprite=getGarbedSprite(s);
				if(sprite.GetType().Equals(typeof(JoinSprite)))
				{
					JoinSprite joiny=(JoinSprite)sprite;
					if(checkConnections(joiny))
					{
						CLBTableSprite table1=(CLBTableSprite)joiny.ps2.conSprite;
						CLBTableSprite table2=(CLBTableSprite)joiny.ps3.conSprite;
						int joinIndex1=joiny.ps2.confieldindex;
						int joinIndex2=joiny.ps3.confieldindex;
						string tableName1=table1.fieldsCLB.Items[joinIndex1].ToString();
						string tableName2=table2.fieldsCLB.Items[joinIndex2].ToString();
						string[] relation={
											  table1.name,
											  table2.name,
											  tableName1,
											  tableName2
										  };
						result.Add(relation);
					}
				}
			}
			string[,] table=new string[result.Count,4];
			int i=0;
			foreach(string[] s in result)
			{
				table[i,0]=s[0];
				table[i,1]=s[1];
				table[i,2]=s[2];
				table[i,3]=s[3];
				i++;
			}
			return table;
		}


		/// <summary>
		/// this method checks that is exist a connection between two
		/// point sprite entered as argument with type W Fix Connection
		/// or E Fix Connection
		/// </summary>
		/// <param name="joiny"></param>
		/// <returns></returns>
		private bool checkConnections(JoinSprite joiny)
		{
			// A join with any other connection kind on either end is left out of the relations, so
			// its tables are cross-joined unless another join links them.
			if(joiny.ps2.connection.Equals(PointSprite.Connection.WFCON)||
				joiny.ps2.connection.Equals(PointSprite.Connection.EFCON))
				if(joiny.ps3.connection.Equals(PointSprite.Connection.WFCON)||
					joiny.ps3.connection.Equals(PointSprite.Connection.EFCON))
					return true;
			return false;
		}
		/// <summary>
		/// get the garbed sprite if exist and if not return the sprite 
		/// itself
		/// </summary>
		/// <param name="sprite"></param>
		/// <returns></returns>
		private Sprite getGarbedSprite(Sprite sprite)
		{
			// Compares the full type name, so only that exact decorator type is unwrapped.
			Sprite s;
			if(sprite.GetType().ToString().Equals("SpritesLibrary.RectGraberBorderDecoratorSprite"))
				s=((RectGraberBorderDecoratorSprite)sprite).sprite;
			else s=sprite;
			return s;
		}
	}
}
