using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	
	/// <summary>
	/// A relation line between two sprites, either lookup or master-detail, with the slave fields
	/// the user picked for a lookup.
	/// </summary>
	[Serializable]
	public class RelationSprite : ConnectionSprite
	{	
		public enum RelationType {Lookup, MasterDetail};
		public RelationType relationtype;
		/// <summary>
		/// Counts calls to handleSpecialProperties; grid selection changes are acted on only once
		/// it has passed 2.
		/// </summary>
		int counter;

		[NonSerialized]
		public MenuItem reltype;

		[NonSerialized]
		public MenuItem lookup_item;
		[NonSerialized]
		public MenuItem masterdetail_item;
		[NonSerialized]
		public MenuItem slaveFields_item;

		/// <summary>
		/// Holds slave field names as strings, filled from the checked items of the slave fields
		/// dialog.
		/// </summary>
		public ArrayList slaveFields = new ArrayList();

		public string relatedFieldBEName = "";		//store either table or variant that keeping the field (in case of lookup type only)
		public string relatedFieldName = "";
		public string relatedBEName = "";
		
		public RelationSprite(DrawingSurface drawingSurface) : base(drawingSurface)
		{
			buildMenu();
		}

		/// <summary>
		/// Fills the menu with the relation type and slave fields items; the item of the
		/// relation's type is checked, and slave fields are offered for a lookup only.
		/// </summary>
		void buildMenu()
		{
			reltype = new MenuItem("Relation Type");
			lookup_item = new MenuItem("Lookup", new EventHandler(handle_Lookup));
			masterdetail_item = new MenuItem("Master-Detail", new EventHandler(handle_MasterDetail));
			reltype.MenuItems.Add(lookup_item);
			reltype.MenuItems.Add(masterdetail_item);
			slaveFields_item = new MenuItem ("add Slave Fields...", new EventHandler(handle_slaveFields));
			slaveFields_item.Enabled = relationtype == RelationType.Lookup;
			menu.MenuItems.Add(reltype);
			menu.MenuItems.Add(slaveFields_item);
			// A new relation starts as lookup, since relationtype defaults to the first enum
			// value; an opened one checks its own type.
			lookup_item.Checked = relationtype == RelationType.Lookup;
			masterdetail_item.Checked = !lookup_item.Checked;
		}

		/// <summary>
		/// The menu is not serialized, so an opened relation gets it again.
		/// </summary>
		public override void repair()
		{
			base.repair();
			menu = new ContextMenu();
			buildMenu();
		}

		public RelationType Type
		{
			get
			{
				return relationtype;
			}
			set
			{
				relationtype = value;
			}
		}
		
		public override void Draw(Graphics graphics)
		{
			base.Draw (graphics);

			Pen pen = new Pen(lineColor);
			SolidBrush brush = new SolidBrush(Color.Gray);
			// The label goes near the midpoint of the ps2 to ps3 segment, shifted 9 pixels up and
			// left; for centers (0,0) and (100,40) it is drawn at (41,11).
			if (relationtype == RelationType.Lookup)
				graphics.DrawString("Lookup",new Font("Arial",7),brush,(ps2.center.X+ps3.center.X)/2-9,(ps2.center.Y+ps3.center.Y)/2-9);
			else 
				graphics.DrawString("Master-Detail",new Font("Arial",7),brush,(ps2.center.X+ps3.center.X)/2-9,(ps2.center.Y+ps3.center.Y)/2-9);
		}	

		public override void Delete()
		{
			
			// The relation is removed from the relations list of each connected table; for a
			// variant end it is removed from the variant's FatherBE.
			base.Delete ();
			if (ps2.conSprite != null)
				if (ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
				{
					((VariantSprite)ps2.conSprite).FatherBE.relations.Remove(this);
				}
				else
				{
					((TableSprite)ps2.conSprite).relations.Remove(this);
				}
			if (ps3.conSprite != null)
				if (ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
				{
					((VariantSprite)ps3.conSprite).FatherBE.relations.Remove(this);
				}
				else
				{
					((TableSprite)ps3.conSprite).relations.Remove(this);
				}
		}

		/// <summary>
		/// Left empty so a relation is never dragged on its own.
		/// </summary>
		public override void Move(int deltaX, int deltaY , Point point)
		{
		}

		public int minimum(int a, int b)
		{
			if (a<b)
			{
				return a;
			}
			return b;
		}

		public int maximum(int a, int b)
		{
			if (a>b)
			{
				return a;
			}
			return b;
		}

		//
		// Summary:
		//     This method is called when the right button of the mouse is down over the
		//     sprite.
		//
		// Parameters: 
		//		point:
		//			The point of the Control where mouse ise currently down.
		//
			
		public override void RightMouseDown(Point point)
		{
			area.ContextMenu = menu;
		}

		public void handle_Lookup(object sender, EventArgs e)
		{
			lookup_item.Checked = true;
			masterdetail_item.Checked = false;
			relationtype = RelationType.Lookup;
			slaveFields_item.Enabled = true;
		}

		public void handle_MasterDetail(object sender ,EventArgs e)
		{
			// Only a field-connected end (EFCON or WFCON) has its table's variant conditions
			// cleared. Each field end is checked on its own, so a no to the prompt for one table
			// leaves the type unchanged unless the other end converts it.
			if (ps2.connection == PointSprite.Connection.EFCON || ps2.connection == PointSprite.Connection.WFCON)
			{
				// This cast assumes the field-connected end is always a TableSprite.
				if(((TableSprite)ps2.conSprite).variants.Count != 0)
				{
			
					if(MessageBox.Show("Converting the type to Master-Detail will Clear all "+ ((TableSprite)ps2.conSprite).Name +" Variants Condition,Convert ?","Warning",MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						lookup_item.Checked = false;
						masterdetail_item.Checked = true;
						relationtype = RelationType.MasterDetail;
						// Slave fields apply to lookup relations only, so the menu item is turned
						// off for master-detail.
						slaveFields_item.Enabled = false;
						foreach (VariantSprite vs  in ((TableSprite)ps2.conSprite).variants)
						{
							vs.Condition = "";
						}
					}
				}
				else
				{
					lookup_item.Checked = false;
					masterdetail_item.Checked = true;
					relationtype = RelationType.MasterDetail;
					slaveFields_item.Enabled = false;
				}

			}
			if (ps3.connection == PointSprite.Connection.EFCON || ps3.connection == PointSprite.Connection.WFCON)
			{
				if(((TableSprite)ps3.conSprite).variants.Count != 0)
				{
			
					if(MessageBox.Show("Converting the type to Master-Detail will Clear all "+ ((TableSprite)ps3.conSprite).Name +" Variants Condition,Convert ?","Warning",MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						lookup_item.Checked = false;
						masterdetail_item.Checked = true;
						relationtype = RelationType.MasterDetail;
						slaveFields_item.Enabled = false;
						foreach (VariantSprite vs  in ((TableSprite)ps3.conSprite).variants)
						{
							vs.Condition = "";
						}
					}
				}
				else
				{
					lookup_item.Checked = false;
					masterdetail_item.Checked = true;
					relationtype = RelationType.MasterDetail;
					slaveFields_item.Enabled = false;
				}

			}
		}
		
		public void handle_slaveFields(object sender, EventArgs e)
		{
			// Looks through the active surfaces for this relation and shows the dialog for it only.
			foreach (object o in area.diagram.activeControls)
			{
				foreach(Sprite sprite in ((DrawingSurface)o).diagram.sprites)
				{
					Sprite gsprite = getGarbedSprite(sprite);
					if(gsprite.GetType().Equals(typeof(RelationSprite)) && (gsprite == this || sprite == this))
					{					
						RelationSprite relationsprite=(RelationSprite)gsprite;
						string fieldName="";
						// A placeholder table that checkConnections replaces when the relation is
						// valid.
						TableSprite relatedBE=new TableSprite(area,new TableSpriteData());
						if (checkConnections(relationsprite, ref fieldName, ref relatedBE))
						{
							SlaveFieldsFrm fieldsFrm = new SlaveFieldsFrm();
							fieldsFrm.RelatedBELabel.Text="From "+relatedBE.Name;
							fieldsFrm.fieldLabel.Text = fieldName;
							for(int i=0;i<relatedBE.datatable.Rows.Count;i++)
							{
								fieldsFrm.slaveFieldsCLB.Items.Add(relatedBE.datatable.Rows[i][0]);
							}
							// Earlier picks are checked again only when the dialog shows the same
							// table they were saved for; names no longer in the list are skipped.
							if(relatedBEName.Equals (relatedBE.Name))
							{
								ArrayList indices= new ArrayList();
								foreach (object fieldname in slaveFields)
								{
									int index=indexOf(fieldsFrm.slaveFieldsCLB,fieldname.ToString());
									if (index != -1) indices.Add(index);
								}
								foreach (object index in indices)
								{
									fieldsFrm.slaveFieldsCLB.SetItemChecked(Convert.ToInt32(index),true);
								}
							}
							if(fieldsFrm.ShowDialog().Equals(DialogResult.OK))
							{				
								// The old list is replaced only when the dialog returns OK; cancel
								// keeps the earlier selection.
								slaveFields.Clear();
								foreach(object o1 in fieldsFrm.slaveFieldsCLB.CheckedItems)
								{
									slaveFields.Add(o1.ToString());
								}
								relatedFieldName = fieldName;
								relatedBEName=relatedBE.Name;
							}
	
						}
						else MessageBox.Show("The Lookup-Relation was not properly set!");
					}
				}
			}
		}

		/// <summary>
		/// Succeeds only when exactly one end is field-connected. It returns that field's name and
		/// the table on the other end, using the parent table when that end is a variant. It also
		/// sets relatedFieldBEName on this sprite.
		/// </summary>
		private bool checkConnections(RelationSprite relation, ref string fieldName, ref TableSprite relatedBE)
		{
			// Both tests and bodies read the ends of the relation passed in.
			if((relation.ps2.connection.Equals(PointSprite.Connection.WFCON)) || (relation.ps2.connection.Equals(PointSprite.Connection.EFCON)))
			{
				if((!relation.ps3.connection.Equals(PointSprite.Connection.WFCON)) && (!relation.ps3.connection.Equals(PointSprite.Connection.EFCON)))
				{
					relatedFieldBEName=((TableSprite)relation.ps2.conSprite).Name;
					fieldName = ((TableSprite)relation.ps2.conSprite).datatable.Rows[relation.ps2.confieldindex][0].ToString();
					if (relation.ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
					{
						relatedBE = ((VariantSprite)relation.ps3.conSprite).FatherBE;
					}
					else
					{
					relatedBE = (TableSprite)relation.ps3.conSprite;
					}
					return true;
				}
			}
			if((relation.ps3.connection.Equals(PointSprite.Connection.WFCON)) || (relation.ps3.connection.Equals(PointSprite.Connection.EFCON)))
			{
				if((!relation.ps2.connection.Equals(PointSprite.Connection.WFCON)) && (!relation.ps2.connection.Equals(PointSprite.Connection.EFCON)))
				{
					relatedFieldBEName=((TableSprite)relation.ps3.conSprite).Name;
					fieldName = ((TableSprite)relation.ps3.conSprite).datatable.Rows[relation.ps3.confieldindex][0].ToString();
					if (relation.ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
					{
						relatedBE = ((VariantSprite)relation.ps2.conSprite).FatherBE;
					}
					else
					{
						relatedBE = (TableSprite)relation.ps2.conSprite;
					}
					return true;
				}
				else return false;
			}
			return false;
		}

		//
		// Summary:
		//     Used to determine if the given x,y point is within the Sprite bounds.
		//
		// Parameters: 
		//		x:
		//			The x cordinate of the point being tested relative to client coordinates of
		//			the Control on which the Sprite is contained.
		//		y:
		//			The y cordinate of the point being tested relative to client coordinates of
		//			the Control on which the Sprite is contained.
		//
		// Return Values:
		//		true	:	Indicates that (x,y) is within the Sprite bounds.
		//		false	:	Indicates that the x,y point is not in the Sprite bounds.
			
		public override bool Contains(int x, int y)
		{
			foreach (Rectangle r in squares)
			{
				if (r.Contains(x,y))
				{
					return true;
				}
			}
			if (ps2.extposition.Contains(x,y))
			{
				return true;
			}
			else if (ps3.extposition.Contains(x,y))
			{
				return true;
			}
			return false;
		}

		//
		// Summary:
		//     Used to determine if the given Point is within the Sprite bounds.
		//
		// Parameters: 
		//		point:
		//			The Point on the Control that is tested.
		//
		// Return Values:
		//		true	:	Indicates that the Point is within the Sprite bounds.
		//		false	:	Indicates that the Point is not within the Sprite bounds.
			
		public override bool Contains(Point point)
		{
			foreach (Rectangle r in squares)
			{
				if (r.Contains(point))
				{
					return true;					
				}
			}
			if (ps2.extposition.Contains(point))
			{
				return true;
			}
			else if (ps3.extposition.Contains(point))
			{
				return true;
			}
			return false;
		}


		//
		// Summary:
		//     Tests if the given point coincides with the sprite.
		//
		// Parameters: 
		//		x:
		//			The x cordinate of the point being tested relative to client coordinates of
		//			the Control on which the Sprite is contained.
		//		y:
		//			The y cordinate of the point being tested relative to client coordinates of
		//			the Control on which the Sprite is contained.
		//
		// Return Values:
		//		Inside	|
		//		None	  :  Whether the given point is within the sprite.
			
		public override HitPoint WhereContains(int x, int y)
		{
			if(Contains(x,y))
				return HitPoint.Inside;
			else return HitPoint.None;
		}
		
		//
		// Summary:
		//     This method is called after the event SelectedGridItemChanged of PropertyGrid
		//     is handled.
		//
		// Parameters: 
		//		e:
		//			A SelectedGridItemChangedEventArgs that indicates the previously
		//			selected grid item.

		public override void handleSpecialProperties(SelectedGridItemChangedEventArgs e) 
		{
			base.handleSpecialProperties (e);
			// The first three calls are skipped (counter 0 to 2); from the fourth on, a change
			// away from the Type row reruns the handler for the value shown.
			if (counter > 2)
			{
				if (e.OldSelection.Label.Equals("Type"))
				{
					switch (e.OldSelection.Value.ToString())
					{
						case "Lookup":		handle_Lookup(this, new EventArgs());
											break;
						case "MasterDetail":handle_MasterDetail(this, new EventArgs());
											break;
					}
				}
			}
			counter++;
		}
		
		//
		// Summary:
		//     This method returns the creation information of the Sprite in the form
		//		of an XML node.
		//
		// Parameters: 
		//		doc:
		//			An XmlDocument, which will be used to create an XML node.
		//
		// Return Values:
		//		The created XML node.
			
		public override XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement spriteNode = base.getXMLNode(doc); 
			
			XmlElement ps2Node = ps2.getXMLNode(doc);
			spriteNode.AppendChild(ps2Node);

			XmlElement ps3Node = ps3.getXMLNode(doc);
			spriteNode.AppendChild(ps3Node);

			XmlElement relationtypenode = doc.CreateElement("relationtype");			
			XmlAttribute value = doc.CreateAttribute("value");						
			relationtypenode.Attributes.Append(value);			
			// The type is saved by its enum name, "Lookup" or "MasterDetail".
			relationtypenode.SetAttribute("value", relationtype.ToString());
			spriteNode.AppendChild(relationtypenode);
			
			return spriteNode;			
		}

		/// <summary>
		/// Compares by ToString and returns the first match, or -1 when none is found.
		/// </summary>
		private int indexOf(CheckedListBox CLB, string val)
		{
			for (int i=0; i<CLB.Items.Count; i++)
			{
				if (CLB.Items[i].ToString().Equals(val))
				{
					return i;
				}
			}
			return -1;
		}		
		public override bool checkConnection()
		{
			if(!base.checkConnection())
				return false;
			// A variant at either end rules out a lookup relation.
			if(ps2.conSprite.GetType().Equals(typeof(VariantSprite)) || ps3.conSprite.GetType().Equals(typeof(VariantSprite)))
				if(	Type.Equals(RelationType.Lookup))
					return false;

			// A relation whose field side and entity side are the same data is a self relation. It
			// cannot be master-detail, and a table allows only one such relation, the one
			// getTreeableRelation returns.
			if(getFieldableSideData() == getEntitableSideData())
			{
				if(Type.Equals(RelationType.MasterDetail))
				{
					return false;
				}
				if(getEntitableSideData().GetType().Equals(typeof(TableSpriteData)))
				{
					TableSpriteData table = (TableSpriteData)getEntitableSideData();
					if(table.hasTreebleField() && table.getTreeableRelation() != this)
					{
						return false;
					}
				}
			}
			// Valid only when exactly one end is field-connected; both or neither fails.
			if((this.ps2.connection.Equals(PointSprite.Connection.WFCON)) || (this.ps2.connection.Equals(PointSprite.Connection.EFCON)))
			{	
				if((!this.ps3.connection.Equals(PointSprite.Connection.WFCON)) && (!this.ps3.connection.Equals(PointSprite.Connection.EFCON)))
				{ 
					return true;
				}
				else
					return false;	
			}
			else if((this.ps3.connection.Equals(PointSprite.Connection.WFCON)) || (this.ps3.connection.Equals(PointSprite.Connection.EFCON)))
			{
					if((!this.ps2.connection.Equals(PointSprite.Connection.WFCON)) && (!this.ps2.connection.Equals(PointSprite.Connection.EFCON)))
				{ 
					return true;
				}
				else
					return false;	
			}
			return false;
		}
		/// <summary>
		/// Returns data of the first field-connected end, trying ps2 before ps3, or null when
		/// neither end is.
		/// </summary>
		public SpriteData getFieldableSideData()
		{
			if(this.ps2.connection.Equals(PointSprite.Connection.WFCON) || this.ps2.connection.Equals(PointSprite.Connection.EFCON))
			{	
				return ps2.conSprite.getData();
			}
			else if(this.ps3.connection.Equals(PointSprite.Connection.WFCON) || this.ps3.connection.Equals(PointSprite.Connection.EFCON))
			{
				return ps3.conSprite.getData();
			}
			return null;
		}
		/// <summary>
		/// Returns data of the first end that is not field-connected, using the parent table for a
		/// variant, or null when both ends are.
		/// </summary>
		public SpriteData getEntitableSideData()
		{
			if((!this.ps2.connection.Equals(PointSprite.Connection.WFCON)) && (!this.ps2.connection.Equals(PointSprite.Connection.EFCON)))
			{ 
				if(ps2.conSprite.GetType().Equals(typeof(VariantSprite)))
				{
					VariantSprite variant = (VariantSprite)ps2.conSprite;
					return variant.FatherBE.getData();
				}
				else
				{
					return ps2.conSprite.getData();
				}
			}
			else if((!this.ps3.connection.Equals(PointSprite.Connection.WFCON)) && (!this.ps3.connection.Equals(PointSprite.Connection.EFCON)))
			{
				if(ps3.conSprite.GetType().Equals(typeof(VariantSprite)))
				{
					VariantSprite variant = (VariantSprite)ps3.conSprite;
					return variant.FatherBE.getData();
				}
				else
				{
					return ps3.conSprite.getData();
				}
			}
			return null;
		}
		/// <summary>
		/// Returns -1 when no end is field-connected.
		/// </summary>
		public int getConnectedFieldIndex()
		{
			if(this.ps2.connection.Equals(PointSprite.Connection.WFCON) || this.ps2.connection.Equals(PointSprite.Connection.EFCON))
			{	
				return ps2.confieldindex;
			}
			else if(this.ps3.connection.Equals(PointSprite.Connection.WFCON) || this.ps3.connection.Equals(PointSprite.Connection.EFCON))
			{
				return ps3.confieldindex;
			}
			return -1;
		}
	}
}
