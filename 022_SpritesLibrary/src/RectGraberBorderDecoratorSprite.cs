/*
 * Wraps another sprite so that it is drawn with eight small black handles on its corners and edge
 * midpoints, and hands nearly every call on to the wrapped sprite. The decorator keeps its own
 * position in step with the wrapped sprite: Position sets both, Scale copies the wrapped sprite's
 * bounds back after scaling, and Move copies back only X and Y. WhereContains checks the eight
 * handles before the wrapped sprite's own hit test, so a handle hit takes priority over Inside.
 * XML output, error lists and name checks come straight from the wrapped sprite.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;


namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for RectGraberBorderDecoratorSprite.
	/// 
	/// The cliend is the Sprite.
	/// </summary>	
	/// 
	[Serializable()]
	public class RectGraberBorderDecoratorSprite:DecoratorSprite
	{
		/// <summary>
		/// Side length in pixels of each square handle; pointSize/2 is 2 in integer division, so
		/// each middle handle starts 2 pixels before the computed centre.
		/// </summary>
		private const int pointSize=5;
		//number of graber points
		private const int numberOfGrabers=8;
		/// <summary>
		/// The wrapped sprite's bounds and drawing area are copied here, so the sprite should
		/// already have its position and area set; the new context menu belongs to the decorator,
		/// not to the wrapped sprite.
		/// </summary>
		public RectGraberBorderDecoratorSprite(Sprite sp):base()
		{
			this.sprite=sp;
			this.SetLocation(sprite.position.X,sprite.position.Y,sprite.position.Width,sprite.position.Height);
			this.menu=new ContextMenu();//ContectMenu erstellen
			this.area=sprite.area;
		}
		#region Accessoren

		public override string Name
		{
			get{return this.sprite.Name;}
			// Sets both the wrapped sprite's name and this decorator's own spriteName field, while
			// the getter reads only the wrapped sprite.
			set{this.sprite.Name=value;this.spriteName=value;}
		}
		public override Rectangle Position
		{
			get
			{
				return this.position;
			}
			set
			{
				
				this.position=value;
				// Writing the wrapped sprite's position field directly keeps both rectangles
				// equal, which DrawBorder and WhereContains rely on.
				this.sprite.position=value;
			}
		}
		#endregion

		#region Methods

		public override void Draw(Graphics graphics)
		{
			// The wrapped sprite is painted first so the handles land on top of it.
			sprite.Draw(graphics);
			DrawBorder(graphics);
		}

		private void DrawBorder(Graphics graphics)
		{
			SolidBrush bPoints=new SolidBrush(Color.Black);
			Rectangle[] arPoints=new Rectangle[numberOfGrabers];		
			arPoints[0]=new Rectangle(this.position.X,this.position.Y,pointSize,pointSize);//oben links
			// Middle handle X is (2X+W)/2 minus 2; for X=10 and W=35 that is 55/2=27, minus 2
			// gives 25, so the 5-pixel handle covers 25 to 29 around the true centre 27.5.
			arPoints[1]=new Rectangle((2*this.position.X+this.position.Width)/2-pointSize/2,this.position.Y,pointSize,pointSize);//oben mitte
			// Right and bottom handles are inset by pointSize so they stay inside the rectangle.
			arPoints[2]=new Rectangle(this.position.X+this.position.Width-pointSize,this.position.Y,pointSize,pointSize);//oben rechts

			arPoints[3]=new Rectangle(this.position.X,(2*this.position.Y+this.position.Height)/2-pointSize/2,pointSize,pointSize);//mitte links
			arPoints[4]=new Rectangle(this.position.X+this.position.Width-pointSize,(2*this.position.Y+this.position.Height)/2-pointSize/2,pointSize,pointSize);//mitte rechts
		
			arPoints[5]=new Rectangle(this.position.X,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten links
			arPoints[6]=new Rectangle((2*this.position.X+this.position.Width)/2-pointSize/2,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten mitte
			arPoints[7]=new Rectangle(this.position.X+this.position.Width-pointSize,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten rechts
		
			graphics.FillRectangles(bPoints, arPoints);

		}
	
		public override void Scale(int scaleX,int scaleY,Sprite.HitPoint shp)
		{
			sprite.Scale(scaleX,scaleY,shp);
			this.SetLocation(this.sprite.position.X,this.sprite.position.Y,this.sprite.position.Width,this.sprite.position.Height);
		}

		/// <summary>
		/// Only the wrapped sprite's area counts here; unlike WhereContains, the handles are not
		/// tested.
		/// </summary>
		public override bool Contains(int x, int y)
		{
			if(sprite.Contains(x,y))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// These handle rectangles must match those in DrawBorder so a click on a visible handle is
		/// reported; the loop tests indices 0 to 7 in order, so where handles overlap on a small
		/// sprite the lower index wins.
		/// </summary>
		public override Sprite.HitPoint WhereContains(int x,int y)
		{			
			Rectangle[] arPoints=new Rectangle[numberOfGrabers];	
			arPoints[0]=new Rectangle(this.position.X,this.position.Y,pointSize,pointSize);//oben links
			arPoints[1]=new Rectangle((2*this.position.X+this.position.Width)/2-pointSize/2,this.position.Y,pointSize,pointSize);//oben mitte
			arPoints[2]=new Rectangle(this.position.X+this.position.Width-pointSize,this.position.Y,pointSize,pointSize);//oben rechts

			arPoints[3]=new Rectangle(this.position.X,(2*this.position.Y+this.position.Height)/2-pointSize/2,pointSize,pointSize);//mitte links
			arPoints[4]=new Rectangle(this.position.X+this.position.Width-pointSize,(2*this.position.Y+this.position.Height)/2-pointSize/2,pointSize,pointSize);//mitte rechts
		
			arPoints[5]=new Rectangle(this.position.X,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten links
			arPoints[6]=new Rectangle((2*this.position.X+this.position.Width)/2-pointSize/2,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten mitte
			arPoints[7]=new Rectangle(this.position.X+this.position.Width-pointSize,this.position.Y+this.position.Height-pointSize,pointSize,pointSize);//unten rechts
		
			for(int i=0;i<numberOfGrabers;i++)
			{
				// A hit returns at once; the switch has a case for every index below
				// numberOfGrabers.
				if(arPoints[i].Contains(x,y))
				switch(i)
				{
					case 0:
						return Sprite.HitPoint.BorderTL;		
			
					case 1:
						return Sprite.HitPoint.BorderTM;		
			
					case 2:
						return Sprite.HitPoint.BorderTR;		
			
					case 3:
						return Sprite.HitPoint.BorderML;		
			
					case 4:
						return Sprite.HitPoint.BorderMR;		
			
					case 5:
						return Sprite.HitPoint.BorderBL;		
			
					case 6:
						return Sprite.HitPoint.BorderBM;		
			
					case 7:
						return Sprite.HitPoint.BorderBR;		
				}
			}
			// Points outside all handles fall through to the wrapped sprite's test; a point in a
			// handle but outside the sprite still returns a border value.
			if(sprite.Contains(x,y))
			{
				return Sprite.HitPoint.Inside;
			}
			return Sprite.HitPoint.None;
		}
		public override void RightMouseDown(Point point)
		{
			sprite.RightMouseDown(point);
		}

		public override void MouseUp(Point point)
		{
			sprite.MouseUp(point);
		}
	

		public override void DoubleClick(Point point)
		{
			sprite.DoubleClick(point);
		}
		public override void Delete()
		{
			// When the wrapped sprite is a TableSprite and the static TableSprite.nameHeader has
			// focus, nothing is deleted, as the German comment says the key is handled in the text
			// field; a wrapped VariationSprite is not deleted here either.
			if((this.getGarbedSprite().GetType().Equals(typeof(TableSprite)))&&(TableSprite.nameHeader.Focused))
			{
				//wird bei Batabaseexport in Textfeld abgefangen
			}
			else
			{
				if(!(this.getGarbedSprite().GetType().Equals(typeof(VariationSprite))))
				{
					// The decorator's own Delete runs before the wrapped sprite's.
					base.Delete();
					sprite.Delete();
				}
			}
		}
		public override bool Contains(Point point)
		{
			return sprite.Contains(point);
		}

		public override void repair()
		{
			base.repair();
			// The area is passed down before the wrapped sprite repairs itself, so both use the
			// same drawing surface.
			sprite.area=this.area;
			sprite.repair();
		}

		public override XmlElement getXMLNode(XmlDocument doc)
		{
			// The decorator adds nothing to the XML; saved output is the wrapped sprite's node
			// alone.
			return this.sprite.getXMLNode(doc);
		}

		public override bool isConnection()
		{
			return this.sprite.isConnection();
		}
		public override void Move(int deltaX,int deltaY,Point point)
		{
			// Only the location is copied back; the decorator's width and height stay as last set
			// by Scale, Position or the constructor.
			sprite.Move(deltaX,deltaY,point);		
			this.position.X=sprite.position.X;
			this.position.Y=sprite.position.Y;
		}

		public override bool hasControls()
		{
			return sprite.hasControls();			
		}

		public override bool checkName(string name)
		{
			return this.sprite.checkName(name);
		}

		public override ArrayList getErrors()
		{
			return this.sprite.getErrors();
		}

		public override void repairAfterCloning()
		{
            sprite.repairAfterCloning();
		}

		public override void repairAfterPasting()
		{
			sprite.repairAfterPasting();
		}
		#endregion								
		
	}
}
