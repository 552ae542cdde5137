using System;
using System.Windows.Forms;

using SpritesLibrary;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// A node of the project tree that knows its sprite (sp); Sprite.spriteNode keeps the two linked.
	/// </summary>
	public class SpriteTreeNode : TreeNode
	{
		public Sprite sp;

		public SpriteTreeNode() : base()
		{
		}

		public SpriteTreeNode(string text) : base(text)
		{
		}
	}
}
