/*
 * Represents one menu entry and its submenus as a tree: each Menu holds a MenuCollections of
 * children, which can hold further Menu objects. MenuXmlParser builds these with the parameterless
 * constructor and then sets each property from XML attributes, so every property has a setter.
 */
using System;
using System.Data.OleDb;

namespace SystemDictionary
{
    /// <summary>
    /// Summary description for Menu.
    /// </summary>
    public class Menu
    {
        private string name;
        private string formName;
        private string displayName;
        private string action;
        private string actionText;
        /// <summary>
        /// Filled from the level attribute by the parser; stays 0 when never set.
        /// </summary>
        private int level;
        private string type;
        private MenuCollections menus;

        /// <summary>
        /// Creates the child collection up front, so the parser can add submenus straight away
        /// without a null check.
        /// </summary>
        public Menu()
        {
            menus = new MenuCollections();
        }

        /// <summary>
        /// Uses the collection passed in, which may be null. displayName, type and level are not
        /// set here, so they stay null, null and 0 until assigned.
        /// </summary>
        public Menu(string name, string formName, string action, string actionText, MenuCollections menus)
        {
            this.name = name;
            this.formName = formName;
            this.action = action;
            this.actionText = actionText;
            this.menus = menus;
        }

        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }

        public string FormName
        {
            set
            {
                formName = value;
            }
            get
            {
                return formName;
            }
        }

        public string ActionID
        {
            set
            {
                action = value;
            }
            get
            {
                return action;
            }
        }

        public string ActionText
        {
            set
            {
                actionText = value;
            }
            get
            {
                return actionText;
            }
        }

        public string DisplayName
        {
            set
            {
                displayName = value;
            }
            get
            {
                return displayName;
            }
        }

        public MenuCollections Menus
        {
            set
            {
                menus = value;
            }
            get
            {
                return menus;
            }
        }

        public int Level
        {
            set
            {
                level = value;
            }
            get
            {
                return level;
            }
        }

        public string Type
        {
            set
            {
                type = value;
            }
            get
            {
                return type;
            }
        }
    }
}
