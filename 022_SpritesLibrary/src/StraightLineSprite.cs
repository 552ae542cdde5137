/*
 * Draws a line from the top-left to the bottom-right corner of the sprite's box, using the colour
 * and thickness given to the constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>A straight line across the sprite's box, top-left to bottom-right.</summary>
	[Serializable]
	public class StraightLineSprite : ShapeSprite
	{
		public StraightLineSprite(Color color, int thick)
		{
			this.color = color;
			this.thickness = thick;
		}

		public override void Draw(Graphics graphics)
		{
			graphics.DrawLine(new Pen(color, thickness), position.Left, position.Top, position.Right, position.Bottom);
		}
	}
}
