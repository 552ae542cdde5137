/*
 * Reads a menu tree from an XML file in the application's Processes folder. ReadMenus walks the
 * document and hands each top-level menu element to ReadMenu, which reads its attributes and
 * recurses into nested menu elements. Both methods share the reader field, so ReadMenu only works
 * while ReadMenus has the reader positioned on a menu start tag, and one instance should not parse
 * two files at once.
 */
using System;
using System.Data.OleDb;
using System.Xml;
using System.Windows.Forms;

namespace SystemDictionary
{
    public class MenuXmlParser
    {
        private XmlTextReader reader;

        public MenuXmlParser() { }

        public MenuCollections ReadMenus(string fileName)
        {
            // For fileName "Main", the path is StartupPath\Processes\Main.xml; the extension is
            // always appended.
            string _filePath = Application.StartupPath + "\\Processes\\" + fileName + ".xml";

            reader = new XmlTextReader(_filePath);
            // With no resolver, external resources such as a referenced DTD are not fetched.
            reader.XmlResolver = null;

            MenuCollections menus = new MenuCollections();

            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                   if (reader.Name == "menu")
                   {
                       menus.Add(this.ReadMenu());
                   }
                }
                else
                {
                    // Stops at the closing MainMenu tag and ignores anything after it; a file
                    // without that tag is read to its end instead.
                    if (reader.Name == "MainMenu")
                    {
                        reader.Close();

                        return menus;
                    }
				}

			}

			reader.Close();

			return menus;
		}

		private Menu ReadMenu()
		{
            Menu aMenu = new Menu();

            aMenu.Name = reader.GetAttribute("name");
            aMenu.FormName = reader.GetAttribute("formName");
            aMenu.DisplayName = reader.GetAttribute("displayName");
			aMenu.ActionID = reader.GetAttribute("action");
			aMenu.ActionText = reader.GetAttribute("actiontext");
			// Convert.ToInt32 turns a missing attribute (null) into 0 but throws FormatException
			// on text such as "two".
			aMenu.Level = Convert.ToInt32(reader.GetAttribute("level"));
            aMenu.Type = reader.GetAttribute("type");

            // A self-closing <menu/> has no children and no end tag, so reading on here would
            // consume the next sibling as a child.
            if (!reader.IsEmptyElement)
            {
                while (reader.Read())
                {

                    if (reader.IsStartElement())
                    {
                        if (reader.Name == "menu")
                        {
                            aMenu.Menus.Add(this.ReadMenu());
                        }
                    }
                    else
                    {
                        // Nested menus consume their own end tags in the recursive call, so the
                        // first closing menu tag seen here belongs to this element.
                        if (reader.Name == "menu")
                            return aMenu;
                    }

                }
            }
			return aMenu;

		}
	}
}
