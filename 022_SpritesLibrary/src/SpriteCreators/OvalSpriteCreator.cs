/*
 * Factory for oval sprites: the constructor stores dash style, colours, thickness and mode, and
 * each CreateSprite call builds a fresh OvalSprite from them, assigns its surface, initialises it
 * and gives it 35 by 50 bounds at the origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SpritesLibrary.SpriteCreators
{
	public class OvalSpriteCreator:ShapeSpriteCreator
	{
		public OvalSpriteCreator(DashStyle ds,Color color,int thick,string mode,Color fillColor)
		{
			this.color=color;
			this.thickness=thick;
			this.mode=mode;
			this.fillColor = fillColor;
			this.dashStyle = ds;
		}

		#region Methods
		public override Sprite CreateSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
		{
			OvalSprite os=new OvalSprite(dashStyle,color,thickness,mode,fillColor);
			os.area=drawingSurface;
			os.initComponents();
			os.SetLocation(0,0,35,50);
			return os;
		}
		#endregion						
	}	
}
