using System;
using System.Collections;
using System.Data;

namespace SpritesLibrary
{
	/// <summary>
	/// The permission a view sets on one of its processes: the kind (message or not), the message
	/// shown when it is refused, and the field and record conditions it rests on.
	/// </summary>
	[Serializable]
	public class Permession
	{
		public ViewSpriteData view;
		public DataRow relatedRow;
		public string procName = "";
		public string type = "";
		public string msg = "";
		// Conditions on fields: column 0 holds the condition text.
		public DataTable fieldsTable;
		// Conditions on records: column 0 holds the condition text.
		public DataTable recordsTable;

		public Permession(ViewSpriteData view)
		{
			this.view = view;
			fieldsTable = new DataTable("PermessionFields");
			fieldsTable.Columns.Add("condition");
			recordsTable = new DataTable("PermessionRecords");
			recordsTable.Columns.Add("condition");
		}
	}
}
