// Stand-in for the third-party WinControls TreeListView: a tree whose rows carry sub-item columns, shown in a TreeView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls.TreeListView.Enums
{
	public enum BorderStyle_PA
	{
		None = 0,
		Fixed3D = 4,
		FixedSingle = 8
	}

	public enum CheckBoxStyle
	{
		None = 0,
		CheckBox = 1,
		RadioButton = 2
	}
}

namespace WinControls.TreeListView
{
	public class ContainerColumnHeader
	{
		public Font Font;
		public string Text = "";
		public int Width = 60;
	}

	public class ContainerColumnHeaderCollection : List<ContainerColumnHeader>
	{
	}

	public class ListViewSubItem
	{
		public string Text;
	}

	public class ListViewSubItemCollection : List<ListViewSubItem>
	{
		public ListViewSubItem Add(string text)
		{
			ListViewSubItem item = new ListViewSubItem();
			item.Text = text;
			Add(item);
			return item;
		}
	}

	public class TreeListNodeCollection : List<TreeListNode>
	{
	}

	/// <summary>
	/// A row: its text in the first column, SubItems in the next columns.
	/// </summary>
	public class TreeListNode
	{
		public string Text;
		public bool CheckBoxVisible = true;
		public bool Checked;
		public readonly TreeListNodeCollection Nodes = new TreeListNodeCollection();
		public readonly ListViewSubItemCollection SubItems = new ListViewSubItemCollection();

		public TreeListNode(string text)
		{
			Text = text;
		}
	}

	/// <summary>
	/// Shows the column headers above a TreeView of the nodes; the view is rebuilt on EndUpdate and
	/// Refresh, and ticking a row sets its node's Checked.
	/// </summary>
	public class TreeListView : UserControl
	{
		private readonly Label header = new Label();
		private readonly TreeView view = new TreeView();
		private readonly TreeListNodeCollection nodes = new TreeListNodeCollection();
		private readonly ContainerColumnHeaderCollection columns = new ContainerColumnHeaderCollection();
		private Enums.BorderStyle_PA borderStyle;

		/// <summary>
		/// These are stored only: nothing here reads CheckBoxSelection, CheckBoxStyle,
		/// ColumnHeaderStyles, the colours or a node's CheckBoxVisible. So none of them changes
		/// what is shown, as they do in the real control.
		/// </summary>
		public bool CheckBoxes;
		public ItemActivation CheckBoxSelection;
		public Enums.CheckBoxStyle CheckBoxStyle;
		public ColumnHeaderStyle ColumnHeaderStyles;
		public Color ColumnSortColor;
		public Color ColumnTrackingColor;
		public Color RowSelectColor;
		public Color RowTrackingColor;

		public TreeListView()
		{
			header.Dock = DockStyle.Top;
			header.Height = 18;
			view.Dock = DockStyle.Fill;
			view.AfterCheck += delegate(object sender, TreeViewEventArgs e) { ((TreeListNode)e.Node.Tag).Checked = e.Node.Checked; };
			Controls.Add(view);
			Controls.Add(header);
		}

		public new Enums.BorderStyle_PA BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; view.BorderStyle = value == Enums.BorderStyle_PA.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public ContainerColumnHeaderCollection Columns { get { return columns; } }

		public TreeListNodeCollection Nodes { get { return nodes; } }

		public void BeginUpdate()
		{
			view.BeginUpdate();
		}

		public void EndUpdate()
		{
			Fill();
			view.EndUpdate();
		}

		public override void Refresh()
		{
			Fill();
			base.Refresh();
		}

		private void Fill()
		{
			// Column Width and Font are not used: the headers, and each row's sub-items, are
			// joined with " | " into plain text rather than laid out in columns of the set width
			// as the real control does.
			header.Text = string.Join(" | ", columns.ConvertAll(c => c.Text).ToArray());
			view.CheckBoxes = CheckBoxes;
			view.Nodes.Clear();
			Add(view.Nodes, nodes);
			view.ExpandAll();
		}

		private static void Add(TreeNodeCollection target, TreeListNodeCollection source)
		{
			foreach (TreeListNode node in source)
			{
				string text = node.Text;
				foreach (ListViewSubItem sub in node.SubItems)
					text += " | " + sub.Text;
				TreeNode treeNode = target.Add(text);
				treeNode.Tag = node;
				treeNode.Checked = node.Checked;
				Add(treeNode.Nodes, node.Nodes);
			}
		}
	}
}
