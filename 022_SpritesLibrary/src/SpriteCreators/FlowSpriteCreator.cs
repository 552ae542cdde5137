/*
 * Creates flow sprites on a drawing surface: each is bound to the surface, initialised, then given
 * the location 0, 0, 35, 50.
 */
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary;
namespace SpritesLibrary.SpriteCreators
{
	public class FlowSpriteCreator:SpriteCreator
	{
		public FlowSpriteCreator() : base()
		{
			connectional = true;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			FlowSprite sprite = new FlowSprite(drawingSurface);
			sprite.area = drawingSurface;
			sprite.initComponents();
			sprite.SetLocation(0,0,35,50);
			return sprite;
		}
	}
}
