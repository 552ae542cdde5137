using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SpritesLibrary;

namespace SpritesLibrary.DrawingSurfaceControl
{
	/// <summary>
	/// The project tree: one node per file (a ContainerSprite page) with the nodes of its sprites
	/// below it. The lookups search the sprites of every file in the tree; selected sprites are
	/// answered unwrapped (without their grab-border decorator).
	/// Selecting a node by mouse or key (key1/key2) selects its sprite on its surface.
	/// </summary>
	public class SpriteTreeView : TreeView
	{
		public bool key1 = false;
		public bool key2 = false;

		public SpriteTreeView() : base()
		{
			HideSelection = false;
			MouseDown += new MouseEventHandler(SpriteTreeView_MouseDown);
			KeyDown += new KeyEventHandler(SpriteTreeView_KeyDown);
			AfterSelect += new TreeViewEventHandler(SpriteTreeView_AfterSelect);
		}

		/// <summary>
		/// Adds the node of a sprite: a file at the root, any other sprite under the node of the
		/// file it is drawn in (or at the root when that file is not in this tree).
		/// </summary>
		public void addNewCore(Sprite sprite)
		{
			SpriteTreeNode node = sprite.spriteNode;
			if (node == null)
			{
				sprite.spriteNode = node = new SpriteTreeNode(sprite.Name);
			}
			if (node.TreeView != null)
			{
				node.Remove();
			}
			TreeNodeCollection parent = Nodes;
			if (!(sprite is ContainerSprite) && sprite.area != null && sprite.area.diagram != null)
			{
				SpriteTreeNode fileNode = sprite.area.diagram.spriteNode;
				if (fileNode != null && fileNode.TreeView == this)
				{
					parent = fileNode.Nodes;
				}
			}
			parent.Add(node);
		}

		public SpriteCollection getAllFiles()
		{
			SpriteCollection files = new SpriteCollection();
			collectFiles(Nodes, files);
			return files;
		}

		private void collectFiles(TreeNodeCollection nodes, SpriteCollection files)
		{
			foreach (TreeNode node in nodes)
			{
				SpriteTreeNode spriteNode = node as SpriteTreeNode;
				if (spriteNode != null && spriteNode.sp is ContainerSprite && !spriteNode.sp.deleted)
				{
					files.AddIfNotExists(spriteNode.sp);
				}
				collectFiles(node.Nodes, files);
			}
		}

		/// <summary>
		/// Every sprite of every file, unwrapped, deleted ones left out.
		/// </summary>
		private List<Sprite> allSprites()
		{
			List<Sprite> all = new List<Sprite>();
			foreach (ContainerSprite file in getAllFiles())
			{
				foreach (Sprite sprite in file.sprites)
				{
					Sprite garbed = sprite.getGarbedSprite();
					if (!garbed.deleted)
						all.Add(garbed);
				}
			}
			return all;
		}

		/// <summary>
		/// The artifact sprites (plain or aggregator) of the given factory artifact type; "Files"
		/// answers the files.
		/// </summary>
		public ArtifactSpriteList getAllArtifacts(string type)
		{
			ArtifactSpriteList list = new ArtifactSpriteList();
			if (type == "Files")
			{
				foreach (Sprite file in getAllFiles())
					list.Add(file);
				return list;
			}
			foreach (Sprite sprite in allSprites())
			{
				ArtifactSprite artifact = sprite.GetMainArtifact();
				if (artifact != null && artifact.artifactData != null && artifact.artifactData.artifact != null
					&& artifact.artifactData.artifact.Type == type)
				{
					list.Add(sprite);
				}
			}
			return list;
		}

		public SpriteCollection getAllTables()
		{
			return spritesOf(typeof(TableSprite));
		}

		public SpriteCollection getAllViews()
		{
			return spritesOf(typeof(ViewSprite));
		}

		public SpriteCollection getAllLinks()
		{
			return spritesOf(typeof(LinkSprite));
		}

		private SpriteCollection spritesOf(Type type)
		{
			SpriteCollection found = new SpriteCollection();
			foreach (Sprite sprite in allSprites())
			{
				if (sprite.GetType().Equals(type))
					found.Add(sprite);
			}
			return found;
		}

		public TableSprite getTable(string name)
		{
			return (TableSprite)getAllTables()[name];
		}

		public ViewSprite getView(string name)
		{
			return (ViewSprite)getAllViews()[name];
		}

		public ContainerSprite getFile(string name)
		{
			return (ContainerSprite)getAllFiles()[name];
		}

		private void SpriteTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			key1 = true;
		}

		private void SpriteTreeView_KeyDown(object sender, KeyEventArgs e)
		{
			key2 = true;
		}

		/// <summary>
		/// Only a selection the user made here is handed to the surface; a selection the diagram
		/// makes (it clears key1/key2 first) is not sent back.
		/// </summary>
		private void SpriteTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!key1 && !key2)
				return;
			key1 = false;
			key2 = false;
			SpriteTreeNode node = e.Node as SpriteTreeNode;
			if (node == null || node.sp == null || node.sp is ContainerSprite || node.sp.area == null)
				return;
			ContainerSprite diagram = node.sp.area.diagram;
			if (diagram.indexOf(node.sp) != -1)
			{
				diagram.selectSprite(diagram.sprites[diagram.indexOf(node.sp)].getGarbedSprite());
			}
		}
	}

	/// <summary>
	/// The answer of getAllArtifacts: a list of sprites that can also be asked for a name.
	/// </summary>
	public class ArtifactSpriteList : List<Sprite>
	{
		public bool contains(string spriteName)
		{
			foreach (Sprite sprite in this)
			{
				if (sprite.Name.Equals(spriteName))
					return true;
			}
			return false;
		}
	}
}
