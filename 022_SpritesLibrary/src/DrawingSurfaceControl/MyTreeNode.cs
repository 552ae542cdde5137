using System;
using System.Windows.Forms;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// A node of the form/report trees that carries the control editing it (a TreeComboBox).
	/// </summary>
	public class MyTreeNode : TreeNode
	{
		public Control treeControl;

		public MyTreeNode() : base()
		{
		}

		public MyTreeNode(string text) : base(text)
		{
		}
	}
}
