/*
 * Creates a RectSprite, links it to the drawing surface through area, initializes its components
 * and places it with SetLocation(0, 0, 35, 50).
 */
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	public class RectSpriteCreator : SpriteCreator
	{
		public RectSpriteCreator()
		{
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			RectSprite rectSprite = new RectSprite();
			rectSprite.area = drawingSurface;
			rectSprite.initComponents();
			rectSprite.SetLocation(0, 0, 35, 50);
			return rectSprite;
		}
	}
}
