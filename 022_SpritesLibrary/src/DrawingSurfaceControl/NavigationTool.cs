/*
 * Runs the pointer tool as one shared instance that DrawingSurface passes its mouse and key events
 * to. A left press records pressPoint and lastPoint and picks the gesture: on empty space a
 * SelectorSprite band is added to the diagram's sprites, and on a sprite that sprite becomes
 * grabbed along with the HitPoint under the press. MouseMove then resizes the band, moves every
 * decorated sprite by the step since the last event, or scales the grabbed sprite. MouseUp
 * decorates the sprites inside the band and clears the gesture state. A sprite counts as selected
 * when it is wrapped in a decorator.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SpritesLibrary;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// The pointer tool: a press on a sprite selects it (a grab-border decorator wraps it), a drag
	/// moves the selected sprites or, on a handle, scales the sprite; a drag over empty space draws
	/// a selector band; Delete deletes the selected sprites; a double click or right press goes to
	/// the sprite under the mouse.
	/// </summary>
	public class NavigationTool : Tool
	{
		/// <summary>
		/// There is a single instance, so the gesture fields below are shared by every surface that
		/// uses this tool.
		/// </summary>
		private static NavigationTool instance;

		private bool pressed = false;
		/// <summary>
		/// This holds the sprite in its diagram slot after selection, which is the decorator when
		/// one was added.
		/// </summary>
		private Sprite grabbed = null;
		private Sprite.HitPoint hitPoint = Sprite.HitPoint.None;
		/// <summary>
		/// lastPoint moves on every MouseMove, so steps are relative to it; pressPoint stays fixed
		/// for the band corner and for DoubleClick.
		/// </summary>
		private Point lastPoint;
		private Point pressPoint;
		private SelectorSprite selector = null;

		public static NavigationTool Instance()
		{
			if (instance == null)
			{
				instance = new NavigationTool();
			}
			return instance;
		}

		/// <summary>
		/// The topmost (last drawn) sprite under the point, or null.
		/// </summary>
		private Sprite spriteAt(DrawingSurface drawingSurface, Point point)
		{
			SpriteCollection sprites = drawingSurface.diagram.sprites;
			for (int i = sprites.Count - 1; i >= 0; i--)
			{
				// Deleted sprites stay in the list, so they are skipped here rather than hit.
				if (!sprites[i].deleted && sprites[i].WhereContains(point.X, point.Y) != Sprite.HitPoint.None)
				{
					return sprites[i];
				}
			}
			return null;
		}

		public override void MouseDown(DrawingSurface drawingSurface, object sender, MouseEventArgs e)
		{
			Point point = new Point(e.X, e.Y);
			ContainerSprite diagram = drawingSurface.diagram;
			cleanArea(drawingSurface);
			// Each sprite, and the sprite a decorator wraps, gets this surface as its area when it
			// has none yet.
			foreach (Sprite sprite in diagram.sprites)
			{
				if (sprite.area == null)
					sprite.area = drawingSurface;
				if (sprite.getGarbedSprite().area == null)
					sprite.getGarbedSprite().area = drawingSurface;
			}
			Sprite hit = spriteAt(drawingSurface, point);

			if (e.Button == MouseButtons.Right)
			{
				// The right press is handed over before pressed is set, so no drag follows it.
				if (hit != null)
					hit.RightMouseDown(point);
				else
					diagram.RightMouseDown(point);
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;

			pressed = true;
			lastPoint = point;
			pressPoint = point;

			if (hit == null)
			{
				// The band starts as a zero-size rectangle at the press point. Clearing grabbed
				// makes MouseMove resize the band.
				diagram.unselectSelectedSprites();
				selector = new SelectorSprite();
				selector.area = drawingSurface;
				selector.SetLocation(point.X, point.Y, 0, 0);
				diagram.sprites.Add(selector);
				grabbed = null;
				return;
			}

			if (!hit.IsDecorated())
			{
				// With Ctrl held, the hit sprite is wrapped in its own slot, so sprites that are
				// already decorated stay that way. Without Ctrl, diagram.selectSprite decides the
				// selection.
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					diagram.sprites[diagram.sprites.indexOf(hit)] = new RectGraberBorderDecoratorSprite(hit);
				}
				else
				{
					diagram.selectSprite(hit);
				}
				// hit is read again from its slot, so that grabbed is whatever now sits there,
				// such as the new decorator.
				hit = diagram.sprites[diagram.indexOf(hit)];
			}
			grabbed = hit;
			// Inside means a move; any other point except None means scaling in MouseMove.
			hitPoint = hit.WhereContains(point.X, point.Y);
			drawingSurface.Refresh();
		}

		public override void MouseMove(DrawingSurface drawingSurface, object sender, MouseEventArgs e)
		{
			if (!pressed)
				return;
			Point point = new Point(e.X, e.Y);
			// dx and dy are the step since the last event, not since the press. With a press at
			// (100,100), moves to (105,102) and then (110,110) give steps of (5,2) and then (5,8).
			int dx = point.X - lastPoint.X;
			int dy = point.Y - lastPoint.Y;

			if (selector != null)
			{
				// Min and Abs keep the band positive when the drag goes up or left. With a press
				// at (100,100) and the mouse at (60,130), the band is at (60,100) with size 40x30.
				selector.SetLocation(Math.Min(pressPoint.X, point.X), Math.Min(pressPoint.Y, point.Y),
					Math.Abs(point.X - pressPoint.X), Math.Abs(point.Y - pressPoint.Y));
			}
			else if (grabbed != null)
			{
				if (hitPoint == Sprite.HitPoint.Inside)
				{
					// A drag from the inside moves every selected sprite, not just the grabbed
					// one.
					foreach (Sprite sprite in selectedSprites(drawingSurface))
					{
						sprite.Move(dx, dy, lastPoint);
					}
				}
				else if (hitPoint != Sprite.HitPoint.None)
				{
					// A drag on a handle scales only the grabbed sprite.
					grabbed.Scale(dx, dy, hitPoint);
				}
			}
			lastPoint = point;
			drawingSurface.Refresh();
		}

		public override void MouseUp(DrawingSurface drawingSurface, object sender, MouseEventArgs e)
		{
			if (!pressed)
				return;
			pressed = false;
			ContainerSprite diagram = drawingSurface.diagram;
			if (selector != null)
			{
				Rectangle band = selector.position;
				selector = null;
				cleanArea(drawingSurface);
				for (int i = 0; i < diagram.sprites.Count; i++)
				{
					Sprite sprite = diagram.sprites[i];
					// A sprite is picked only if its whole rectangle lies in the band. A click
					// with no drag leaves a zero-size band and picks nothing.
					if (!sprite.IsDecorated() && !sprite.deleted && band.Width > 0 && band.Height > 0
						&& band.Contains(sprite.position))
					{
						diagram.sprites[i] = new RectGraberBorderDecoratorSprite(sprite);
					}
				}
			}
			else if (grabbed != null)
			{
				// The grabbed sprite gets the release point so it can finish the gesture.
				grabbed.MouseUp(new Point(e.X, e.Y));
			}
			// Clearing these makes the next move without a press a no-op.
			grabbed = null;
			hitPoint = Sprite.HitPoint.None;
			drawingSurface.Refresh();
		}

		public override void DoubleClick(DrawingSurface drawingSurface, object sender, EventArgs e)
		{
			// The EventArgs carry no position, so the point of the left press before the double
			// click is used.
			Sprite hit = spriteAt(drawingSurface, pressPoint);
			if (hit != null)
			{
				hit.DoubleClick(pressPoint);
				drawingSurface.Refresh();
			}
		}

		public override void KeyDown(DrawingSurface drawingSurface, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// The sprites are gathered into a separate list first, so the loop stays valid
				// even if Delete changes diagram.sprites.
				foreach (Sprite sprite in selectedSprites(drawingSurface))
				{
					sprite.Delete();
				}
				drawingSurface.Refresh();
			}
		}

		private ArrayList selectedSprites(DrawingSurface drawingSurface)
		{
			ArrayList selected = new ArrayList();
			foreach (Sprite sprite in drawingSurface.diagram.sprites)
			{
				if (sprite.IsDecorated())
					selected.Add(sprite);
			}
			return selected;
		}
	}
}
