using System;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	/// <summary>
	///		Класс, создающий спрайты представлений
	/// </summary>
	public class ViewSpriteCreator : SpriteCreator
	{
		/// <summary>
		/// Left at the enum default when the parameterless constructor is used.
		/// </summary>
		private ViewSprite.ViewType defaultViewType;
		//конструктор
		public ViewSpriteCreator()
		{
		}
		public ViewSpriteCreator(ViewSprite.ViewType defViewType)
		{
			this.defaultViewType = defViewType;
		}
		/// <summary>
		/// Создать спрайт нахождения на произвольном холсте и с присоединением существующих данных
		/// </summary>
		public override Sprite CreateSprite(DrawingSurface drawingSurface,SpriteData data)
		{
			ViewSprite tmpSprite = new ViewSprite(drawingSurface,data);
			// AttachedView is never stored as the type; it becomes a DataView with isAttached set.
			if(defaultViewType == ViewSprite.ViewType.AttachedView)
			{
				tmpSprite.Type = ViewSprite.ViewType.DataView;
				tmpSprite.isAttached = true;
			}
			else
			{
				tmpSprite.Type = defaultViewType;
			}
			// area must be set before initComponents, which places the controls on it.
			tmpSprite.area = drawingSurface;
			tmpSprite.initComponents();
			// Default size 155 by 127.
			tmpSprite.SetLocation(0,0,155,127);
			tmpSprite.spriteNode.Text = tmpSprite.Name;
			tmpSprite.spriteNode.ImageIndex = 2;
			tmpSprite.spriteNode.SelectedImageIndex = 2;
			// Registers the new view in the diagram tree under its name and image 2.
			tmpSprite.area.diagram.tree.addNewCore(tmpSprite);
			return tmpSprite;	
		}
		/// <summary>
		/// Создать спрайт нахождения на произвольном холсте
		/// </summary>
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			// Each new view gets its own fresh data object.
			return CreateSprite(drawingSurface,new ViewSpriteData());
		}
	}
	/// <summary>
	///		Класс, создающий спрайт отношения сущностей на произвольном холсте
	/// </summary>
	public class RelationSpriteCreator : SpriteCreator
	{
		private RelationSprite.RelationType defaultRelationType;
		//Конструктор
		public RelationSpriteCreator()
		{
			// Marks this creator as one that produces connecting shapes.
			this.connectional = true;
		}
		public RelationSpriteCreator(RelationSprite.RelationType defRelationType)
		{
			this.connectional = true;
			this.defaultRelationType = defRelationType;
		}
		//создать сслыку
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			RelationSprite tmpSprite = new RelationSprite(drawingSurface);
			tmpSprite.relationtype = this.defaultRelationType;
			tmpSprite.area = drawingSurface;
			tmpSprite.initComponents();
			tmpSprite.SetLocation(0,0,35,50);
			return tmpSprite;
		}
	}

	/// <summary>
	///		Класс, создающий спрайт точки без сущности на произвольном холсте
	/// </summary>
	public class PointSpriteCreator : SpriteCreator
	{
		//Конструктор
		public PointSpriteCreator()
		{
		}
		//создать точку
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			PointSprite tmpSprite = new PointSprite();
			tmpSprite.area = drawingSurface;
			tmpSprite.initComponents();
			// A point is a 5 by 5 shape at the origin.
			tmpSprite.SetLocation(0,0,5,5);
			return tmpSprite;
		}
	}
	/// <summary>
	/// Cоздатель связи связей
	/// </summary>
	public class LinkSpriteCreator : SpriteCreator
	{
		public LinkSpriteCreator()
		{
			this.connectional = true;
		}
		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			LinkSprite tmpSprite = new LinkSprite(drawingSurface);
			tmpSprite.area = drawingSurface;
			tmpSprite.initComponents();
			tmpSprite.SetLocation(0,0,35,50);
			return tmpSprite;
		}
	}
}
