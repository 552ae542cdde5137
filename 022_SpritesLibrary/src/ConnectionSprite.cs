/*
 * Draws and hit-tests a line joining two endpoint sprites, ps2 at the source and ps3 at the
 * destination, each recording its attached sprite in conSprite. Draw picks which side of each
 * attached sprite the ends use, draws both ends and the line, and updates position to a bounding
 * box. It also rebuilds squares, a chain of small rectangles along the line. Contains and
 * WhereContains test against squares and the endpoints' extended areas, so hit testing follows the
 * geometry of the most recent Draw. Subclasses add arrowheads through fillSuitableTringle after
 * the line is drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;
using SpritesLibrary.Helper;

namespace SpritesLibrary
{
	/// <summary>
	/// Abstract class ConnectionSprite is the base for all the
	/// lines that connect two sprites
	/// </summary>
	[Serializable()]
	public class ConnectionSprite : Sprite
	{
		/// <summary>
		/// Applied to the line pen and to both endpoints' pen colour on every Draw.
		/// </summary>
		protected Color lineColor = Color.Black;
		public PointSprite ps2;
		public PointSprite ps3;
		public ArrayList squares;
		int counter = 0;
		/// <summary>
		/// Not serialized, so a deserialized connection starts with false and follows only the
		/// global auto-adjust setting.
		/// </summary>
		[NonSerializedAttribute]
		protected bool isAutoConnection = false;
		[NonSerializedAttribute]
		private bool isAutoAdjustConnection = false;

		[NonSerializedAttribute]
		public string sourceName;
		[NonSerializedAttribute]
		public string destName;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ConnectionSprite():base()
		{
			isRelation = true;
		}

		/// <summary>
		///  Init constructor for needed creation of aggregates
		/// </summary>
		public ConnectionSprite(DrawingSurface drawingSurface):base()
		{
			// Both endpoints come from PointSpriteCreator, and the destination starts on ECON.
			// Auto-connection is copied from the global setting at creation time, so later changes
			// to that setting leave existing connections as they are.
			PointSpriteCreator creator = new PointSpriteCreator();
			this.ps2 = (PointSprite)creator.CreateSprite(drawingSurface);
			this.ps3 = (PointSprite)creator.CreateSprite(drawingSurface);
			this.ps3.connection = PointSprite.Connection.ECON;
			this.menu = new ContextMenu();
			this.squares = new ArrayList();
			isRelation = true;
			if (ConnectionSettings.isAutoConnection == true)
			{
				isAutoConnection = true;
			}
		}

		public override void Draw(Graphics graphics)
		{
			Pen pen = new Pen(lineColor);
			Brush brush = new SolidBrush(Color.Gray);
			int val;
			int ref2;
			Point limitpoint = new Point(0,0);
			ps2.penColor = lineColor;
			ps3.penColor = lineColor;

			// Chooses sides from the bounds of the two attached sprites and leaves field
			// connections (EFCON/WFCON) untouched. ps2's sprite wholly left of ps3's gives ps2
			// WCON and ps3 ECON, and wholly right gives ECON and WCON. With horizontal overlap,
			// ps2's bottom above ps3's top gives NCON and SCON, below gives SCON and NCON, and
			// touching edges match no rule. An unattached end throws on the first test and is
			// caught, changing nothing.
			if ((ConnectionSettings.isAutoAdjustConnection == true) || (isAutoConnection == true))
			{
				try
				{
					if(ps2.conSprite.position.Right < ps3.conSprite.position.Left)
					{
						if((ps2.connection != PointSprite.Connection.EFCON) && (ps2.connection != PointSprite.Connection.WFCON))
							ps2.connection = PointSprite.Connection.WCON;
						if((ps3.connection != PointSprite.Connection.EFCON) && (ps3.connection!= PointSprite.Connection.WFCON))
							ps3.connection = PointSprite.Connection.ECON;
					}
					
					if((ps2.conSprite.position.Right > ps3.conSprite.position.Left)
						&& (ps2.conSprite.position.Left < ps3.conSprite.position.Right)
						&& (ps2.conSprite.position.Bottom < ps3.conSprite.position.Top))
					{
						if((ps2.connection != PointSprite.Connection.EFCON)&&(ps2.connection != PointSprite.Connection.WFCON))
							ps2.connection = PointSprite.Connection.NCON;
						if((ps3.connection != PointSprite.Connection.EFCON)&&(ps3.connection != PointSprite.Connection.WFCON))
							ps3.connection = PointSprite.Connection.SCON;
					}

					if(ps2.conSprite.position.Left > ps3.conSprite.position.Right)
					{
						if((ps2.connection != PointSprite.Connection.EFCON) && (ps2.connection != PointSprite.Connection.WFCON))
							ps2.connection = PointSprite.Connection.ECON;
						if((ps3.connection != PointSprite.Connection.EFCON) && (ps3.connection != PointSprite.Connection.WFCON))
							ps3.connection = PointSprite.Connection.WCON;
					}
					
					if((ps2.conSprite.position.Right > ps3.conSprite.position.Left)
						&& (ps2.conSprite.position.Left < ps3.conSprite.position.Right)
						&& (ps2.conSprite.position.Bottom > ps3.conSprite.position.Top))
					{
						if((ps2.connection != PointSprite.Connection.EFCON) && (ps2.connection != PointSprite.Connection.WFCON))
							ps2.connection = PointSprite.Connection.SCON;
						if((ps3.connection != PointSprite.Connection.EFCON) && (ps3.connection != PointSprite.Connection.WFCON))
							ps3.connection = PointSprite.Connection.NCON;
					}
				}
				catch(Exception e)
				{
				}
			}

			ps2.Draw(graphics);
			ps3.Draw(graphics);
			

			//draw the connecting line
			val = minimum(ps2.GetCenter().X, ps3.GetCenter().X);
			// Bounding box over both centres and both conpoints, with centre Y raised 10 pixels.
			// For example, centres (10,50),(110,20) and conpoints (12,48),(108,22) give X 10, Y
			// 10, right 110 and bottom 48, so width 100 and height 38.
			ref2 = minimum(ps2.conpoint.X, ps3.conpoint.X);
			position.X = minimum(val,ref2);
			val = minimum(ps2.GetCenter().Y, ps3.GetCenter().Y) - 10;
			ref2 = minimum(ps2.conpoint.Y, ps3.conpoint.Y);
			position.Y = minimum(val,ref2);
			val = maximum(ps2.GetCenter().X, ps3.GetCenter().X);
			ref2 = maximum(ps2.conpoint.X, ps3.conpoint.X);
			limitpoint.X = maximum(val,ref2);
			val = maximum(ps2.GetCenter().Y, ps3.GetCenter().Y)-10;
			ref2 = maximum(ps2.conpoint.Y, ps3.conpoint.Y);
			limitpoint.Y = maximum(val,ref2);
			position.Width = limitpoint.X-position.X;
			position.Height = limitpoint.Y-position.Y;

			// In BizForge mode, non-flow connections join the two centres directly; otherwise
			// ConnectionPointCalculator places each end from its centre and connection side.
			if(ConnectionSettings.isBizForgeMode && !(this is FlowSprite))
			{
				graphics.DrawLine(pen, ps2.GetCenter(), ps3.GetCenter());
			}
			else
			{
				Point p1 = ConnectionPointCalculator.getLocation(this, true, ps2.GetCenter(), ps2.connection);
				Point p2 = ConnectionPointCalculator.getLocation(this, false, ps3.GetCenter(), ps3.connection);
				graphics.DrawLine(pen, p1, p2);
			}

			// The hit-test chain, rebuilt from empty each Draw, samples the centre-to-centre line
			// every 5 pixels along its longer axis and steps the shorter axis by the slope, with
			// signs restored afterwards. For example, centres (0,0) and (20,10) give dx 20 and dy
			// 10, so i runs 0,5,10,15,20 with y 0,2,5,7,10, making five 5x5 squares.
			int dx = ps2.center.X - ps3.center.X;
			int dy = ps2.center.Y - ps3.center.Y;

			bool isXIncreasing = false;
			bool isYIncreasing = false;

			int x = 0;
			int y = 0;

			if (dx < 0)
			{
				dx = -1 * dx;
				isXIncreasing = true;
			}
			if (dy < 0)
			{
				dy = -1 * dy;
				isYIncreasing = true;
			}
			
			squares.Clear();

			if (dx < dy)
			{
				for (int i = 0; i <= dy; i = i + 5)
				{
					x = ps2.center.X + (int)(((double)(dx) / (double)(dy)) * i);
					y = ps2.center.Y + i;

					if (!isXIncreasing)
					{
						x = ps2.center.X - (int)(((double)(dx) / (double)(dy)) * i);
					}
					if (!isYIncreasing)
					{
						y = ps2.center.Y - i;
					}


					squares.Add(new Rectangle(x,y,5,5));
				}
			}
			else
			{
				for (int i = 0; i <= dx; i = i + 5)
				{
					x = ps2.center.X + i;
					y = ps2.center.Y + (int)(((double)(dy) / (double)(dx)) * i);

					if (!isXIncreasing)
					{
						x = ps2.center.X - i;
					}
					if (!isYIncreasing)
					{
						y = ps2.center.Y - (int)(((double)(dy) / (double)(dx)) * i);
					}

					squares.Add(new Rectangle(x,y,5,5));
				}
			}
		}//end of draw

		/// <summary>
		/// A drag starting on one endpoint's extended area moves only that end, with ps2 checked
		/// first; a drag anywhere else moves both ends, shifting the whole line.
		/// </summary>
		public override void Move(int deltaX, int deltaY, Point point)
		{
			if (ps2.extposition.Contains(point) == true)
				ps2.Move(deltaX,deltaY, point);
			else if (ps3.extposition.Contains(point) == true)
				ps3.Move(deltaX,deltaY, point);
			else
			{
				ps2.Move(deltaX,deltaY, point);
				ps3.Move(deltaX,deltaY, point);
			}
		}

		/// <summary>
		/// Ties return b; maximum below does the same.
		/// </summary>
		public int minimum(int a, int b)
		{
			if (a<b)
				return a;
			return b;
		}

		public int maximum(int a, int b)
		{
			if (a>b)
				return a;
			return b;
		}

		public override void RightMouseDown(Point point)
		{
			area.ContextMenu = menu;
		}

		/// <summary>
		/// Uses the squares built by the last Draw, so while squares is still empty only the
		/// endpoints' extended areas can hit.
		/// </summary>
		public override bool Contains(int x, int y)
		{
			foreach (Rectangle rect in squares)
			{
				if (rect.Contains(x,y))
					return true;
			}
			if (ps2.extposition.Contains(x,y))
				return true;
			if (ps3.extposition.Contains(x,y))
				return true;
			return false;
		}

		public override bool Contains(Point point)
		{
			foreach (Rectangle rect in squares)
			{
				if (rect.Contains(point))
					return true;
			}
			if (ps2.extposition.Contains(point))
				return true;
			if (ps3.extposition.Contains(point))
				return true;
			return false;
		}

		public override HitPoint WhereContains(int x, int y)
		{
			if (Contains(x,y))
				return HitPoint.Inside;
			return HitPoint.None;
		}

		public override void handleSpecialProperties(SelectedGridItemChangedEventArgs e)
		{
			base.handleSpecialProperties (e);
			counter++;
		}

		/// <summary>
		/// Serializes the base node and appends the source and destination endpoint elements as
		/// children, in that order.
		/// </summary>
		public override System.Xml.XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement node = base.getXMLNode (doc);
			XmlElement ps2node = ps2.getXMLNode (doc);
			node.AppendChild(ps2node);
			XmlElement ps3node = ps3.getXMLNode (doc);
			node.AppendChild(ps3node);
			return node;
		}

		/// <summary>
		/// Draws an arrowhead with its tip at the end's conpoint, used directly in BizForge mode
		/// for non-flow sprites and otherwise placed by ConnectionPointCalculator. The base lies 12
		/// pixels back from the facing side and is 12 wide, or 6 back and 6 wide for field
		/// connections. For example, ECON with tip (100,50) gives (88,44) and (88,56), and EFCON
		/// gives (94,47) and (94,53). None is drawn like ECON, and any unlisted connection
		/// collapses to the tip.
		/// </summary>
		public void fillSuitableTringle(Graphics graphics, PointSprite ps, bool isSource)
		{
			SolidBrush brush = new SolidBrush((Color.Black));
			int halftriangleside = 12;
			Point p1;
			if(ConnectionSettings.isBizForgeMode && !(this is FlowSprite))
			{
				p1 = ps.conpoint;
			}
			else
			{
				p1 = ConnectionPointCalculator.getLocation(this, isSource, ps.conpoint, ps.connection);
			}

			Point p2;
			Point p3;
			switch(ps.connection)
			{
			case PointSprite.Connection.NCON:
				p2 = new Point(p1.X-halftriangleside/2,p1.Y+halftriangleside);
				p3 = new Point(p1.X+halftriangleside/2,p1.Y+halftriangleside);
				break;
			case PointSprite.Connection.SCON:
				p2 = new Point(p1.X-halftriangleside/2,p1.Y-halftriangleside);
				p3 = new Point(p1.X+halftriangleside/2,p1.Y-halftriangleside);
				break;
			case PointSprite.Connection.ECON:
				p2 = new Point(p1.X-halftriangleside,p1.Y-halftriangleside/2);
				p3 = new Point(p1.X-halftriangleside,p1.Y+halftriangleside/2);
				break;
			case PointSprite.Connection.WCON:
				p2 = new Point(p1.X+halftriangleside,p1.Y-halftriangleside/2);
				p3 = new Point(p1.X+halftriangleside,p1.Y+halftriangleside/2);
				break;
			case PointSprite.Connection.None:
				p2 = new Point(p1.X-halftriangleside,p1.Y-halftriangleside/2);
				p3 = new Point(p1.X-halftriangleside,p1.Y+halftriangleside/2);
				break;
			case PointSprite.Connection.EFCON:
				halftriangleside = 6;
				p2 = new Point(p1.X-halftriangleside,p1.Y-halftriangleside/2);
				p3 = new Point(p1.X-halftriangleside,p1.Y+halftriangleside/2);
				break;
			case PointSprite.Connection.WFCON:
				halftriangleside = 6;
				p2 = new Point(p1.X+halftriangleside,p1.Y-halftriangleside/2);
				p3 = new Point(p1.X+halftriangleside,p1.Y+halftriangleside/2);
				break;
			default:
				p2 = new Point(p1.X, p1.Y);
				p3 = new Point(p1.X, p1.Y);
				break;
			}
			fillTriangle(graphics,brush,p1,p2,p3);
		}

		public void fillTriangle(Graphics graphics, Brush brush, Point p1, Point p2, Point p3)
		{
			Point[] p = new Point[3];
			p[0] = p1;
			p[1] = p2;
			p[2] = p3;
			graphics.FillPolygon(brush, p);
		}

		/// <summary>
		/// Passes only when both ends are attached to sprites not marked deleted.
		/// </summary>
		public virtual bool checkConnection()
		{
			if (ps2.conSprite == null || ps2.conSprite.deleted)
			{
				return false;
			}
			if (ps3.conSprite == null || ps3.conSprite.deleted)
			{
				return false;
			}
			//not checking the order of the source and destination
			return true;
		}

		/// <summary>
		/// Scans connectable sprites in the diagram. An end counts only when some sprite covers its
		/// centre or conpoint while the end itself has no live attached sprite, and the result is
		/// true only if both ends count.
		/// </summary>
		public virtual bool checkConnectionManually()
		{
			bool source_connected = false;
			bool destination_connected = false;
			ConnectionSprite me = this;

			foreach (Sprite item in area.diagram.sprites)
			{
				if (item.connectable == false)
					continue;

				if (item.Contains(me.ps2.center) || item.Contains(me.ps2.conpoint))
				{
					if (me.ps2.conSprite == null || me.ps2.conSprite.deleted)
					{
						source_connected = true;
					}
				}
				if (item.Contains(me.ps3.center) || item.Contains(me.ps3.conpoint))
				{
					if (me.ps3.conSprite == null || me.ps3.conSprite.deleted)
					{
						destination_connected = true;
					}
				}
			}
			// not checking the order of the source and destination
			if (source_connected)
				return destination_connected;
			return false;
		}

	}// End of class ConnectionSprite
}
