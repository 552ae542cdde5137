/*
 * Holds the state and default behaviour that diagram sprites build on: a position rectangle, a
 * name, flags, a tree node and a property grid, plus virtual hooks that the base leaves empty for
 * subclasses to override. Moves, deletion and grid events push changes out to a drawing surface,
 * its diagram and an optional SpriteData. A sprite saves itself as an XML element whose base
 * section ends in an End_BaseSection marker, and reads it back either from an element or from a
 * streaming reader. Cloning goes through binary serialization, so the fields marked NonSerialized
 * are null until repairAfterCloning or repair rebuilds them. Shared helpers check identifier names
 * and reserved words, and paint vertical gradient bands from hue, saturation and luminance values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using FactoriesCommon;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary
{
	/// <summary>
	/// Marked Serializable so clone can copy it through BinaryFormatter; each field not marked
	/// NonSerialized must hold serializable objects for that copy to succeed.
	/// </summary>
	[Serializable()]
	public class Sprite
	{
		
		public string spriteName;
		public bool connectable = false;
		public bool operationalConnectable = false;
		public bool deleted = false;
		public bool isRelation = false;

		/// <summary>
		/// Kept alongside any SpriteData id: the ID setter writes both, while setID writes only
		/// this field.
		/// </summary>
		private int id = 0;

		/// <summary>
		/// Static, so all sprites share it: setting it false skips exactly one VisibleChanged
		/// refresh, from whichever grid fires next, and the handler then sets it back to true.
		/// </summary>
		public static bool allowApdate = true;

		/// <summary>
		/// These four fields are skipped by serialization, so a clone starts with all of them null.
		/// </summary>
		[NonSerialized()]
		public SpriteTreeNode spNode;

		[NonSerialized()]
		public DrawingSurface area;

		[NonSerialized()]
		public ContextMenu menu;

		[NonSerialized()]
		public PropertyGrid propertiesGrid;

		/// <summary>
		/// The base WhereContains only returns Inside or None; the eight border values are for
		/// subclasses.
		/// </summary>
		public enum HitPoint
		{
			Inside,
			BorderTL, BorderTM, BorderTR, 
			BorderML, BorderMR,
			BorderBL, BorderBM, BorderBR,
			None
		}

		/// <summary>
		/// Move, Contains, SetLocation, the XML methods and the fill code use this field directly,
		/// so an override of Position does not change what they see.
		/// </summary>
		public Rectangle position = new Rectangle();

		public bool key = true;

		/// <summary>
		/// Builds the grid first, then assigns the node through the setter, which links the node
		/// back to this sprite.
		/// </summary>
		public Sprite()
		{
			spriteName = "";
			preparePropertiesGrid();
			spriteNode = new SpriteTreeNode();
		}

		public virtual Rectangle Position
		{
			get{return position;}
			set{position = value;}
		}

		public virtual string Name
		{
			get{return spriteName;}
			set{spriteName = value;}
		}
	
		/// <summary>
		/// The setter stores the node and points its sp back at this sprite; passing null throws,
		/// because value.sp is dereferenced.
		/// </summary>
		public virtual SpriteTreeNode spriteNode
		{
			get{ return spNode; }
			set
			{
				spNode = value;
				value.sp = this;
			}
		}

		/// <summary>
		/// Setting ID also forwards the value to the attached SpriteData when getData returns one;
		/// the base getData returns null, so here only the field changes.
		/// </summary>
		public int ID{get{return id;} set{id = value;if (getData()!=null){getData().setID(value);}}}

		//**************************************************************
		public virtual void Draw(Graphics graphics)
		{
		
		}

		//**************************************************************
		public virtual void Move(int deltaX, int deltaY, Point point)
		{

			// With a surface, each axis is checked on its own, so a diagonal drag can move along
			// one axis while the other is refused; without a surface nothing limits the move. The
			// point argument is not read.
			if (area!=null)
			{
				if (area.isHorizontalMovementLegal(position.X, deltaX))
					position.X += deltaX;
				if (area.isVerticalMovementLegal(position.Y, deltaY))
					position.Y += deltaY;
			}
			else
			{
				position.X += deltaX;
				position.Y += deltaY;
			}

		}

		
		//**************************************************************
		public virtual void Scale(int scaleX, int scaleY, HitPoint shp){}

		
		/// <summary>
		/// The default is a leaf: Add reports -1, Remove does nothing, GetChild returns null, and
		/// GetChildAtPoint returns the sprite itself.
		/// </summary>
		public virtual int Add(Sprite sprite){return -1;}
		public virtual void Remove(int index){}
		public virtual Sprite GetChild(int index){return null;}
		public virtual Sprite GetChildAtPoint(int x, int y){return this;}

		//**************************************************************
		public virtual bool Contains(int x, int y)
		{
			// Rectangle.Contains includes the left and top edges but not the right and bottom
			// ones: for (10,10,20,20), (29,29) is inside and (30,30) is not.
			if (position.Contains(x, y))
				return true;
			return false;
		}

		//**************************************************************
		public virtual bool Contains(Point point)
		{
			if (position.Contains(point.X, point.Y))
				return true;
			return false;
		}

		//**************************************************************
		public virtual Sprite.HitPoint WhereContains(int x, int y)
		{
			if (position.Contains(x, y))
				return Sprite.HitPoint.Inside;
			return Sprite.HitPoint.None;
		}

		public virtual void SetLocation(int x, int y, int width, int height)
		{
			position.X = x;
			position.Y = y;
			position.Width = width;
			position.Height = height;
		}

		public virtual bool IsDecorated(){return false;}
		public virtual void initComponents(){}

		//**************************************************************
		//Events Handling
		//**************************************************************
		public virtual void RightMouseDown(Point point){}
		
		/// <summary>
		/// Needs propertiesGrid to be set; after clone it stays null until repair or
		/// preparePropertiesGrid runs.
		/// </summary>
		public virtual void MouseUp(Point point)
		{
			propertiesGrid.Refresh();
		}
		
		public virtual void DoubleClick(Point point){}

		public virtual void Delete()
		{
			// The flag is set before anything else, so it holds even when there is no surface or
			// data. The sprite is removed from the diagram list, and the process marked modified,
			// only while it sits on a surface.
			deleted = true;

			if(area!=null)
			{
				area.diagram.sprites.Remove(this);
				if (area.diagram.IsProcess)
				{
					area.diagram.process.isModified = true;
				}
			}


			if (getData()!=null)
				getData().removeInstance(this);
		}

		//***************************************************************

		//***************************************************************
		public virtual void repair()
		{
			preparePropertiesGrid();
		}

		/// <summary>
		/// The node index and parent node are ignored; the base only rebuilds the property grid.
		/// </summary>
		public virtual void repair(int nodeIndex, TreeNode parentNode)
		{
			repair();
		}

		//*********************************************************************
			
		private void propertiesGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			// Any change of grid selection repaints the surface first, then lets
			// handleSpecialProperties react to the newly selected row.
			update();
			handleSpecialProperties(e);
		}

		//*********************************************************************
		
		public virtual void update()
		{
			// Requires area to be set; a sprite that is not on a surface has it null.
			area.Refresh();
		}

		//*********************************************************************

		public virtual void update(SpriteData spriteData){}



		public virtual void handleSpecialProperties(SelectedGridItemChangedEventArgs e)
		{
			// Selecting the ID row moves the selection back to the previous row and shows a
			// message, which keeps ID out of grid editing.
			if (e.NewSelection.Label.Equals("ID"))
			{
				propertiesGrid.SelectedGridItem = e.OldSelection;
				MessageBox.Show("The ID is For Read Only");
			}
		}

		//**************************************************************
		public virtual XmlElement getXMLNode(XmlDocument doc)
		{
			// Writes Type as the runtime type's full name, then Name, a position child holding X,
			// Y, Width and Height as decimal strings, and an empty End_BaseSection element that
			// the streaming reader stops on.
			XmlElement returned = doc.CreateElement("Sprite");

			XmlAttribute type = doc.CreateAttribute("Type");
			returned.Attributes.Append(type);
			returned.SetAttribute("Type", GetType().ToString());

			XmlAttribute name = doc.CreateAttribute("Name");
			returned.SetAttribute("Name", Name);

			XmlElement _position = doc.CreateElement("position");

			XmlAttribute X = doc.CreateAttribute("X");
			XmlAttribute Y = doc.CreateAttribute("Y");
			XmlAttribute Width = doc.CreateAttribute("Width");
			XmlAttribute Height = doc.CreateAttribute("Height");
			
			_position.Attributes.Append(X);
			_position.Attributes.Append(Y);
			_position.Attributes.Append(Width);
			_position.Attributes.Append(Height);
			
			_position.SetAttribute("X", position.X.ToString());
			_position.SetAttribute("Y", position.Y.ToString());
			_position.SetAttribute("Width", position.Width.ToString());
			_position.SetAttribute("Height", position.Height.ToString());

			returned.AppendChild(_position);

			XmlElement _end = doc.CreateElement("End_BaseSection");
			returned.AppendChild(_end);

			return returned;
		}

		/// <summary>
		/// Matches only direct children, by exact name. Each child node is cast to XmlElement, so
		/// the parent is expected to hold only element children.
		/// </summary>
		public virtual ArrayList getXMLChilds(XmlElement parent, string name)
		{
			ArrayList childs = new ArrayList();
			foreach(XmlElement child in parent.ChildNodes)
			{
				if (child.Name.Equals(name))
				{
					childs.Add(child);
				}
			}
			return childs;
		}

		public virtual void readXMLNode(XmlElement Node)
		{
			// The Name attribute is required. Only the first position child is read; if there is
			// none, the current position is left unchanged.
			Name = Node.Attributes["Name"].Value;

			ArrayList positions = getXMLChilds(Node, "position");
			if(positions.Count>0)
			{
				position.X = Convert.ToInt32(((XmlElement)positions[0]).Attributes["X"].Value);
				position.Y = Convert.ToInt32(((XmlElement)positions[0]).Attributes["Y"].Value);
				position.Width = Convert.ToInt32(((XmlElement)positions[0]).Attributes["Width"].Value);
				position.Height = Convert.ToInt32(((XmlElement)positions[0]).Attributes["Height"].Value);
			}
		}
		public virtual void readXMLNode(XmlTextReader reader)
		{
			// The first Read steps off the current node. The loop then moves node by node until it
			// reaches End_BaseSection, reading position attributes and skipping every other node,
			// so the stream must contain that marker.
			reader.Read();

			while (!reader.Name.Equals("End_BaseSection"))
			{
				
				switch(reader.Name)
				{
					case "position":
						position.X = Convert.ToInt32(reader.GetAttribute("X"));
						position.Y = Convert.ToInt32(reader.GetAttribute("Y"));
						position.Width = Convert.ToInt32(reader.GetAttribute("Width"));
						position.Height = Convert.ToInt32(reader.GetAttribute("Height"));
						break;
				}
				reader.Read();
			}
		}

		/// <summary>
		/// Makes a deep copy by serializing and deserializing in memory. Deserialization does not
		/// run the constructor, so the copy has no grid, node, surface or menu until
		/// repairAfterCloning restores what a subclass needs.
		/// </summary>
		public Sprite clone()
		{
			Stream stream = new MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Serialize(stream, this);
			stream.Position=0;
			Sprite returned= (Sprite) formatter.Deserialize(stream);
			stream.Close();
			returned.repairAfterCloning();
			return returned;
		}

		public virtual Sprite fastClone()
		{
			return shallowClone();
		}

		/// <summary>
		/// MemberwiseClone copies field values, so the copy shares the node, surface, menu, grid
		/// and every other referenced object with the original.
		/// </summary>
		public Sprite shallowClone()
		{
			return (Sprite)MemberwiseClone();
		}

		public Sprite getGarbedSprite(Sprite sprite)
		{
			Sprite returned;
			// Matches on the full type name string: a decorator is unwrapped to the sprite it
			// holds, and anything else is returned as given.
			if (sprite.GetType().ToString().Equals("SpritesLibrary.RectGraberBorderDecoratorSprite"))
				returned = ((RectGraberBorderDecoratorSprite)sprite).sprite;
			else
				returned = sprite;
			return returned;
		}

		public Sprite getGarbedSprite()
		{
			Sprite returned;
			// Compares the exact type, so a subclass of the decorator is returned as itself and
			// not unwrapped.
			if (GetType().Equals(typeof(SpritesLibrary.RectGraberBorderDecoratorSprite)))
				returned = ((RectGraberBorderDecoratorSprite)this).sprite;
			else
				returned = this;
			return returned;
		}
		
		public virtual void prepareNode(string manualName)
		{
			// An existing node is reused and only renamed; a new node goes through the setter,
			// which links it back to this sprite.
			if (spriteNode == null)
				spriteNode = new SpriteTreeNode(manualName);
			else
				spriteNode.Text = manualName;
		}
		public void repairNode(){if (spriteNode == null)spriteNode = new SpriteTreeNode(Name);}
		public virtual SpriteTreeNode getTreeNode()
		{
			// When there is no node, a fresh one named from spriteName is returned but not stored,
			// so repeated calls give different nodes.
			if (spriteNode == null)
				return new SpriteTreeNode(spriteName);
			else
				return spriteNode;
		}
		public virtual SpriteTreeNode getTreeNode(SpriteTreeNode destNode)
		{
			// The incoming value is overwritten, so the result is the same node that getTreeNode()
			// returns.
			destNode = getTreeNode();
			return destNode;
		}
		public virtual void getTreeNodeValues(){}
		public virtual void setTreeNodeValues(){}
		private void propertiesGrid_VisibleChanged(object sender, EventArgs e)
		{
			if (allowApdate)
			{
				getTreeNodeValues(); 
				propertiesGrid.Refresh();
			}
			allowApdate=true;
		}

		public void ensureVisible(){}

		//*****************************************************************
		
		public virtual void Notify()
		{
			// The base getData returns null, so the base Notify does nothing; a subclass with data
			// passes the change on through NotifyAll.
			if (getData()!=null)
			{
				getData().NotifyAll();
			}
		}

		private void compoundInstances(){}
		//*****************************************************************

		protected virtual void justNotifyName(){}

		protected void preparePropertiesGrid()
		{
			// Creates a new grid on every call and wires both handlers to this sprite; repair
			// calls it to restore the grid after cloning.
			propertiesGrid = new PropertyGrid();
			propertiesGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(propertiesGrid_SelectedGridItemChanged);
			propertiesGrid.VisibleChanged += new EventHandler(propertiesGrid_VisibleChanged);
		}

		public void showInstances()
		{
		}

		public virtual void setData(SpriteData data){}

		public virtual SpriteData getData(){return null;}

		public virtual void acceptChanges()
		{
			if (spriteNode!=null && Name!=null)
				spriteNode.Text = Name;
		}

		public virtual SpriteCreator getSutableCreater(){return new SpriteCreator();}


		public virtual bool isConnection(){return isRelation;}
		
		protected virtual bool checkNameUniqueness(string name){return true;}
		public virtual bool checkName(string name){return true;}
		public bool isIdentifire(string name)
		{
			// A null name counts as valid and an empty one does not. The first character must be
			// an ASCII letter or an underscore, and the rest letters, digits or underscores, so
			// "a1_b" passes while "1a" and "a b" fail.
			if (name!=null)
			{
				char [] chars = name.ToCharArray();

				if (chars.Length==0) return false;

				if (!isAlpha(chars[0])) return false;
				
				for(int i=1;i<chars.Length;i++)
				{
					char c = chars[i];
					if (!isNumber(c) && !isAlpha(c)) return false;
				}
			}
			return true;
		}

		public  bool isNumber (char c) 
		{ 
			if ((c>='0') && (c<='9')) return true; 
			return false;
		}
		
		public  bool isAlpha (char c) 
		{
			if ((c>='a') && (c<='z')) return true; 
			if ((c>='A') && (c<='Z')) return true; 
			if (c=='_') return true; 
			return false;
		}

		public bool isKeyWord (string name)
		{
			if (name!=null)
			{
				// Both sides are upper-cased before comparing, so "id" or "table" match; a null
				// name never matches.
				string[] keys = new string[]{"ID","Identity","Table","الرقم","Date","Time","DetailXml","No","User","Reports"};
				foreach(string key in keys)
				{
					if (key.ToUpper().Equals(name.ToUpper()))
						return true;
				}
			}
			return false;
		}

		public virtual ArrayList getErrors()
		{
			return new ArrayList();
		}

		public virtual ArrayList getErrors(ArrayList texts, ArrayList returnedDataTypes, ArrayList objectsNames, ArrayList fieldsNames) {return new ArrayList();}
		public string getErrorsString(ArrayList errors)
		{
			string returned = "";
			// Each error, which must be a string, is followed by CRLF; an empty list gives an
			// empty string.
			foreach(string error in errors)
			{
				returned+=(error+"\r\n");
			}
			return returned;
		}

		public ArrayList compine2ArrayLists(ArrayList List1, ArrayList List2)
		{
			// Builds a new list with the items of List1 and then those of List2, keeping
			// duplicates and leaving both inputs unchanged.
			ArrayList returned = new ArrayList();
			foreach(object o in List1)
			{
				returned.Add(o);
			}
			foreach(object o in List2)
			{
				returned.Add(o);
			}
			return returned;
		}

		public virtual bool hasControls() { return false; }
		public virtual bool isOperation(){return false;}

		public virtual void repairAfterCloning(){}
		public virtual void repairAfterPasting()
		{
			// After a paste, the data's instance list is reset so that it holds only this sprite.
			SpriteData data = getData();
			if (data!=null)
			{
				data.clearEnstances();
				data.addInstance(this);
			}
		}

		public void setID(int val){this.id = val;}



		//Graphical Methods*****************************************************
		protected void fillRectPosition(Graphics graphics, int maxRects, int minAlpha, int maxAlpha, int Hue, int Sat)
		{
			// Splits the height into maxRects bands, each Height/maxRects+1 tall, so maxRects must
			// be above zero. For a height of 100 and 8 bands, each band is 13 tall; band 7 starts
			// at 91, would end at 104, is cut to 9 and ends the loop.
			int xSpace = position.Height/maxRects + 1;
			int alpha = maxAlpha;
			
			bool more = false;

			SolidBrush sb = new SolidBrush(Color.White);

			for(int i=0;i<maxRects;i++)
			{
				// Disposes the brush from the previous pass, which on the first pass is the
				// initial white one, before a new brush is made.
				sb.Dispose();
				Rectangle tempRect = new Rectangle(position.X, position.Y+(i*xSpace), position.Width, xSpace);
				
				if (tempRect.Bottom>position.Bottom)
				{
					tempRect = new Rectangle(tempRect.X, tempRect.Y, tempRect.Width, position.Bottom - tempRect.Y );
					more=true;
				}
			
				
				// Hue is scaled from 0–239 to degrees, and saturation and alpha from 0–240 to 0–1.
				// Hue 160, Sat 240 and alpha 120 give about 241°, 1.0 and 0.5, which ToRGB turns
				// into roughly (3, 0, 255).
				float h = Hue*(360.0f/239.0f);
				float s = Sat*(1.0f/240.0f);
				float l = alpha*(1.0f/240.0f);
				Color fillColor = ToRGB(h, s, l);
				sb = new SolidBrush(fillColor);

				graphics.FillRectangle(sb, tempRect);
				
				// Luminance drops by the same integer step for every band: maxAlpha 200 and
				// minAlpha 120 over 8 bands lower it by 10 each time.
				alpha = alpha - ((maxAlpha - minAlpha)/(maxRects));
				sb.Dispose();

				if(more)return;
			}
			return;
		}
		
		protected void fillRect(Graphics graphics, Rectangle posi, int maxRects, int minAlpha, int maxAlpha, int Hue, int Sat)
		{
			// Uses the same banding as fillRectPosition, applied to the given rectangle in place
			// of position.
			int xSpace = posi.Height/maxRects + 1;
			int alpha = maxAlpha;
			
			bool more = false;

			SolidBrush sb = new SolidBrush(Color.White);

			for(int i=0;i<maxRects;i++)
			{
				sb.Dispose();
				Rectangle tempRect = new Rectangle(posi.X, posi.Y+(i*xSpace), posi.Width, xSpace);
				
				if (tempRect.Bottom>posi.Bottom)
				{
					tempRect = new Rectangle(tempRect.X, tempRect.Y, tempRect.Width, posi.Bottom - tempRect.Y );
					more=true;
				}
			
				
				float h = Hue*(360.0f/239.0f);
				float s = Sat*(1.0f/240.0f);
				float l = alpha*(1.0f/240.0f);
				Color fillColor = ToRGB(h, s, l);
				sb = new SolidBrush(fillColor);

				graphics.FillRectangle(sb, tempRect);
				
				alpha = alpha - ((maxAlpha - minAlpha)/(maxRects));
				sb.Dispose();

				if(more)return;
			}
			return;
		}


		//**********************HLS to RGB *******************************
		public Color HLSToRGB(float h, float s, float L)
		{
			float r;
			float g;
			float b;

			// Zero saturation gives a grey, with all three channels equal to L.
			if (s == 0)
			{
				r = L;
				g = L;
				b = L;
			}
			else
			{
				//calculate m1, and m2...
				float m1;
				float m2;
				if (L <= 0.5)
					m1 = L * (1 - s);
				else
					m1 = L - s * (1 - L);

				m2 = 2 * L - m1;

				// The hue is split at 1, 2, 3 and 4 to choose which channel takes m2, which takes
				// m1 and which is interpolated. Each channel is truncated to int, and
				// Color.FromArgb throws unless the value lies in 0–255.
				if (h < 1)
				{
					r = m2;
					if (h < 0)
					{
						g = m1;
						b = g - h * (m2 - m1);
					}
					else
					{
						b = m1;
						g = h * (m2 - m1) + b;
					}
					
				}
				else if (h < 3)
				{
					g = m2;
					if (h < 2)
					{
						b = m1;
						r = b - (h - 2) * (m2 - m1);
					}
					else
					{
						r = m1;
						b = (h - 2) * (m2 - m1) + r;
					}
				}
				else
				{
					b = m2;
					if (h < 4)
					{
						r = m1;
						g = r - (h - 4) * (m2 - m1);
					}
					else
					{
						g = m1;
						r = (h - 4) * (m2 - m1) + g;
					}

				}
			}

			int red = (int)r;
			int green = (int)g;
			int blue = (int)b;

			return Color.FromArgb(red, green, blue);
		}
		
		private Color ToRGB(float hue, float saturation, float luminance)
		{
			byte r = 0;
			byte g = 0;
			byte b = 0;

			if (saturation == 0.0)
			{
				r = (byte)(luminance * 255.0f);
				g = r;
				b = r;
			}
			else
			{
				float p2, p1;
				// p2 is the upper channel level and p1 = 2L − p2 the lower one; for L = 0.5 and S
				// = 1, p2 is 1 and p1 is 0.
				if (luminance <= .5) 
				{
					p2 = luminance + (luminance * saturation);
				}
				else 
				{
					p2 = luminance + saturation - (luminance * saturation);
				}

				p1 = 2 * luminance - p2;

				// Red and blue use the hue shifted by +120 and −120 degrees; ToRGB1 wraps the
				// shifted value back into 0–360.
				r = ToRGB1(p1, p2, hue + 120);
				g = ToRGB1(p1, p2, hue);
				b = ToRGB1(p1, p2, hue - 120);

			}

			return Color.FromArgb(r, g, b);
		}

		private byte ToRGB1(float rm1, float rm2, float rh)
		{
			// A single wrap handles a hue up to 360 outside the range. The level then rises from
			// rm1 toward rm2 below 60°, holds rm2 up to 180°, falls back by 240° and stays at rm1
			// beyond that, before being scaled to 0–255.
			if (rh > 360.0f) rh -= 360.0f; 
			else if (rh < 0.0f) rh += 360.0f;

			if (rh < 60.0f) 
			{
				rm1 = rm1 + (rm2 - rm1) * rh / 60.0f;
			}
			else if (rh < 180.0f) 
			{
				rm1 = rm2;
			}
			else if (rh < 240.0f) 
			{
				rm1 = rm1 + (rm2 - rm1) * (240.0f - rh) / 60.0f;
			}

			return (byte)(rm1 * 255);
		}

		
		public virtual void FixScaleEffects()
		{
			// A negative width or height, which scaling past the opposite edge leaves behind, is
			// turned positive: X 50 with width −20 has Right 30, so it becomes X 30 with width 20.
			// Height is handled the same way.
			if((position.X> position.Right) && (position.Y> position.Bottom))
			{
				position = new Rectangle(position.Right, position.Bottom, -position.Width, -position.Height);
			}
			else
			if(position.X> position.Right)
			{
				position = new Rectangle(position.Right, position.Y, -position.Width, position.Height);
			}
			else
			if(position.Y> position.Bottom)
			{
				position = new Rectangle(position.X, position.Bottom, position.Width, -position.Height);
			}
		}

		/// <summary>
		/// Base sprites have no artifact; subclasses override these two methods.
		/// </summary>
		public virtual ArtifactSprite GetMainArtifact() { return null; }

		public virtual GridSprite GetAggArtifact() { return null; }
	}
}
