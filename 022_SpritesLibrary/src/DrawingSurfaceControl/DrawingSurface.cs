using System;
using System.Drawing;
using System.Windows.Forms;

using SpritesLibrary;
using SpritesLibrary.SpriteCreators;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// The control a diagram is drawn and edited on. It owns the diagram (a ContainerSprite) and the
	/// tab page that shows it, paints the diagram and hands mouse and key input to the current tool
	/// (NavigationTool to select, move, scale and delete; CreationTool to add sprites).
	/// </summary>
	public class DrawingSurface : UserControl
	{
		public ContainerSprite diagram;
		public TabPage page;
		private Tool tool;

		public DrawingSurface()
		{
			page = new TabPage();
			diagram = new ContainerSprite();
			diagram.setArea(this);
			diagram.activeSprite = diagram;
			tool = NavigationTool.Instance();

			BackColor = Color.White;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

			MouseDown += new MouseEventHandler(DrawingSurface_MouseDown);
			MouseUp += new MouseEventHandler(DrawingSurface_MouseUp);
			MouseMove += new MouseEventHandler(DrawingSurface_MouseMove);
			DoubleClick += new EventHandler(DrawingSurface_DoubleClick);
			KeyDown += new KeyEventHandler(DrawingSurface_KeyDown);
		}

		public void ChangeTool(Tool newTool)
		{
			tool = newTool;
		}

		/// <summary>
		/// The next press on this surface creates a sprite with the given creator.
		/// </summary>
		public void SetSpriteCreator(SpriteCreator creator)
		{
			CreationTool.SetSpriteCreator(creator);
			ChangeTool(CreationTool.Instance());
		}

		/// <summary>
		/// Scrolls back to the origin, so sprite positions and control locations agree again.
		/// </summary>
		public void NormalizeScrolls()
		{
			AutoScrollPosition = new Point(0, 0);
		}

		/// <summary>
		/// A sprite may not be moved past the left or top edge of the surface.
		/// </summary>
		public bool isHorizontalMovementLegal(int x, int dx)
		{
			return x + dx >= 0;
		}

		public bool isVerticalMovementLegal(int y, int dy)
		{
			return y + dy >= 0;
		}

		public void DrawingSurface_MouseDown(object sender, MouseEventArgs e)
		{
			tool.MouseDown(this, sender, e);
			Focus();
		}

		public void DrawingSurface_MouseUp(object sender, MouseEventArgs e)
		{
			tool.MouseUp(this, sender, e);
		}

		public void DrawingSurface_MouseMove(object sender, MouseEventArgs e)
		{
			tool.MouseMove(this, sender, e);
		}

		public void DrawingSurface_DoubleClick(object sender, EventArgs e)
		{
			tool.DoubleClick(this, sender, e);
		}

		public void DrawingSurface_KeyDown(object sender, KeyEventArgs e)
		{
			tool.KeyDown(this, e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (diagram != null)
			{
				diagram.Draw(e.Graphics);
			}
		}
	}
}
