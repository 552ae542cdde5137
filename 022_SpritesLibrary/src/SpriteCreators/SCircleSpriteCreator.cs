/*
 * Builds a circle sprite for a drawing surface, initialises it and positions it at the origin.
 */
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	/// <summary>
	/// Summary description for SCircleSpriteCreator.
	/// </summary>
	public class SCircleSpriteCreator:SpriteCreator
	{
		public SCircleSpriteCreator()
		{
		}
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			SpritesLibrary.SCircleSprite sRoundRectangle = new SCircleSprite(drawingSurface);
			
			// Area is set before initComponents runs; the surface also goes to the constructor.
			sRoundRectangle.area=drawingSurface;
			sRoundRectangle.initComponents();
			
			
			sRoundRectangle.SetLocation(0, 0, 19, 19);
			
			return sRoundRectangle;
		}
	}
}
