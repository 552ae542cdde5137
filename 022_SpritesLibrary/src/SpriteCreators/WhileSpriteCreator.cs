/*
 * Creates while sprites on a drawing surface: each is bound to the surface, initialised, then
 * given the location 0, 0, 55, 35.
 */
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	public class WhileSpriteCreator: SpriteCreator
	{	
		public WhileSpriteCreator():base()
		{
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			WhileSprite sprite = new WhileSprite(drawingSurface);
			sprite.area = drawingSurface;
			sprite.initComponents();
			sprite.SetLocation(0,0,55,35);
			return sprite;
		}

	}
}
