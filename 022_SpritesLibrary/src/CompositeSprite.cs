/*
 * Groups child sprites so they act as one. Draw passes the call to every child in sprites, and
 * Move does the same after moving the group itself through the base class, while Scale reaches
 * only the children in selectedSprites. Hit testing reports Inside when any child's position
 * rectangle holds the point. GetChildAtPoint returns the group itself, so clicks land on the group
 * rather than on a child, and a right click installs the group's own context menu on the drawing
 * area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	[Serializable()]
	public class CompositeSprite : Sprite
	{
		public SpriteCollection sprites = new SpriteCollection();
		public SpriteCollection selectedSprites = new SpriteCollection();

		public CompositeSprite()
		{
			menu = new ContextMenu();
		}

		public override void Draw(Graphics graphics)
		{
			foreach(Sprite sprite in sprites)
			{
				sprite.Draw(graphics);
			}
		}

		public override void Move(int deltaX, int deltaY, Point point)
		{
			base.Move(deltaX,deltaY, point);
			foreach(Sprite sprite in sprites)
			{
				sprite.Move (deltaX, deltaY, point);
			}
		}

		public override void Scale(int scaleX, int scaleY, HitPoint shp)
		{
			foreach(Sprite sprite in selectedSprites)
			{
				sprite.Scale(scaleX, scaleY, shp);
			}
		}

		public override int Add(Sprite sprite)
		{
			return sprites.Add(sprite);
		}

		public override void Remove(int index)
		{
			sprites.Remove(index);
		}

		public override Sprite GetChild(int index)
		{
			return sprites[index];
		}

		public override Sprite GetChildAtPoint(int x, int y)
		{
			return this;
		}

		public override Sprite.HitPoint WhereContains(int x, int y)
		{
			foreach(Sprite sprite in sprites)
			{
				if (sprite.position.Contains(x,y))
				{
					return Sprite.HitPoint.Inside;
				}
			}
			return Sprite.HitPoint.None;
		}
			public bool SelectSprite(int x, int y)
			{
				foreach(Sprite sprite in sprites)
				{
				if(sprite.Contains(x,y))
					return true;
				}
				return false;
			}

		public override void RightMouseDown(Point point)
		{
			area.ContextMenu = menu;
		}

		public override void repair()
		{
			base.repair();
		}
	} //End of CompositeSprite
}
