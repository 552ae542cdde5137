/*
 * Draws an ellipse filling the sprite's position rectangle, using its colour and line thickness.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>A plain circle (ellipse) in the given colour and line width.</summary>
	[Serializable]
	public class CircleSprite : ShapeSprite
	{
		public CircleSprite(Color color, int thick)
		{
			this.color = color;
			this.thickness = thick;
		}

		public override void Draw(Graphics graphics)
		{
			Pen pen = new Pen(color, thickness);
			// Inset keeps the whole stroke inside position, so a thick line does not spill past
			// the sprite's bounds.
			pen.Alignment = PenAlignment.Inset;
			graphics.DrawEllipse(pen, position);
		}
	}
}
