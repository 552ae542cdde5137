/*
 * Draws a fixed image stretched into the sprite's position rectangle and resizes that rectangle
 * when one of its eight border handles is dragged. Scale moves only the edges that belong to the
 * grabbed handle and keeps the opposite edges fixed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary
{
	[Serializable]
	public class ImageSprite:Sprite
	{
		/// <summary>
		/// The picture Draw paints, set once by the constructor.
		/// </summary>
		System.Drawing.Image image;
    
		public ImageSprite(System.Drawing.Image img)
		{
		   image=img;
		    
		}
		public override void Draw(Graphics graphics )
		{
		     
			graphics.DrawImage(image,position);
		}
		/// <summary>
		/// A side may shrink only while its current size is at least 30, but growing is always
		/// allowed. The check uses the size before the step, so one step can still end below 30:
		/// width 35 with deltaX -10 on the right handle gives 25.
		/// </summary>
		public override void Scale(int deltaX, int deltaY, Sprite.HitPoint shp)
		{
			int r;
			int b; 
			switch(shp)
			{
		
				case Sprite.HitPoint.BorderTL:
					// Moving the left edge keeps the right edge r fixed. With X=10, Width=40 and
					// deltaX=5, r is 50, X becomes 15 and Width becomes 35.
					r=position.X+position.Width;
					if (position.Width>=30||deltaX<0)
					{
						position.X+=deltaX;
						position.Width=r-position.X;
					}
					b=position.Y+position.Height;
					if (position.Height>=30||deltaY<0)
					{
						position.Y+=deltaY;
						position.Height=b-position.Y;
					}
					break;
				case Sprite.HitPoint.BorderTM:
					b=position.Y+position.Height;
					if (position.Height>=30|| deltaY<0)
					{
						position.Y+=deltaY;
						position.Height=b-position.Y;
					}
					break;
				case Sprite.HitPoint.BorderTR:
					if (position.Width>=30|| deltaX>0)
					{
						position.Width+=deltaX;
					}
					b=position.Y+position.Height;
					if (position.Height>=30||deltaY<0)
					{
						position.Y+=deltaY;
						position.Height=b-position.Y;
					}
					break;
				case Sprite.HitPoint.BorderML:
					r=position.X+position.Width;
					if (position.Width>=30|| deltaX<0)
					{
						position.X+=deltaX;
						position.Width=r-position.X;
					}
					break;
				case Sprite.HitPoint.BorderMR:
					if (position.Width>=30|| deltaX >0)
					{
						position.Width+=deltaX;
					}
					break;
				case Sprite.HitPoint.BorderBL:
					r=position.X+position.Width;
					if (position.Width>=30|| deltaX<0)
					{
						position.X+=deltaX;
						position.Width=r-position.X;
					}
					if (position.Height>=30|| deltaY>0)
					{
						position.Height+=deltaY;
					}
					break;
				case Sprite.HitPoint.BorderBM:
					if (position.Height>=30|| deltaY>0)
					{
						position.Height+=deltaY;
					}
					break;
				case Sprite.HitPoint.BorderBR:
					if (position.Width>=30|| deltaX>0)
					{
						position.Width+=deltaX;
					}
					if (position.Height>=30|| deltaY>0)
					{
						position.Height+=deltaY;
					}
					break;
			}
		}
	}
}
