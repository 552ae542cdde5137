/*
 * Wraps one other sprite and passes drawing, hit testing and containment checks straight to it, so
 * the decorator looks and reacts like that sprite. Move and Scale update both the decorator's own
 * base state and the wrapped sprite, which keeps the two in step. The parameterless constructor
 * creates a context menu but no wrapped sprite, and the other sets the sprite but no menu, so
 * which members work depends on the constructor used.
 */
namespace SpritesLibrary
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    [Serializable]
    public class DecoratorSprite : Sprite
    {
        public Sprite sprite;

        public DecoratorSprite()
        {
            this.menu = new ContextMenu();
        }

        public DecoratorSprite (Sprite sp)
        {
            this.sprite = sp;
        }

        public override void Draw(Graphics graphics)
        {
            this.sprite.Draw(graphics);
        }

        public override void Move(int deltaX, int deltaY, Point point)
        {
            base.Move(deltaX, deltaY, point);
            this.sprite.Move(deltaX, deltaY, point);
        }

        public override void Scale(int scaleX, int scaleY, Sprite.HitPoint shp)
        {
            base.Scale(scaleX, scaleY, shp);
            this.sprite.Scale(scaleX, scaleY, shp);
        }

        /// <summary>
        /// The index is ignored because the decorator has exactly one child.
        /// </summary>
        public override Sprite GetChild(int index)
        {
            return this.sprite;
        }

        public override Sprite GetChildAtPoint(int x, int y)
        {
            if (this.sprite.Contains(x, y))
            {
                return this.sprite;
            }
            return null;
        }

        public override Sprite.HitPoint WhereContains(int x, int y)
        {
            return this.sprite.WhereContains(x, y);
        }

        public override bool Contains(int x, int y)
        {
            return this.sprite.Contains(x, y);
        }

        public override bool Contains(Point point)
        {
            return this.sprite.Contains(point);
        }

        public override bool IsDecorated()
        {
            return true;
        }

        public override void RightMouseDown(Point point)
        {
            this.area.ContextMenu = this.menu;
        }
    }
}
