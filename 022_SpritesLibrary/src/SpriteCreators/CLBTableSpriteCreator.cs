/*
 * Builds a CLBTableSprite for a drawing surface. It links the sprite to the surface, initializes
 * its components, places it with SetLocation(0, 0, 100, 100), binds the given SpriteData, and
 * registers the sprite with that data.
 */
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	public class CLBTableSpriteCreator : SpriteCreator
	{
		public CLBTableSpriteCreator()
		{
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface, SpriteData tableData)
		{
			CLBTableSprite cLBTableSprite = new CLBTableSprite(drawingSurface);
			cLBTableSprite.area = drawingSurface;
			cLBTableSprite.initComponents();
			cLBTableSprite.SetLocation(0, 0, 100, 100);
			cLBTableSprite.setData(tableData);
			tableData.addInstance(cLBTableSprite);
			return cLBTableSprite;
		}
	}
}
