/*
 * Draws a rectangle sprite as a border, a filled area or both, with optional rounded corners drawn
 * through ExtendedGraphics, and resizes it when one of its eight border handles is dragged. Draw
 * reads the style settings stored by the constructor together with the inherited position
 * rectangle. Scale changes that same rectangle, so the next Draw call shows the new size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SpritesLibrary.Helper;

namespace SpritesLibrary
{
    [Serializable]
    public class RectangleSprite : ShapeSprite
    {
        /// <summary>
        /// When true, Draw uses ExtendedGraphics round-rectangle calls instead of the plain
        /// Graphics rectangle calls.
        /// </summary>
        private bool isRounded;
        /// <summary>
        /// Corner radius passed to the ExtendedGraphics calls. It is used only when isRounded is
        /// true.
        /// </summary>
        private int radius;

        /// <summary>
        /// Stores the style settings in inherited fields. It does not set position, so the
        /// rectangle's bounds come from elsewhere.
        /// </summary>
        public RectangleSprite (DashStyle ds, Color color, int thick, string mode, 
            Color fillColor, bool isRounded, int radius)
        {
            this.color = color;
            this.thickness = thick;
            this.mode = mode;
            this.fillColor = fillColor;
            dashStyle = ds;
            this.isRounded = isRounded;
            this.radius = radius;
        }

        public override void Draw (Graphics graphics)
        {
            Pen pen = new Pen (color);
            SolidBrush brush = new SolidBrush (fillColor);

            pen.Width = thickness;
            // Inset alignment keeps a thick stroke inside the position rectangle instead of
            // centring it on the edge.
            pen.Alignment = PenAlignment.Inset;
            pen.DashStyle = dashStyle;

            // The mode string must match one of the three labels exactly. Any other value falls
            // through the switch and nothing is drawn.
            switch (mode)
            {
                case "Border":
                    if (isRounded)
                    {
                        ExtendedGraphics gg = new ExtendedGraphics(graphics);
                        gg.DrawRoundRectangle (pen, position.X, position.Y, position.Width, 
                            position.Height, radius);
                    }
                    else
                        graphics.DrawRectangle (pen, position);
                    break;
                case "Fill":
                    if (isRounded)
                    {
                        ExtendedGraphics gg = new ExtendedGraphics(graphics);
                        gg.FillRoundRectangle(brush,position.X, position.Y, position.Width, 
                            position.Height, radius); 
                    }
                    else
                        graphics.FillRectangle (brush, position);
                    break;
                // The fill is painted before the outline so that the border lies on top of the
                // filled area.
                case "Border & Fill":
                    if (isRounded)
                    {
                        ExtendedGraphics gg = new ExtendedGraphics (graphics);
                        gg.FillRoundRectangle (brush, position.X, position.Y, position.Width, 
                            position.Height, radius);
                        gg.DrawRoundRectangle (pen, position.X, position.Y, position.Width, 
                            position.Height, radius);
                    }
                    else
                    {
                        graphics.FillRectangle (brush, position);
                        graphics.DrawRectangle (pen, position);
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves the dragged edges by the deltas while the opposite edges stay fixed. Left and top
        /// edges change both the origin and the size, while right and bottom edges change only the
        /// size.
        /// </summary>
        public override void Scale (int deltaX, int deltaY, HitPoint shp)
        {
            int tempX, tempY;
            switch (shp)
            {
                // The right edge is saved in tempX before X moves, and the width is then
                // recomputed from it. For example, with X=10, Width=20 and deltaX=3, tempX is 30,
                // X becomes 13 and Width becomes 17.
                case HitPoint.BorderTL:
                    tempX = position.X + position.Width;
                    // On a left edge a negative delta grows the rectangle, so growing is always
                    // allowed. Shrinking is allowed only while the width is still at least 5.
                    if (position.Width >= 5 || deltaX < 0)
                    {
                        position.X = position.X + deltaX;
                        position.Width = tempX - position.X;
                    }
                    tempY = position.Y + position.Height;
                    if (position.Height >= 5 || deltaY < 0)
                    {
                        position.Y = position.Y + deltaY;
                        position.Height = tempY - position.Y;
                    }
                    break;
                case HitPoint.BorderTM:
                    tempY = position.Y + position.Height;
                    if (position.Height >= 5 || deltaY < 0)
                    {
                        position.Y = position.Y + deltaY;
                        position.Height = tempY - position.Y;
                    }
                    break;
                // The top-right handle moves the top edge the same way as the top-left handle. Its
                // width changes only at the right edge, so here a positive deltaX is the growing
                // direction.
                case HitPoint.BorderTR:
                    if (position.Width >= 5 || deltaX > 0)
                    {
                        position.Width = position.Width + deltaX;
                    }
                    tempY = position.Y + position.Height;
                    if (position.Height >= 5 || deltaY < 0)
                    {
                        position.Y = position.Y + deltaY;
                        position.Height = tempY - position.Y;
                    }
                    break;
                case HitPoint.BorderML:
                    tempX = position.X + position.Width;
                    if (position.Width >= 5 || deltaX < 0)
                    {
                        position.X = position.X + deltaX;
                        position.Width = tempX - position.X;
                    }
                    break;
                case HitPoint.BorderMR:
                    if (position.Width >= 5 || deltaX > 0)
                    {
                        position.Width = position.Width + deltaX;
                    }
                    break;
                case HitPoint.BorderBL:
                    tempX = position.X + position.Width;
                    if (position.Width >= 5 || deltaX < 0)
                    {
                        position.X = position.X + deltaX;
                        position.Width = tempX - position.X;
                    }
                    // At the bottom edge a positive deltaY grows the height, so only shrinking is
                    // limited by the minimum-height check.
                    if (position.Height >= 5 || deltaY > 0)
                    {
                        position.Height = position.Height + deltaY;
                    }
                    break;
                case HitPoint.BorderBM:
                    if (position.Height >= 5 || deltaY > 0)
                    {
                        position.Height = position.Height + deltaY;
                    }
                    break;
                case HitPoint.BorderBR:
                    if (position.Width >= 5 || deltaX > 0)
                    {
                        position.Width = position.Width + deltaX;
                    }
                    if (position.Height >= 5 || deltaY > 0)
                    {
                        position.Height = position.Height + deltaY;
                    }
                    break;
                // Any other handle value leaves position unchanged.
                default:
                    break;
            }
        }
    }
}
