/*
 * Draws a black dashed line from p1 to p2; both endpoints start at the origin until callers assign
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SpritesLibrary
{
    [Serializable]
    public class LineSprite : Sprite
    {
        public Point p1;
        public Point p2;


        public LineSprite()
        {
            p1 = new Point(0, 0);
            p2 = new Point(0, 0);
        }

        public override void Draw(Graphics graphics)
        {
            Pen pen = new Pen(Color.Black);
            pen.DashStyle = DashStyle.Dash;

            graphics.DrawLine(pen, p1, p2);
        }
    }
}
