/*
 * Three factories build sprites for a drawing surface. Each one constructs its sprite, assigns the
 * surface to area, runs initComponents and then calls SetLocation with fixed values before
 * returning the sprite. The wire-circle and switch creators take no settings, while the
 * straight-line creator keeps a color and thickness.
 */
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.SpriteCreators;
using System.Windows.Forms;

namespace SpritesLibrary.SpriteCreators
{
    #region Derivate SpriteCreators

    public class WCircleSpriteCreator : SpriteCreator
    {
        public WCircleSpriteCreator()
        {
        }

        public override Sprite CreateSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
        {
            WCircleSprite wCircle = new WCircleSprite(drawingSurface);
            wCircle.area = drawingSurface;
            wCircle.initComponents();
            // The starting values are fixed per creator, for example 19 and 19 here against 60 and
            // 40 for the switch.
            wCircle.SetLocation(0, 0, 19, 19);
            return wCircle;
        }
    }

    public class SwitchSpriteCreator : SpriteCreator
    {
        public SwitchSpriteCreator()
        {
        }

        public override Sprite CreateSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
        {
            SwitchSprite switchSprite = new SwitchSprite(drawingSurface);
            switchSprite.area = drawingSurface;
            switchSprite.initComponents();
            switchSprite.SetLocation(0, 0, 60, 40);
            return switchSprite;
        }
    }

    public class StraightLineSpriteCreator : ShapeSpriteCreator
    {
        /// <summary>
        /// Color and thickness go into inherited fields, so every line from this creator shares the
        /// same pair.
        /// </summary>
        public StraightLineSpriteCreator(System.Drawing.Color color, int thick)
        {
            this.color = color;
            this.thickness = thick;
        }

        public override Sprite CreateSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
        {
            // This sprite is built from the stored color and thickness instead of the surface,
            // which it gets only through area.
            StraightLineSprite s = new StraightLineSprite(color, thickness);
            s.area = drawingSurface;
            s.initComponents();
            s.SetLocation(0, 0, 60, 60);
            return s;
        }
    }
    #endregion
}
