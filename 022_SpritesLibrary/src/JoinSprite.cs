/*
 * Draws a join line and saves and restores its two ends as XML. getXMLNode appends a sourceName
 * element for end ps2 and a destName element for end ps3 after the base node, then an
 * End_JoinSprite marker. readXMLNode reads those elements back until it meets that marker, so both
 * methods must keep the same element names.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>
	/// A join line between two fields of two entities on the JoinFrm surface. Its ends attach to
	/// CLBTableSprite fields; the surface's names of those entities are saved so the ends can be
	/// attached again after loading.
	/// </summary>
	[Serializable]
	public class JoinSprite : ConnectionSprite
	{
		public JoinSprite(DrawingSurface drawingSurface) : base(drawingSurface)
		{
		}

		public override void Draw(Graphics graphics)
		{
			base.Draw(graphics);
			fillSuitableTringle(graphics, ps3, false);
		}

		public override XmlElement getXMLNode(XmlDocument doc)
		{
			XmlElement node = base.getXMLNode(doc);
			// The names are taken from the attached sprites at save time, so they match the
			// current ends; an unattached end is written with an empty name.
			sourceName = ps2.conSprite == null ? "" : ps2.conSprite.Name;
			destName = ps3.conSprite == null ? "" : ps3.conSprite.Name;
			XmlElement source = doc.CreateElement("sourceName");
			source.SetAttribute("value", sourceName);
			source.SetAttribute("field", ps2.confieldindex.ToString());
			// The connection is written as its enum name, for example EFCON, which Enum.Parse in
			// readXMLNode turns back into the value; an unset field index is written as -1.
			source.SetAttribute("connection", ps2.connection.ToString());
			node.AppendChild(source);
			XmlElement dest = doc.CreateElement("destName");
			dest.SetAttribute("value", destName);
			dest.SetAttribute("field", ps3.confieldindex.ToString());
			dest.SetAttribute("connection", ps3.connection.ToString());
			node.AppendChild(dest);
			node.AppendChild(doc.CreateElement("End_JoinSprite"));
			return node;
		}

		public override void readXMLNode(XmlTextReader reader)
		{
			base.readXMLNode(reader);
			reader.Read();
			// Elements other than sourceName and destName are passed over. The loop stops only at
			// the End_JoinSprite element that getXMLNode writes last.
			while (!reader.Name.Equals("End_JoinSprite"))
			{
				switch (reader.Name)
				{
					case "sourceName":
						sourceName = reader.GetAttribute("value");
						ps2.confieldindex = Convert.ToInt32(reader.GetAttribute("field"));
						ps2.connection = (PointSprite.Connection)Enum.Parse(typeof(PointSprite.Connection), reader.GetAttribute("connection"));
						break;
					case "destName":
						destName = reader.GetAttribute("value");
						ps3.confieldindex = Convert.ToInt32(reader.GetAttribute("field"));
						ps3.connection = (PointSprite.Connection)Enum.Parse(typeof(PointSprite.Connection), reader.GetAttribute("connection"));
						break;
				}
				reader.Read();
			}
		}
	}
}
