/*
 * Draws a role as a stick figure that fills its box, with the name centred in a 14 pixel strip at
 * the bottom. That strip reaches 20 pixels past each side of the box.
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
	/// A role (actor) of the project: a stick figure with its name under it.
	/// </summary>
	[Serializable]
	public class RoleSprite : Sprite
	{
		/// <summary>
		/// The counter is shared by all roles, so default names run Role1, Role2 and onward for the
		/// whole run.
		/// </summary>
		static int counter = 0;

		public RoleSprite()
		{
			counter++;
			spriteName = "Role" + counter;
			connectable = true;
		}

		public override void Draw(Graphics graphics)
		{
			Pen pen = Pens.Black;
			int cx = position.X + position.Width / 2;
			int head = Math.Max(6, position.Height / 5);
			int top = position.Y;
			int bottom = position.Bottom - 14;
			graphics.DrawEllipse(pen, cx - head / 2, top, head, head);
			int neck = top + head;
			// For Y 0 and Height 60, the head is 12, bottom 46, neck 12, hip 29, and the arms sit
			// at 17.
			int hip = neck + (bottom - neck) / 2;
			graphics.DrawLine(pen, cx, neck, cx, hip);
			graphics.DrawLine(pen, position.X, neck + (hip - neck) / 3, position.Right, neck + (hip - neck) / 3);
			graphics.DrawLine(pen, cx, hip, position.X, bottom);
			graphics.DrawLine(pen, cx, hip, position.Right, bottom);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			graphics.DrawString(Name, new Font("Arial", 8), Brushes.Black, new RectangleF(position.X - 20, bottom, position.Width + 40, 14), format);
		}
	}
}
