/*
 * Binds a form to a view definition made of an ID, a name, a type and optionally a business
 * entity. Fields, commands, command permissions and source and destination links are attached
 * afterwards. The entity can only be given through the five-argument constructor, because
 * ViewBizEntity has no setter. Every attached collection is null until its setter runs.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for View.
	/// </summary>
	public class View 
	{
		public View(Form form, long id, string name, string type, BizEntity bizEntity)
		{
			this.id = id;
			this.name = name;
			this.form = form;
			this.type = type;
			this.bizEntity = bizEntity;
		}

		/// <summary>
		/// Omits the business entity, and since ViewBizEntity is read-only, a view built this way
		/// never gets one.
		/// </summary>
		public View(Form form, long id, string name, string type)
		{
			this.id = id;
			this.name = name;
			this.form = form;
			this.type = type;
		}

		private long id;
		private string name;
		private string type;
		/// <summary>
		/// The form this view belongs to; it can be replaced later through the Form setter.
		/// </summary>
		private Form form;
		private ViewFieldsCollection fields;
		private BizEntity bizEntity;
		private CommandsCollection commands;
		private PermissionsCollection permissions;
        private SourceLinksCollection sourceLinks;
        private DestinationLinksCollection destinationLinks;

		public ViewFieldsCollection Fields
		{
			set 
			{ 
				fields = value; 
			}
			get 
			{ 
				return fields; 
			}
		}

		public Form Form
		{
			set 
			{ 
				form = value; 
			}
			get 
			{ 
				return form; 
			}
		}

		public long ID
		{
			set 
			{ 
				id = value; 
			}
			get 
			{ 
				return id; 
			}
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

		public BizEntity ViewBizEntity
		{
			get 
			{ 
				return bizEntity; 
			}
		}

		public CommandsCollection Commands
		{
			set 
			{ 
				commands= value; 
			}
			get 
			{ 
				return commands; 
			}
		}

		/// <summary>
		/// Exposes the permissions field under the name CommandsPermissions.
		/// </summary>
		public PermissionsCollection CommandsPermissions
		{
			set 
			{ 
				permissions= value; 
			}
			get 
			{ 
				return permissions; 
			}
		}

        public SourceLinksCollection SourceLinks
        {
            set
            {
                sourceLinks = value;
            }
            get
            {
                return sourceLinks;
            }
        }

        public DestinationLinksCollection DestinationLinks
        {
            set
            {
                destinationLinks = value;
            }
            get
            {
                return destinationLinks;
            }
        }
	}
}
