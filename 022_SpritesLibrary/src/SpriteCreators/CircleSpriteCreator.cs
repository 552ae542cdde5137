/*
 * Factory for circle sprites: each call builds a new CircleSprite with the stored color and
 * thickness, attaches it to the given surface, initialises it and places it at the origin, 35 by
 * 50 pixels.
 */
using SpritesLibrary;
namespace SpritesLibrary.SpriteCreators
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using DrawingSurfaceControl;

	public class CircleSpriteCreator:ShapeSpriteCreator
	{
		#region constructor
		public CircleSpriteCreator(Color color,int thick)
		{
			this.color=color;
			this.thickness=thick;
		}
		#endregion

		#region Methode
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			CircleSprite cs=new CircleSprite(color,thickness);
			cs.area=drawingSurface;
			cs.initComponents();
			cs.SetLocation(0,0,35,50);
			return cs;
		}
		#endregion
		
				
	}
}
