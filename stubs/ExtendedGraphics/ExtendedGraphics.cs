// Stand-in for the third-party ExtendedGraphics helper (not served): draws and fills rounded rectangles through a GraphicsPath.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SpritesLibrary.Helper
{
	public class ExtendedGraphics
	{
		private Graphics graphics;

		public ExtendedGraphics(Graphics graphics)
		{
			this.graphics = graphics;
		}

		public void DrawRoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = GetRoundRectangle(x, y, width, height, radius))
				graphics.DrawPath(pen, path);
		}

		public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = GetRoundRectangle(x, y, width, height, radius))
				graphics.FillPath(brush, path);
		}

		// The corner radius is cut down to half the shorter side, so small shapes stay closed.
		private static GraphicsPath GetRoundRectangle(float x, float y, float width, float height, float radius)
		{
			float r = Math.Max(0f, Math.Min(radius, Math.Min(Math.Abs(width), Math.Abs(height)) / 2f));
			GraphicsPath path = new GraphicsPath();
			if (r <= 0f)
			{
				path.AddRectangle(new RectangleF(x, y, width, height));
				return path;
			}
			float d = 2 * r;
			path.AddArc(x, y, d, d, 180, 90);
			path.AddArc(x + width - d, y, d, d, 270, 90);
			path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
			path.AddArc(x, y + height - d, d, d, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
