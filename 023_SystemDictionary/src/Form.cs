/*
 * Describes one form by ID, name and display name, with a views collection attached separately;
 * every property can be changed after construction.
 */
namespace SystemDictionary
{
	public class Form
	{
		private long id;
		private string name;
		private string displayname;	
		private ViewsCollection views;
		
		public Form(long id, string name,string displayname)
		{
			this.id = id;
			this.name = name;
			this.displayname = displayname;
		}

		public string DisplayName
		{
			get{return this.displayname;}
			set{this.displayname = value;}
		}
		public long ID
		{
			get{return this.id;}
			set{this.id = value;}
		}
		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}
		/// <summary>
		/// Null until assigned, since the constructor does not set it.
		/// </summary>
		public ViewsCollection Views
		{
			get{return views;}
			set{views = value;}
		}
	}
}
