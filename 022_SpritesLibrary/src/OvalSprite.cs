/*
 * Draws an ellipse inside the inherited position rectangle and resizes that rectangle when one of
 * eight border handles is dragged. The constructor stores the dash style, color, thickness, fill
 * color and a mode string, and Draw reads them on each call to build a pen and brush. Scale
 * changes position in place, so the next Draw shows the new size. Nothing in this class sets
 * position's starting value.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;


namespace SpritesLibrary
{
    [Serializable]
    public class OvalSprite : ShapeSprite
    {
        public OvalSprite(DashStyle ds, Color color, int thick, String mode, Color fillColor)  // Klasse Oval instanziieren
        {
            this.color = color;
            this.thickness = thick;
            this.mode = mode;
            this.fillColor = fillColor;
            this.dashStyle = ds;
        }

        public override void Draw(Graphics graphics)  // Zeichenmethode der Klasse Oval
        {
           // A new pen and brush are built on each call from the current fields, so a change to
           // color, thickness or fill color shows on the next draw.
           Pen pen = new Pen(color);
           SolidBrush brush = new SolidBrush(fillColor);
           pen.Width = thickness;
           // Inset alignment keeps the stroke inside the rectangle, so a thick border does not
           // spill past position.
           pen.Alignment = PenAlignment.Inset;
           pen.DashStyle = this.dashStyle;

            // Mode is matched as an exact, case-sensitive string, and any other value, including
            // null, draws nothing.
            switch (mode)               
            {
                 case "Border":          // Nur Rand
                 graphics.DrawEllipse(pen, position);
                 break;

                 case "Fill":          // Flaeche
                 graphics.FillEllipse(brush, position);
                 break;

                 case "Border & Fill":          // Rand und Flaeche
                 // Fill comes first so the border is painted over the filled area and stays
                 // visible.
                 graphics.FillEllipse(brush, position);
                 graphics.DrawEllipse(pen, position);
                 break;
            } 
        }


	    /// <summary>
	    /// Resizes position for the handle in shp using the drag deltas, and a HitPoint not listed
	    /// here leaves it unchanged. Each axis is guarded separately: a side may shrink only while
	    /// its current size is at least 5, while a move that grows it is always applied.
	    /// </summary>
	    public override void Scale(int deltaX, int deltaY, HitPoint shp)  
           {
             switch (shp) 
             {
               case HitPoint.BorderTL:           // Links oben
                 {
                   // Despite the name, this holds the right edge, and moving X and then
                   // recomputing Width from it keeps that edge still. Example: X=10, Width=40,
                   // deltaX=-6 gives right edge 50, X=4, Width=46.
                   int newWidth =  position.X + position.Width;  // Behalte Rechten Rand fest
                   // For left and top handles a negative delta grows the shape, so it passes the
                   // guard even when the size is below 5.
                   if ((position.Width >= 5) || (deltaX < 0))  // Minimal gewaehlte Groesse bleibt bestehen
                   {
                      position.X += deltaX;                       // Linken Rand verschieben
		              position.Width = newWidth - position.X;         // Neue Breite berechnen
	               }
	               int newHeight = position.Y + position.Height;  // Behalte unteren Rand fest
                   if ((position.Height >= 5) || (deltaY < 0))  // Minimal gewaehlte Groesse bleibt bestehen
                   {
                      position.Y += deltaY;                       // Oberen Rand verschieben
		              position.Height = newHeight - position.Y;         // Neue Hoehe berechnen
	               }
               }
               break;
               
               case HitPoint.BorderTM:           // Rand ueber Mitte
                 {
	               int newHeight = position.Y + position.Height;
                   if ((position.Height >= 5) || (deltaY < 0))
                   {
                      position.Y += deltaY;
		              position.Height = newHeight - position.Y;
	               }
               }
               break;
               
               case HitPoint.BorderTR:           // Rechts oben
                 {
                   // Right and bottom handles change only Width or Height because X and Y stay
                   // put, and here a positive delta is the growing direction.
                   if ((position.Width >= 5) || (deltaX > 0))
                   {
                      position.Width += deltaX;
                    }
	               int newHeight = position.Y + position.Height;
                   if ((position.Height >= 5) || (deltaY < 0))
                   {
                      position.Y += deltaY;
		              position.Height = newHeight - position.Y;
	               }
               }
               break;
               
               case HitPoint.BorderML:       // Rand links
                 {
                   int newWidth =  position.X + position.Width;
                   if ((position.Width >= 5) || (deltaX < 0))
                   {
                      position.X += deltaX;
		              position.Width = newWidth - position.X;
	               }
               }
               break;
               
               case HitPoint.BorderMR:       // Rand rechts
                 {
                   if ((position.Width >= 5) || (deltaX > 0))
                   {
                      position.Width += deltaX;
                   }
               }
               break;
                              
               case HitPoint.BorderBL:       // Links unten
                 {
                   int newWidth =  position.X + position.Width;
                   if ((position.Width >= 5) || (deltaX < 0))
                   {
                      position.X += deltaX;
		              position.Width = newWidth - position.X;
	               }
                   if ((position.Height >= 5) || (deltaY > 0))
                   {
                      position.Height += deltaY;
                   }
               }
               break; 
                              
               case HitPoint.BorderBM:      // Rand unter Mitte
                 {
                   if ((position.Height >= 5) || (deltaY > 0))
                   {
                      position.Height += deltaY;
                   }
               }
               break; 
                            
               case HitPoint.BorderBR:      // Rechts unten
                 {
                   if ((position.Width >= 5) || (deltaX > 0))
                   {
                      position.Width += deltaX;
                   }
                   if ((position.Height >= 5) || (deltaY > 0))
                   {
                      position.Height += deltaY;
                  }
               }
               break;
             }
           } // Ende Methode Scale   
	     
    }  // Ende Klasse Oval
}    // Ende Namensraum
