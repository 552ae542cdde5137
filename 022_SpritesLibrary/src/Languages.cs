using System.Data;

namespace SpritesLibrary
{
	/// <summary>
	/// The languages of the project (names in column 0 of LanguagesDataTable) and the default one.
	/// The designer fills them; display-name tables get one column per language.
	/// </summary>
	public class Languages
	{
		public static DataTable LanguagesDataTable = CreateTable();
		public static string DefaultLanguage = "";

		private static DataTable CreateTable()
		{
			DataTable table = new DataTable("Languages");
			table.Columns.Add("Language", typeof(string));
			return table;
		}
	}
}
