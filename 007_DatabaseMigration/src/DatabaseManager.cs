using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;

namespace DatabaseMigration
{
	/// <summary>
	/// Backs a database up to a file before the migration and restores it from that file when the
	/// migration is canceled, on the server the wizard connects to (through master).
	/// </summary>
	public class DatabaseManager
	{
		public void BackupDatabase(Server server, string database, string backupFile)
		{
			Run(server, "BACKUP DATABASE @database TO DISK = @file WITH INIT",
				new SqlParameter("@database", database), new SqlParameter("@file", backupFile));
		}

		/// <summary>
		/// Restores backupFile as newName over any database of that name; its data files go to
		/// dataDirectory, its log files to logDirectory, named after newName.
		/// </summary>
		public void RestoreDatabase(Server server, string database, string newName, string backupFile, string dataDirectory, string logDirectory)
		{
			DataTable files = new DataTable();
			using (SqlDataAdapter adapter = new SqlDataAdapter("RESTORE FILELISTONLY FROM DISK = @file", server.ConnectionContext.SqlConnectionObject))
			{
				adapter.SelectCommand.Parameters.AddWithValue("@file", backupFile);
				adapter.Fill(files);
			}

			string sql = "RESTORE DATABASE @database FROM DISK = @file WITH REPLACE";
			SqlParameter[] parameters = new SqlParameter[files.Rows.Count * 2 + 2];
			parameters[0] = new SqlParameter("@database", newName);
			parameters[1] = new SqlParameter("@file", backupFile);
			for (int i = 0; i < files.Rows.Count; i++)
			{
				bool isLog = files.Rows[i]["Type"].ToString() == "L";
				string physical = isLog ? logDirectory + newName + "_log" + (i > 1 ? i.ToString() : "") + ".ldf"
					: dataDirectory + newName + (i > 0 ? "_" + i + ".ndf" : ".mdf");
				sql += ", MOVE @logical" + i + " TO @physical" + i;
				parameters[2 + i * 2] = new SqlParameter("@logical" + i, files.Rows[i]["LogicalName"].ToString());
				parameters[3 + i * 2] = new SqlParameter("@physical" + i, physical);
			}
			Run(server, sql, parameters);
		}

		private static void Run(Server server, string sql, params SqlParameter[] parameters)
		{
			SqlConnection connection = server.ConnectionContext.SqlConnectionObject;
			bool wasClosed = connection.State == ConnectionState.Closed;
			if (wasClosed)
				connection.Open();
			try
			{
				using (SqlCommand cmd = new SqlCommand(sql, connection))
				{
					cmd.CommandTimeout = 0;
					cmd.Parameters.AddRange(parameters);
					cmd.ExecuteNonQuery();
				}
			}
			finally
			{
				if (wasClosed)
					connection.Close();
			}
		}
	}
}
