using System.Drawing;
using System.Drawing.Drawing2D;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	/// <summary>
	/// Base of the creators the CreationTool uses: one CreateSprite per sprite kind. connectional
	/// marks creators of lines, which are drawn from a source point to a destination point.
	/// </summary>
	public class SpriteCreator
	{
		public bool connectional = false;

		public SpriteCreator()
		{
		}

		/// <summary>
		/// The base creator makes nothing; the tool then leaves the surface unchanged.
		/// </summary>
		public virtual Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			return null;
		}

		/// <summary>
		/// Creates the sprite and hands it the given data.
		/// </summary>
		public virtual Sprite CreateSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			Sprite sprite = CreateSprite(drawingSurface);
			if (sprite != null && data != null)
			{
				sprite.setData(data);
			}
			return sprite;
		}
	}

	/// <summary>
	/// Base of the creators of drawn shapes, which carry the pen and fill settings.
	/// </summary>
	public class ShapeSpriteCreator : SpriteCreator
	{
		protected Color color = Color.Black;
		protected Color fillColor = Color.White;
		protected int thickness = 1;
		protected string mode = "Border";
		protected DashStyle dashStyle = DashStyle.Solid;

		public ShapeSpriteCreator()
		{
		}
	}
}
