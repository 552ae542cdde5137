/*
 * Draws a form box whose name, type, display name and view names live in a FormSpriteData.
 * setViews keeps both sides consistent: views dropped from the list lose their ThisViewForm link
 * when it points here, and each name that the project tree resolves to a view is linked back and
 * stored. The double-click dialog feeds setViews from the tree's views. Draw lists the names under
 * a title bar, and the XML methods write and read the type, the display name and the names,
 * closing with an End_FormSprite marker.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>A form of the project: the views it shows (by name), kept in FormSpriteData.</summary>
	[Serializable]
	public class FormSprite : Sprite
	{
		public enum FormType { MainView, DataForm }

		private FormSpriteData data;

		public FormSprite(DrawingSurface drawingSurface, SpriteData data)
		{
			area = drawingSurface;
			connectable = true;
			setData(data);
		}

		public override SpriteData getData() { return data; }

		public override void setData(SpriteData spriteData)
		{
			// The sprite leaves its old data's instances first, so that data no longer lists it
			// once it is replaced.
			if (data != null)
				data.removeInstance(this);
			data = (FormSpriteData)spriteData;
			data.addInstance(this);
			spriteName = data.name;
		}

		public override string Name
		{
			// The name is read from the data, so sprites sharing one FormSpriteData show the same
			// name.
			get { return data.name; }
			set
			{
				data.name = value;
				spriteName = value;
				if (spriteNode != null)
					spriteNode.Text = value;
			}
		}

		public FormType Type
		{
			get { return data.formType; }
			set { data.formType = value; }
		}

		public ArrayList viewsList { get { return data.viewsList; } }

		/// <summary>Puts the named views on the form; views left out no longer point to it.</summary>
		public void setViews(ArrayList names)
		{
			// A dropped view is unlinked only if it still points to this form, so a link it has to
			// another form is kept.
			foreach (object name in data.viewsList)
				if (!names.Contains(name))
				{
					ViewSprite old = area.diagram.tree.getView(name.ToString());
					if (old != null && old.ThisViewForm == this)
						old.ThisViewForm = null;
				}
			data.viewsList.Clear();
			foreach (object name in names)
			{
				ViewSprite view = area.diagram.tree.getView(name.ToString());
				// Names the tree does not resolve to a view are left out of the new list.
				if (view != null)
				{
					view.ThisViewForm = this;
					data.viewsList.Add(name.ToString());
				}
			}
		}

		public override void Draw(Graphics graphics)
		{
			graphics.FillRectangle(Brushes.WhiteSmoke, position);
			graphics.DrawRectangle(Pens.DimGray, position);
			Rectangle title = new Rectangle(position.X, position.Y, position.Width, 16);
			graphics.FillRectangle(Brushes.SteelBlue, title);
			graphics.DrawString(Name, new Font("Arial", 8, FontStyle.Bold), Brushes.White, position.X + 3, position.Y + 2);
			float y = position.Y + 20;
			foreach (object v in data.viewsList)
			{
				// Rows start 20 px down and are 13 px apart, and a row is skipped once it would
				// pass the bottom. A box 60 px high at y 0 draws rows at 20, 33 and 46; the next
				// row, at 59, stops the loop because 71 is greater than 60.
				if (y + 12 > position.Bottom)
					break;
				graphics.DrawString(v.ToString(), new Font("Arial", 8), Brushes.Black, position.X + 4, y);
				y += 13;
			}
		}

		/// <summary>Picks the views the form shows.</summary>
		public override void DoubleClick(Point point)
		{
			Form dialog = new Form();
			dialog.Text = Name + " Views";
			dialog.ClientSize = new Size(240, 260);
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.StartPosition = FormStartPosition.CenterParent;
			CheckedListBox views = new CheckedListBox();
			views.SetBounds(8, 8, 224, 210);
			views.CheckOnClick = true;
			foreach (Sprite s in area.diagram.tree.getAllViews())
				views.Items.Add(s.Name, data.viewsList.Contains(s.Name));
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(157, 228, 75, 23);
			dialog.Controls.Add(views);
			dialog.Controls.Add(ok);
			dialog.AcceptButton = ok;
			// Closing the dialog without OK leaves the views unchanged.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ArrayList names = new ArrayList();
				foreach (object o in views.CheckedItems)
					names.Add(o.ToString());
				setViews(names);
			}
		}


		public override XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement node = base.getXMLNode(doc);
			XmlElement form = doc.CreateElement("form");
			form.SetAttribute("type", Type.ToString());
			form.SetAttribute("displayName", data.formDisplayName);
			node.AppendChild(form);
			foreach (object v in data.viewsList)
			{
				XmlElement view = doc.CreateElement("formView");
				view.SetAttribute("name", v.ToString());
				node.AppendChild(view);
			}
			// This marker is the element that readXMLNode stops at.
			node.AppendChild(doc.CreateElement("End_FormSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			reader.Read();
			// The reader advances one node at a time, and names other than form and formView are
			// passed over.
			while (!reader.Name.Equals("End_FormSprite"))
			{
				switch (reader.Name)
				{
					case "form":
						// Enum.Parse throws when the type attribute is not a FormType name.
						Type = (FormType)Enum.Parse(typeof(FormType), reader.GetAttribute("type"));
						data.formDisplayName = reader.GetAttribute("displayName");
						break;
					case "formView":
						// Names are added straight to the list, without the view links that
						// setViews makes.
						data.viewsList.Add(reader.GetAttribute("name"));
						break;
				}
				reader.Read();
			}
		}
	}
}
