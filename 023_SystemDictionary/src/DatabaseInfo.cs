/*
 * Static fields share one set of database connection values across the whole process; creating an
 * instance stores nothing.
 */
using System;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for DatabaseInfo.
	/// </summary>
	public class DatabaseInfo
	{
		public static String ServerName;
		public static String DBName;
		public static String IntegratedSecurity;
		public static String UName;
		public static String PSWD;
		public DatabaseInfo()
		{
		}
	}
}
