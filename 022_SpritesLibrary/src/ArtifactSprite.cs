using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary.Helper;

namespace SpritesLibrary
{
	/// <summary>
	/// A factory artifact drawn on a diagram: the artifact's image (its .emf when there is one,
	/// else a box) with the artifact's name under it. Its property values (artifactData.data, the
	/// name first) are edited in ArtifactFrm on a double click; relation lines attach to it and are
	/// listed in relations.
	/// </summary>
	[Serializable]
	public class ArtifactSprite : Sprite
	{
		public ArtifactSpriteData artifactData;

		public ArtifactSprite(FactoryArtifact artifact) : this(new ArtifactSpriteData(artifact))
		{
		}

		/// <summary>
		/// New data gets the default value of every property and a fresh name (type + number).
		/// </summary>
		public ArtifactSprite(ArtifactSpriteData data) : base()
		{
			connectable = true;
			setData(data);
			if (data.data.Count == 0)
			{
				DataTable props = data.artifact.artifactProps;
				DataStructureBuilder.BuildData(ref data.data, ref props);
			}
			if (data.name == null || data.name == "")
			{
				Name = data.InitialName;
			}
			else
			{
				spriteName = data.name;
			}
			SetLocation(0, 0, 60, 60);
		}

		public ArtifactRelationSpriteCollection relations
		{
			get { return artifactData.relations; }
		}

		/// <summary>
		/// The name is kept in the data as well: in name and, when the first property is the
		/// (string) name, in data[0].
		/// </summary>
		public override string Name
		{
			get { return spriteName; }
			set
			{
				spriteName = value;
				artifactData.name = value;
				if (artifactData.data.Count > 0 && artifactData.data[0] is string)
				{
					artifactData.data[0] = value;
				}
				if (spriteNode != null)
				{
					spriteNode.Text = value;
				}
			}
		}

		public override void setData(SpriteData data)
		{
			artifactData = (ArtifactSpriteData)data;
			artifactData.addInstance(this);
		}

		public override SpriteData getData()
		{
			return artifactData;
		}

		public override ArtifactSprite GetMainArtifact()
		{
			return this;
		}

		public override void Draw(Graphics graphics)
		{
			int nameHeight = 14;
			Rectangle imageRect = new Rectangle(position.X, position.Y, position.Width, Math.Max(1, position.Height - nameHeight));
			Image image = null;
			try
			{
				string file = artifactData.artifact.imageFileName;
				if (file != null && File.Exists(file))
				{
					image = ImageLoader.GetImage(file, "emf");
				}
			}
			catch (Exception)
			{
				image = null;
			}
			bool drawn = false;
			if (image != null)
			{
				try
				{
					graphics.DrawImage(image, imageRect);
					drawn = true;
				}
				catch (Exception)
				{
				}
			}
			if (!drawn)
			{
				graphics.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0xfb, 0xf5)), imageRect);
				graphics.DrawRectangle(new Pen(Color.SteelBlue), imageRect);
				StringFormat typeFormat = new StringFormat();
				typeFormat.Alignment = StringAlignment.Center;
				typeFormat.LineAlignment = StringAlignment.Center;
				graphics.DrawString(artifactData.artifact.Type, new Font("Arial", 7), new SolidBrush(Color.SteelBlue), imageRect, typeFormat);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			graphics.DrawString(Name, new Font("Arial", 8), new SolidBrush(Color.Black),
				new RectangleF(position.X - 20, position.Bottom - nameHeight, position.Width + 40, nameHeight), format);
		}

		/// <summary>
		/// Drags a handle: the side under it moves, the shape keeps at least 20 pixels.
		/// </summary>
		public override void Scale(int scaleX, int scaleY, HitPoint shp)
		{
			Rectangle r = position;
			switch (shp)
			{
				case HitPoint.BorderTL: r = Rectangle.FromLTRB(r.Left + scaleX, r.Top + scaleY, r.Right, r.Bottom); break;
				case HitPoint.BorderTM: r = Rectangle.FromLTRB(r.Left, r.Top + scaleY, r.Right, r.Bottom); break;
				case HitPoint.BorderTR: r = Rectangle.FromLTRB(r.Left, r.Top + scaleY, r.Right + scaleX, r.Bottom); break;
				case HitPoint.BorderML: r = Rectangle.FromLTRB(r.Left + scaleX, r.Top, r.Right, r.Bottom); break;
				case HitPoint.BorderMR: r = Rectangle.FromLTRB(r.Left, r.Top, r.Right + scaleX, r.Bottom); break;
				case HitPoint.BorderBL: r = Rectangle.FromLTRB(r.Left + scaleX, r.Top, r.Right, r.Bottom + scaleY); break;
				case HitPoint.BorderBM: r = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom + scaleY); break;
				case HitPoint.BorderBR: r = Rectangle.FromLTRB(r.Left, r.Top, r.Right + scaleX, r.Bottom + scaleY); break;
			}
			if (r.Width >= 20 && r.Height >= 20)
			{
				position = r;
			}
		}

		/// <summary>
		/// Opens the property dialog; the values come back into artifactData.data and the name
		/// from the first property.
		/// </summary>
		public override void DoubleClick(Point point)
		{
			ArtifactFrm frm = new ArtifactFrm(artifactData.data, artifactData.artifact.artifactProps, null, null,
				area != null ? area.diagram.tree : null);
			frm.artifactData = artifactData;
			frm.checkBeforeColse = true;
			frm.Text = artifactData.artifact.Type;
			frm.ShowDialog();
			acceptData(frm.data);
		}

		/// <summary>
		/// Takes the values the dialog returned.
		/// </summary>
		public void acceptData(ArrayList data)
		{
			artifactData.data = data;
			if (data.Count > 0 && data[0] is string)
			{
				Name = (string)data[0];
			}
		}
	}
}
