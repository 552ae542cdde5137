using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using SpritesLibrary;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// The rubber band of the NavigationTool: a dashed rectangle that lives in the diagram while the
	/// user drags over empty space; the sprites inside it get selected when the button is let go.
	/// </summary>
	[Serializable]
	public class SelectorSprite : Sprite
	{
		public SelectorSprite() : base()
		{
		}

		public override void Draw(Graphics graphics)
		{
			Pen pen = new Pen(Color.Gray);
			pen.DashStyle = DashStyle.Dash;
			graphics.DrawRectangle(pen, position);
		}

		/// <summary>
		/// The band is never hit, so clicks go to the sprites under it.
		/// </summary>
		public override bool Contains(int x, int y)
		{
			return false;
		}

		public override bool Contains(Point point)
		{
			return false;
		}

		public override HitPoint WhereContains(int x, int y)
		{
			return HitPoint.None;
		}
	}
}
