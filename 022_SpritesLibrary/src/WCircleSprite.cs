/*
 * Draws the end node of a workflow, which can take connections: a white circle outlined in black
 * with a solid black disc inside. Each new instance is named End followed by a static count that
 * all instances share.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>
	/// The end of a workflow: a ringed circle that flows arrive at.
	/// </summary>
	[Serializable]
	public class WCircleSprite : Sprite
	{
		static int counter = 0;

		public WCircleSprite(DrawingSurface drawingSurface)
		{
			area = drawingSurface;
			operationalConnectable = true;
			connectable = true;
			counter++;
			spriteName = "End" + counter;
		}

		public override void Draw(Graphics graphics)
		{
			graphics.FillEllipse(Brushes.White, position);
			graphics.DrawEllipse(Pens.Black, position);
			// Inflating by -4 moves every side in by 4 pixels, so a 40x40 bounds gives a 32x32
			// disc and leaves a white ring.
			Rectangle inner = Rectangle.Inflate(position, -4, -4);
			graphics.FillEllipse(Brushes.Black, inner);
		}
	}
}
