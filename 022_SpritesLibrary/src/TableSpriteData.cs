using System;
using System.Collections;
using System.Data;

namespace SpritesLibrary
{
	/// <summary>
	/// The entity (business table) behind one or more TableSprite instances: its fields, and the
	/// flows, links, variants and views that refer to it, so a rename or a delete reaches them.
	/// </summary>
	[Serializable]
	public class TableSpriteData : SpriteData
	{
		static int counter;

		// Field names only, as shown on the diagram: column "Fields".
		public DataTable datatable;
		// Field Name, Type, Class, Size, Default, Description, IsMain.
		public DataTable largetable;
		public SpriteCollection flowSprites = new SpriteCollection();
		public SpriteCollection LinkSprites = new SpriteCollection();
		public SpriteCollection variantSprites = new SpriteCollection();
		public SpriteDataCollection ViewsData = new SpriteDataCollection();
		// Field names taken before the field dialog opens, in largetable row order, so a renamed
		// row can be matched to its old name.
		public ArrayList currentFields = new ArrayList();

		public TableSpriteData()
		{
			counter++;
			name = "Entity" + counter;
			datatable = new DataTable("BESmallTable");
			DataColumn fields = new DataColumn("Fields");
			datatable.Columns.Add(fields);
			datatable.PrimaryKey = new DataColumn[] { fields };

			largetable = new DataTable("BELargeTable");
			DataColumn fieldName = new DataColumn("Field Name");
			largetable.Columns.Add(fieldName);
			DataColumn type = new DataColumn("Type");
			type.AllowDBNull = false; type.DefaultValue = "String";
			largetable.Columns.Add(type);
			DataColumn cls = new DataColumn("Class");
			cls.AllowDBNull = false; cls.DefaultValue = "Ordinary";
			largetable.Columns.Add(cls);
			DataColumn size = new DataColumn("Size", typeof(int));
			size.AllowDBNull = false; size.DefaultValue = 0;
			largetable.Columns.Add(size);
			largetable.Columns.Add(new DataColumn("Default"));
			largetable.Columns.Add(new DataColumn("Description"));
			DataColumn isMain = new DataColumn("IsMain", typeof(bool));
			isMain.AllowDBNull = false; isMain.DefaultValue = false;
			largetable.Columns.Add(isMain);
			largetable.PrimaryKey = new DataColumn[] { fieldName };
		}

		/// <summary>
		/// The relation from the entity to itself (a tree of records), or null. An entity may
		/// have one.
		/// </summary>
		public RelationSprite getTreeableRelation()
		{
			foreach (Sprite instance in instances)
			{
				TableSprite table = instance.getGarbedSprite() as TableSprite;
				if (table == null)
					continue;
				foreach (Sprite s in table.relations)
				{
					RelationSprite relation = s as RelationSprite;
					if (relation != null && !relation.deleted && relation.getFieldableSideData() == this && relation.getEntitableSideData() == this)
						return relation;
				}
			}
			return null;
		}

		public bool hasTreebleField()
		{
			return getTreeableRelation() != null;
		}

		public void takeCurrentFields()
		{
			currentFields = new ArrayList();
			foreach (DataRow row in largetable.Rows)
				currentFields.Add(row[0].ToString());
		}
	}
}
