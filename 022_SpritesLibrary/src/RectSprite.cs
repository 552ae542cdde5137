using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace SpritesLibrary
{
    //--------------------------------------------------------------
    // Classe permet de dessiner les rectangles
    //--------------------------------------------------------------
    [Serializable()]
    public class RectSprite : Sprite
    {
        // Constructor
        public RectSprite()
        {
            // Created here so RightMouseDown never assigns a null menu.
            menu = new ContextMenu();
         }
  
        // Dessine l'objet sur l'aire correspondant
        public override void Draw(Graphics graphics)
        {
            Pen pen = new Pen(Color.Black);
            pen.Width = 3;
        }

        // Déplace l'objet de la valeur correspondante au déplacement de la souris
        public override void Move(int deltaX, int deltaY, Point point)
        {
            // Only the deltas count and the point is ignored, e.g. position (10,20) moved by
            // (3,-5) becomes (13,15).
            position.X += deltaX;
            position.Y += deltaY;
        }

        // Transforme l'objet
        public override void Scale(int scaleX, int scaleY, HitPoint shp)
        {
        }

        // Affiche le menu
        public override void RightMouseDown(Point point)
        {
           area.ContextMenu = menu;
        }
    }
}
