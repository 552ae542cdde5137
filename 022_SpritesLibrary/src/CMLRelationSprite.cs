/*
 * Draws a connection between two sprites as a relation whose name and link ordinal live in a
 * CMLRelationSpriteData object, so every property read or write goes through that object. The
 * constructor must be given that exact data type, because setData ignores any other type and the
 * constructor's Name assignment would then throw on a null relationData. Endpoint ps2 is the
 * source and ps3 the destination. Draw copies their names into the data and marks the ends that
 * have a one side with filled triangles. Double-clicking edits the name and the ordinal in a
 * dialog.
 */
using System;
using SpritesLibrary.DrawingSurfaceControl;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	[Serializable]
	public class CMLRelationSprite : ConnectionSprite
	{
		public CMLRelationSpriteData relationData;

		/// <summary>
		/// Shared by all instances and never reset, so default names keep counting up across the
		/// whole process.
		/// </summary>
		static int counter=0;

		public CMLRelationSprite(DrawingSurface drawingSurface, SpriteData data)
			: base(drawingSurface)
		{
			this.setData(data);

			lineColor = Color.BlueViolet;
			counter++;
			// Overwrites any name already in the supplied data. For example, the third relation
			// created gets "Relation3".
			Name = "Relation" + counter.ToString();
		}
		
		public override string Name
		{
			get { return relationData.name;	}
			set { this.relationData.name =value; }
		}
		
		public CMLRelationSpriteData.LinkOrdinal Ordinal
		{
			get { return this.relationData.relOrdinal; }
			set { this.relationData.relOrdinal = value; }
		}

		/// <summary>
		/// Maps the ordinal to 1 through 4 in enum order. Any other value falls back to 1, the same
		/// as OneToOne.
		/// </summary>
		public int ordinalID
		{
			get
			{
				switch (Ordinal)
				{
					case CMLRelationSpriteData.LinkOrdinal.OneToOne:
						return 1;
					case CMLRelationSpriteData.LinkOrdinal.OneToMany:
						return 2;
					case CMLRelationSpriteData.LinkOrdinal.ManyToOne:
						return 3;
					case CMLRelationSpriteData.LinkOrdinal.ManyToMany:
						return 4;
					default :
						return 1;
				}
			}
		}

		// Ignore moving instructions
		public override void Move(int deltaX, int deltaY, Point point)
		{
		}	

		public override void DoubleClick(Point point)
		{

			CMLRelationFrm relFrm = new CMLRelationFrm(this);

			relFrm.nameTextBox.Text = Name;
			// Selects the combo entry whose text equals the enum name. If nothing matches,
			// FindStringExact gives -1, which leaves no item selected.
			relFrm.OrdinalComboBox.SelectedIndex = relFrm.OrdinalComboBox.FindStringExact(Ordinal.ToString());

			if (relFrm.ShowDialog().Equals(DialogResult.OK))
			{
				Name = relFrm.nameTextBox.Text;
				// The selected text is turned back into an enum by setOrdinal, which is the
				// inverse of Ordinal.ToString().
				this.setOrdinal(relFrm.OrdinalComboBox.SelectedItem.ToString());
			}
		}

		public override void repair()
		{
			base.repair();
		}

		public TableSprite getSource()
		{
			// Uses an exact type comparison, so a sprite of a TableSprite subclass also yields
			// null.
			if (this.ps2.conSprite != null && this.ps2.conSprite.GetType().Equals(typeof(TableSprite)))
				return (TableSprite)ps2.conSprite;
			return null;
		}

		public TableSprite getDest()
		{
			if (this.ps3.conSprite != null && this.ps3.conSprite.GetType().Equals(typeof(TableSprite)))
				return (TableSprite)ps3.conSprite;
			return null;

		}

		private void setOrdinal(String str)
		{
			// Text that matches no enum name falls back to OneToOne.
			switch (str)
			{
				case "OneToOne":
					this.Ordinal=CMLRelationSpriteData.LinkOrdinal.OneToOne;
					break;
				case "OneToMany":
					this.Ordinal=CMLRelationSpriteData.LinkOrdinal.OneToMany;
					break;
				case "ManyToOne":
					this.Ordinal=CMLRelationSpriteData.LinkOrdinal.ManyToOne;
					break;
				case "ManyToMany":
					this.Ordinal=CMLRelationSpriteData.LinkOrdinal.ManyToMany;
					break;
				default :
					this.Ordinal=CMLRelationSpriteData.LinkOrdinal.OneToOne;
					break;
			}
		}

		public override void Draw(Graphics graphics)
		{
			// Draw using just two linked Sprites.

			base.Draw(graphics);

			// Runs on every repaint, so the stored source and destination types follow whatever
			// sprites are connected at that moment.
			if (this.ps2.conSprite != null)
				this.relationData.sourceArtifactType = this.ps2.conSprite.Name;
			if (this.ps3.conSprite != null)
				this.relationData.destArtifactType = this.ps3.conSprite.Name;

			graphics.DrawString("S",new Font("Arial",8),new SolidBrush(Color.Black),ps2.center.X,ps2.center.Y);
			graphics.DrawString("D",new Font("Arial",8),new SolidBrush(Color.Black),ps3.center.X,ps3.center.Y);

			// OneToOne marks both ends, OneToMany only the source, ManyToOne only the destination,
			// and ManyToMany neither. The flag is true for the source end and false for the
			// destination end.
			switch (this.Ordinal)
			{
				case CMLRelationSpriteData.LinkOrdinal.OneToOne:
					fillSuitableTringle(graphics, ps2, true);
					fillSuitableTringle(graphics, ps3, false);
					break;
				case CMLRelationSpriteData.LinkOrdinal.OneToMany:
					fillSuitableTringle(graphics, ps2, true);
					break;
				case CMLRelationSpriteData.LinkOrdinal.ManyToOne:
					fillSuitableTringle(graphics, ps3, false);
					break;
				case CMLRelationSpriteData.LinkOrdinal.ManyToMany:
					break;
			}
		}
		
		public override void setData(SpriteData data)
		{
			// Data of any other type, including subclasses, leaves relationData unchanged.
			if (data.GetType().Equals(typeof(CMLRelationSpriteData)))
				this.relationData=(CMLRelationSpriteData)data;
		}

		public override SpriteData getData()
        {
            return this.relationData;
        }
	}
}
