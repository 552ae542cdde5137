/*
 * Represents a switch node drawn as a diamond with its name inside. A static counter supplies
 * default names, and the Name setter keeps only names that checkName accepts. A refused name leads
 * to an offer to reopen SwitchFrm, which double-click and the context menu also open. The cond
 * string is written to and read back from XML, ending at an End_SwitchSprite marker, and
 * getChildren follows flow sprites leaving this switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace SpritesLibrary
{
	[Serializable()]
	public class SwitchSprite : OperationSprite 
	{
		/// <summary>
		/// Shared by all instances and only incremented, so default names keep rising across every
		/// switch created.
		/// </summary>
		static int counter=0;

		public string switchName;
		public string cond="";
		public SCircleSprite endSwitch;
		public bool matched;

		public SwitchSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
		{
			counter++;
            Name = "Switch"+counter.ToString();

			menu = new ContextMenu();
			MenuItem addCondMenuItem = new MenuItem("Add Condition",handle_AddingCond);
			menu.MenuItems.Add(addCondMenuItem);
			area = drawingSurface;

			// If the counter-based name is refused, suffixes _2, _3 and so on are tried against
			// the current Name until checkName accepts one.
			if(!checkName(Name))
				{
					int i=2;
					string s = Name + "_" + i;
					while(!checkName(s))
					{
						i++;
						s = Name + "_" + i;
					}
					Name=s;
				}
		}


		public override string Name
		{
			get{return switchName;}
			// A refused value leaves switchName unchanged; answering Yes opens the edit form
			// through DoubleClick, and its OK result comes back through this setter again.
			set { if(checkName(value))
					switchName = value; 
				else
				{
					DialogResult rst = MessageBox.Show("The Name " + value + " is Illegal or has been used." + "\r\nDo you want to modify it now?" , "Switch Name Problem",MessageBoxButtons.YesNo);
					if( rst.Equals(DialogResult.Yes))
						this.DoubleClick(new Point(0,0));
				}
			}
		}




		public override void Draw(Graphics graphics)
		{
			Pen pen = new Pen(Color.Black);
			SolidBrush brush = new SolidBrush(Color.White);
			
			// The four points are the midpoints of the top, left, bottom and right sides of
			// position, giving a diamond inscribed in the box.
			Point p1 = new Point(position.Left + position.Width/2,position.Top);
			Point p2 = new Point(position.Left ,position.Top + position.Height/2);
			Point p3 = new Point(p1.X,position.Bottom);
			Point p4 = new Point(position.Right,p2.Y);
			Point [] points = new Point[4];
			points[0] = p1;
			points[1] = p2;
			points[2] = p3;
			points[3] = p4;
			graphics.FillPolygon(brush,points);
			graphics.DrawPolygon(pen,points);
			drawName(graphics);			
			// Refreshed from Name on each draw, so operationName lags a rename until the next
			// paint.
			operationName = Name;
		}

		public override void Move(int deltaX, int deltaY, Point point)
		{
			base.Move(deltaX, deltaY, point);
		}

		/// <summary>
		/// Only the grabbed edges move. Growing is always allowed, shrinking only while the
		/// dimension is still at least 30, so one step can end below 30 and then shrinking stops.
		/// Example: BorderTL with X 100, Width 40, deltaX -10 keeps right at 140, giving X 90,
		/// Width 50.
		/// </summary>
		public override void Scale( int deltaX, int deltaY, HitPoint shp)
		{
			switch (shp)
			{
				case HitPoint.None:
					break;

				case HitPoint.BorderTL:
					int right = position.X + position.Width;
					if(position.Width >=30 || deltaX<0)
					{
						position.X = position.X +deltaX;
						position.Width = right - position.X;
					}
					int bottom = position.Y + position.Height;
					if(position.Height >=30 || deltaY<0)
					{
						position.Y = position.Y + deltaY;
						position.Height = bottom - position.Y;				
					}
					break;

				case HitPoint.BorderTM:
					bottom = position.Y + position.Height;
					if(position.Height >=30 || deltaY<0)
					{
						position.Y = position.Y + deltaY;
						position.Height = bottom - position.Y;	
					}

					break;

				case HitPoint.BorderTR:
					if(position.Width >=30 || deltaX>0)
					{
						position.Width = position.Width + deltaX;
					}

					bottom = position.Y + position.Height;
					if(position.Height >=30 || deltaY<0)
					{
						position.Y = position.Y + deltaY;
						position.Height = bottom - position.Y;
					}
					break;

				case HitPoint.BorderML:
					right = position.X + position.Width;
					if(position.Width >=30 || deltaX<0)
					{
						position.X = position.X +deltaX;
						position.Width = right - position.X;
					}
					break;

				case HitPoint.BorderMR:
					if(position.Width >=30 || deltaX>0)
					{
						position.Width = position.Width + deltaX;
					}
					break;

				case HitPoint.BorderBL:
					right = position.X + position.Width;
					if(position.Width >=30 || deltaX<0)
					{
						position.X = position.X +deltaX;
						position.Width = right - position.X;
					}

					if(position.Height >=30 || deltaY>0)
					{
						position.Height = position.Height + deltaY;
					}
					break;

				case HitPoint.BorderBM:
					if(position.Height >=30 || deltaY>0)
					{
						position.Height = position.Height + deltaY;
					}
					break;

				case HitPoint.BorderBR:
					if(position.Width >=30 || deltaX>0)
					{
						position.Width = position.Width + deltaX;
					}
					if(position.Height >=30 || deltaY>0)
					{
						position.Height = position.Height + deltaY;
					}
					break;
			}
		}

		public override void RightMouseDown(Point point)
		{
			// Hands this sprite's menu to the surface, so the right click offers Add Condition.
			area.ContextMenu = menu;          
		}

		private void drawName(Graphics graphics)
		{
			Rectangle recName = new Rectangle();
			SolidBrush brush = new SolidBrush(Color.Black);
			Font fontOfName = new Font("Arial",8);
			// Example: a box at 100, 50 sized 60 by 40 gives a text rectangle at 113, 60 sized 47
			// by 15.
			recName.X = position.X +13;
			recName.Y = position.Y +(position.Height)/2 -10;
			recName.Width = position.Width -13;
			recName.Height = 15 ;
			graphics.DrawString(Name,fontOfName,brush,recName);
		}


		public override void DoubleClick(Point point)
		{
			handle_AddingCond(this,new System.EventArgs());
		}

		public void handle_AddingCond(object sender, System.EventArgs e)
		{
			SwitchFrm form = new SwitchFrm();
			form.OperationNameTextBox.Text =this.Name;
			// The form starts with the current name, and only that name is read back on OK.
			if(form.ShowDialog().Equals(DialogResult.OK))
			{
				Name = form.OperationNameTextBox.Text;   
			}
		}


		public override void repair() 
		{
			base.repair();
			// Rebuilds the same single-item menu as the constructor, after base.repair.
			menu = new ContextMenu();
			MenuItem addCondMenuItem = new MenuItem("Add Condition",handle_AddingCond);
			menu.MenuItems.Add(addCondMenuItem);
		}

		public override XmlElement getXMLNode(XmlDocument doc) 
		{
			XmlElement node=base.getXMLNode(doc);
			XmlElement condNode = doc.CreateElement("cond");
			condNode.SetAttribute("value",cond);
			node.AppendChild(condNode);
			// Empty marker that readXMLNode stops at; it must come after the cond child.
			node.AppendChild(doc.CreateElement("End_SwitchSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader) 
		{
			base.readXMLNode(reader);
			reader.Read();
			// Reads node after node until the End_SwitchSprite marker, taking value from a cond
			// element and skipping other names.
			while(!reader.Name.Equals("End_SwitchSprite"))
			{
				switch(reader.Name)
				{
					case("cond"):
					{
						cond=reader.GetAttribute("value");
					}
						break;
				}
				reader.Read();
			}

		}

		public SpriteCollection getChildren()
		{
			SpriteCollection sprites = new SpriteCollection();
			// Only sprites whose getGarbedSprite result is exactly FlowSprite count; when its ps2
			// end connects to this switch, its ps3 sprite is added, so two such flows to one
			// target add it twice. Without an area the result is empty.
			if(area != null)
				foreach(Sprite sp in area.diagram.sprites)
					if(sp.getGarbedSprite().GetType().Equals(typeof(FlowSprite)) && ((FlowSprite)sp.getGarbedSprite()).ps2.conSprite == this)
						sprites.Add(((FlowSprite)sp.getGarbedSprite()).ps3.conSprite);
			return sprites;

		}
		
	}
}
