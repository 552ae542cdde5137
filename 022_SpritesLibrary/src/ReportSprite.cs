/*
 * Draws a report as a sheet with a folded corner and its name centred on it. The name and the
 * settings live in the shared ReportSpriteData, so every instance shows the same name.
 */
using System;
using System.Drawing;

namespace SpritesLibrary
{
	/// <summary>A report of the project; its settings are kept in ReportSpriteData.</summary>
	[Serializable]
	public class ReportSprite : Sprite
	{
		private ReportSpriteData data;

		public ReportSprite(SpriteData data)
		{
			connectable = true;
			setData(data);
		}

		public override SpriteData getData() { return data; }

		public override void setData(SpriteData spriteData)
		{
			// The sprite leaves the old data's instance list before it joins the new one, so only
			// the data it shows lists it.
			if (data != null)
				data.removeInstance(this);
			data = (ReportSpriteData)spriteData;
			data.addInstance(this);
			spriteName = data.name;
		}

		public override string Name
		{
			get { return data.name; }
			set
			{
				data.name = value;
				spriteName = value;
				if (spriteNode != null)
					spriteNode.Text = value;
			}
		}

		public override void Draw(Graphics graphics)
		{
			// A sheet with a folded corner.
			int fold = Math.Min(14, position.Width / 4);
			Point[] sheet = {
				new Point(position.Left, position.Top), new Point(position.Right - fold, position.Top),
				new Point(position.Right, position.Top + fold), new Point(position.Right, position.Bottom),
				new Point(position.Left, position.Bottom) };
			graphics.FillPolygon(Brushes.Ivory, sheet);
			graphics.DrawPolygon(Pens.Black, sheet);
			graphics.DrawLine(Pens.Black, position.Right - fold, position.Top, position.Right - fold, position.Top + fold);
			graphics.DrawLine(Pens.Black, position.Right - fold, position.Top + fold, position.Right, position.Top + fold);
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			center.LineAlignment = StringAlignment.Center;
			graphics.DrawString(Name, new Font("Arial", 8), Brushes.Black, position, center);
		}

	}
}
