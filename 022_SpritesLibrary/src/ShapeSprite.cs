using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace SpritesLibrary
{
	
	//
	// Summary:
	//     This class represents a Shape Sprite. It will be drew on a Control and will
	//		have some specifications and features of a Shape Sprite. ShapeSprite is
	//		inherited from the Sprite class.
	[Serializable]
	public class ShapeSprite : Sprite
	{
		/// <summary>
		/// Pen color, fill color, dash style and line width for derived shapes; the line width
		/// starts at 1.
		/// </summary>
		protected Color color, fillColor;
		protected DashStyle dashStyle;
		protected int thickness=1;
		protected string mode = "";
		public ShapeSprite() : base()
		{
		}

		//
		// Summary:
		//     Draws the sprite on a given graphics.
		//
		// Parameters: 
		//		graphics:
		//			The Graphics on which the Sprite is drew.
			
		public override void Draw(Graphics graphics)
		{  
		}
	}
}
