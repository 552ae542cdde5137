using System;
using System.Drawing;
using System.Windows.Forms;

using SpritesLibrary;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// Adds sprites made by the chosen creator: a shape is placed where the button is pressed; a
	/// line (a connectional creator) runs from the press to the release point, and the diagram then
	/// attaches its ends to the sprites under them. The tool stays chosen until another is.
	/// </summary>
	public class CreationTool : Tool
	{
		private static CreationTool instance;
		private static SpriteCreator creator;

		private bool pressed = false;
		private Point startPoint;

		public static CreationTool Instance()
		{
			if (instance == null)
			{
				instance = new CreationTool();
			}
			return instance;
		}

		public static void SetSpriteCreator(SpriteCreator spriteCreator)
		{
			creator = spriteCreator;
		}

		public override void MouseDown(DrawingSurface drawingSurface, object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || creator == null)
				return;
			startPoint = new Point(e.X, e.Y);
			pressed = true;
			if (!creator.connectional)
			{
				pressed = false;
				Sprite sprite = creator.CreateSprite(drawingSurface);
				if (sprite == null)
					return;
				sprite.SetLocation(e.X, e.Y, sprite.position.Width, sprite.position.Height);
				drawingSurface.diagram.addPreparedSprite(sprite);
				drawingSurface.Refresh();
			}
		}

		public override void MouseUp(DrawingSurface drawingSurface, object sender, MouseEventArgs e)
		{
			if (!pressed)
				return;
			pressed = false;
			Sprite sprite = creator.CreateSprite(drawingSurface);
			if (sprite == null)
				return;
			if (sprite is ConnectionSprite)
			{
				ConnectionSprite line = (ConnectionSprite)sprite;
				line.ps2.SetLocation(startPoint.X - 2, startPoint.Y - 2, 5, 5);
				line.ps3.SetLocation(e.X - 2, e.Y - 2, 5, 5);
			}
			else
			{
				sprite.SetLocation(startPoint.X, startPoint.Y, sprite.position.Width, sprite.position.Height);
			}
			drawingSurface.diagram.addPreparedSprite(sprite);
			drawingSurface.Refresh();
		}
	}
}
