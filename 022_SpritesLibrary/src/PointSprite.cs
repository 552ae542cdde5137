using System;
using System.Drawing;

namespace SpritesLibrary
{
	/// <summary>
	/// One end of a connection line: a small handle that attaches to the sprite under it
	/// (conSprite). While attached, the end sits on the side of that sprite named by connection,
	/// or, for a field-level end (EFCON/WFCON), on the left or right edge at the field's row.
	/// </summary>
	[Serializable]
	public class PointSprite : Sprite
	{
		public enum Connection
		{
			None, NCON, SCON, ECON, WCON, EFCON, WFCON, PCON
		}

		public Sprite conSprite = null;
		public Connection connection = Connection.None;
		public int confieldindex = -1;
		public Point center = new Point(0, 0);
		public Point conpoint = new Point(0, 0);
		public Rectangle extposition = new Rectangle();
		public Color penColor = Color.Black;

		// The sprite the row offset below was taken from, and the end's height over its top.
		private Sprite rowOwner = null;
		private int rowOffset = 0;

		public PointSprite() : base()
		{
		}

		public Point GetCenter()
		{
			return center;
		}

		public override void SetLocation(int x, int y, int width, int height)
		{
			base.SetLocation(x, y, width, height);
			updatePoints();
		}

		public override void Move(int deltaX, int deltaY, Point point)
		{
			base.Move(deltaX, deltaY, point);
			updatePoints();
		}

		public override bool Contains(int x, int y)
		{
			return extposition.Contains(x, y);
		}

		public override bool Contains(Point point)
		{
			return extposition.Contains(point);
		}

		public override void Draw(Graphics graphics)
		{
			if (conSprite != null && !conSprite.deleted)
			{
				Point p = attachPoint();
				position.X = p.X - position.Width / 2;
				position.Y = p.Y - position.Height / 2;
			}
			updatePoints();
			Pen pen = new Pen(penColor);
			graphics.DrawRectangle(pen, position);
		}

		/// <summary>
		/// The point of conSprite's border this end attaches to.
		/// </summary>
		private Point attachPoint()
		{
			Rectangle r = conSprite.position;
			switch (connection)
			{
				case Connection.SCON:
					return new Point(r.X + r.Width / 2, r.Y);
				case Connection.NCON:
					return new Point(r.X + r.Width / 2, r.Bottom);
				case Connection.ECON:
					return new Point(r.X, r.Y + r.Height / 2);
				case Connection.WCON:
					return new Point(r.Right, r.Y + r.Height / 2);
				case Connection.EFCON:
				case Connection.WFCON:
					if (rowOwner != conSprite)
					{
						rowOwner = conSprite;
						rowOffset = center.Y - r.Y;
					}
					return new Point(connection == Connection.EFCON ? r.X : r.Right, r.Y + rowOffset);
				default:
					return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
			}
		}

		private void updatePoints()
		{
			center = new Point(position.X + position.Width / 2, position.Y + position.Height / 2);
			conpoint = center;
			extposition = new Rectangle(position.X - 5, position.Y - 5, position.Width + 10, position.Height + 10);
		}
	}
}
