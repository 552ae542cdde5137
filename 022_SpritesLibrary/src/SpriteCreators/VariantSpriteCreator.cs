using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	/// <summary>
	/// Makes a variant of fatherBE under parent (the entity itself or another variant). The new
	/// variant is registered with its entity and its parent.
	/// </summary>
	public class VariantSpriteCreator : SpriteCreator
	{
		private TableSprite fatherBE;
		private Sprite parent;

		public VariantSpriteCreator(TableSprite fatherBE, Sprite parent)
		{
			this.fatherBE = fatherBE;
			this.parent = parent;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			VariantSprite variant = new VariantSprite(drawingSurface, fatherBE, parent);
			variant.area = drawingSurface;
			variant.initComponents();
			variant.SetLocation(0, 0, 150, 100);
			fatherBE.variants.Add(variant);
			((TableSpriteData)fatherBE.getData()).variantSprites.Add(variant);
			if (parent is VariantSprite)
				((VariantSprite)parent).variants.Add(variant);
			return variant;
		}
	}

	/// <summary>Makes an empty entity box and puts it in the project tree.</summary>
	public class TableSpriteCreator : SpriteCreator
	{
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			return CreateSprite(drawingSurface, new TableSpriteData());
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			TableSprite table = new TableSprite(drawingSurface, data);
			table.area = drawingSurface;
			table.initComponents();
			table.SetLocation(0, 0, 150, 120);
			table.spriteNode.Text = table.Name;
			table.spriteNode.ImageIndex = 1;
			table.spriteNode.SelectedImageIndex = 1;
			table.area.diagram.tree.addNewCore(table);
			return table;
		}
	}
}
