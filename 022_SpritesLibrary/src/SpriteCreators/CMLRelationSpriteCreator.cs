// C#
using System.Windows.Forms;

using SpritesLibrary;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary.SpriteCreators
{
    /// <summary>
    /// Creates CMLRelationSprite objects for a drawing surface and sets connectional on itself. The
    /// one-argument overload supplies a new CMLRelationSpriteData and passes it to the two-argument
    /// overload, which does the building.
    /// </summary>
    public class CMLRelationSpriteCreator : SpriteCreator
    {        
        public CMLRelationSpriteCreator()
            : base()
        {
            this.connectional = true;
        }
        public override Sprite CreateSprite(SpritesLibrary.DrawingSurfaceControl.DrawingSurface drawingSurface)
        {
            
            CMLRelationSpriteData data = new CMLRelationSpriteData();
            
            return this.CreateSprite(drawingSurface, data );
        }

        public override Sprite CreateSprite(SpritesLibrary.DrawingSurfaceControl.DrawingSurface drawingSurface, SpriteData data)
        {

            // After construction, the sprite gets the surface as its area, then initComponents
            // runs, and then it is placed at 0,0 with size values 35 and 50.
            CMLRelationSprite s = new CMLRelationSprite(drawingSurface, data );
            s.area = drawingSurface;

            s.initComponents();
            s.SetLocation(0, 0, 35, 50);
                                    
            return s;
        }

    }
}
