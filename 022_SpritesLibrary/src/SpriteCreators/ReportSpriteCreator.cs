/*
 * Builds report sprites for a drawing surface: it wraps the given report data, or fresh default
 * data, in a sprite, sets the sprite's surface, initializes it, places it and registers it in the
 * diagram's tree.
 */
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	
	
	public class ReportSpriteCreator : SpriteCreator
	{
		public ReportSpriteCreator() : base()
		{
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			ReportSprite sprite = new ReportSprite(data);
			// The surface is set before the tree registration below, because that call reaches the
			// diagram through the sprite's area.
			sprite.area = drawingSurface;
			sprite.initComponents();

			sprite.SetLocation(0, 0, 100, 80);
			sprite.spriteNode.Text = sprite.Name;
			sprite.area.diagram.tree.addNewCore(sprite);
			 
			return sprite;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			return CreateSprite(drawingSurface, (new ReportSpriteData()));
		}
	}
}
