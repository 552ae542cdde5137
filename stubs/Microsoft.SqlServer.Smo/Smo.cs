// Stand-in for SQL Server Management Objects (SMO): the server members 007 uses, done with T-SQL over System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
	public class ServerConnection
	{
		private readonly SqlConnection connection;

		public ServerConnection(SqlConnection sqlConnection)
		{
			connection = sqlConnection;
		}

		public SqlConnection SqlConnectionObject
		{
			get { return connection; }
		}

		/// <summary>Runs one command on the server's connection, opening it for the call.</summary>
		internal object Execute(string sql, params SqlParameter[] parameters)
		{
			bool wasClosed = connection.State == ConnectionState.Closed;
			if (wasClosed)
				connection.Open();
			try
			{
				using (SqlCommand cmd = new SqlCommand(sql, connection))
				{
					cmd.CommandTimeout = 0;
					cmd.Parameters.AddRange(parameters);
					return cmd.ExecuteScalar();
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

namespace Microsoft.SqlServer.Management.Smo
{
	using Microsoft.SqlServer.Management.Common;

	public class Server
	{
		private readonly ServerConnection connectionContext;
		private readonly Settings settings;

		public Server(ServerConnection serverConnection)
		{
			connectionContext = serverConnection;
			settings = new Settings(this);
		}

		public ServerConnection ConnectionContext
		{
			get { return connectionContext; }
		}

		public Settings Settings
		{
			get { return settings; }
		}

		/// <summary>Ends every other session that uses the database.</summary>
		public void KillAllProcesses(string databaseName)
		{
			connectionContext.Execute(
				"DECLARE @kill nvarchar(max); SET @kill = N''; " +
				"SELECT @kill = @kill + N'KILL ' + CONVERT(nvarchar(10), spid) + N';' FROM master.dbo.sysprocesses " +
				"WHERE dbid = DB_ID(@database) AND spid <> @@SPID; EXEC (@kill);",
				new SqlParameter("@database", databaseName));
		}
	}

	public class Settings
	{
		private readonly Server server;

		internal Settings(Server server)
		{
			this.server = server;
		}

		/// <summary>The instance's default backup folder, as the server's registry keeps it.</summary>
		public string BackupDirectory
		{
			get
			{
				return (string)server.ConnectionContext.Execute(
					"DECLARE @dir nvarchar(4000); EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', " +
					"N'Software\\Microsoft\\MSSQLServer\\MSSQLServer', N'BackupDirectory', @dir OUTPUT; SELECT @dir;");
			}
		}
	}
}
