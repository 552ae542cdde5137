// C#
using System.Windows.Forms;

using SpritesLibrary;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary.SpriteCreators
{
    /// <summary>
    /// Creates JoinSprite objects and sets connectional on itself, with no SpriteData overload.
    /// </summary>
    public class JoinSpriteCreator : SpriteCreator
    {
        public JoinSpriteCreator() : base()
        {
            this.connectional = true;
        }
        public override Sprite CreateSprite(SpritesLibrary.DrawingSurfaceControl.DrawingSurface drawingSurface)
        {
            JoinSprite s = new JoinSprite(drawingSurface);
            // The steps match CMLRelationSpriteCreator: assign area, initComponents, then
            // SetLocation.
            s.area = drawingSurface;
            s.initComponents();
            s.SetLocation(0, 0, 35, 50);

            return s;
        }


    }
}
