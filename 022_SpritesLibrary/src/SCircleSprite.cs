using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>
	/// The start of a workflow: a small filled circle that flows leave from.
	/// </summary>
	[Serializable]
	public class SCircleSprite : Sprite
	{
		static int counter = 0;

		public SCircleSprite(DrawingSurface drawingSurface)
		{
			area = drawingSurface;
			operationalConnectable = true;
			connectable = true;
			counter++;
			spriteName = "Start" + counter;
		}

		public override void Draw(Graphics graphics)
		{
			graphics.FillEllipse(Brushes.Black, position);
		}
	}
}
