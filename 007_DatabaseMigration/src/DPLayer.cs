/*
 * Runs stored procedures against a local SQL Server and returns their results as a DataSet. Get
 * and its parameterized overload use the first connection string, and Get1 and its overload are
 * the same code pointed at the second one, which names a different catalog. Each call builds its
 * own connection, command and adapter, sets a 500-second command timeout, and fills one named
 * table in a new DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace DatabaseMigration
{
	public class DPLayer
	{
		private static string connectionString = "Data Source=(local);Initial Catalog= bug;Integrated Security=true;Connection Timeout = 500" ;
		private static string connectionString1 = "Data Source=(local); Initial Catalog= theme;Integrated Security=true;Connection Timeout = 500" ;
		/// <summary>
		/// Only the first connection string is exposed here; the second is reached solely through
		/// Get1.
		/// </summary>
		public static string getConnectionString()
		{
				return connectionString;				
		}
		public DataSet Get(string SP, string tableName)
		{
			SqlConnection con = new SqlConnection(connectionString);
			SqlCommand cmd = new SqlCommand();
			DataSet ds = new DataSet();
			cmd.Connection = con;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = SP;
			cmd.CommandTimeout=500;
			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.SelectCommand = cmd;
			// Fill opens the closed connection itself for the query and closes it again
			// afterwards, so no explicit Open is needed; an exception from the procedure reaches
			// the caller.
			adapter.Fill(ds, tableName);

			if(con.State == ConnectionState.Open)
			{
				con.Close();
			}

			return ds;
		}

		public DataSet Get1(string SP, string tableName)
		{
			SqlConnection con = new SqlConnection(connectionString1);
			SqlCommand cmd = new SqlCommand();
			DataSet ds = new DataSet();
			cmd.Connection = con;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = SP;
			cmd.CommandTimeout=500;
			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.SelectCommand = cmd;
			adapter.Fill(ds, tableName);
			
			if(con.State == ConnectionState.Open)
			{
				con.Close();
			}
			
			return ds;
		}
		/// <summary>
		/// paramNames, paramDTypes and paramSizes are read in step with paramValues, one entry per
		/// value, so each must be at least as long as paramValues or an IndexOutOfRangeException is
		/// thrown; with no values no parameters are added.
		/// </summary>
		public DataSet Get(string SP, string tableName, string[] paramNames, SqlDbType[] paramDTypes, Int32[] paramSizes, params object[] paramValues)
		{
			SqlConnection con = new SqlConnection(connectionString);
			SqlCommand cmd = new SqlCommand();
			DataSet ds = new DataSet();
			SqlParameter param;

			cmd.Connection = con;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = SP;
			cmd.CommandTimeout=500;
			
			for(int i = 0; i< paramValues.Length; i++)
			{
				// A size of zero creates the parameter without a size, e.g. sizes {0, 50} with
				// types Int and VarChar give a plain Int parameter and a VarChar parameter of size
				// 50.
				if(paramSizes[i] == 0)
				{
					param = cmd.Parameters.Add(new SqlParameter(paramNames[i], paramDTypes[i]));
					param.Value = paramValues[i];
				}
				else
				{
					param = cmd.Parameters.Add(new SqlParameter(paramNames[i], paramDTypes[i], paramSizes[i]));
					param.Value = paramValues[i];
				}
			}

			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.SelectCommand = cmd;
			adapter.Fill(ds, tableName);

			if(con.State == ConnectionState.Open)
			{
				con.Close();
				con.Dispose();
			}

			return ds;
		}

		public DataSet Get1(string SP, string tableName, string[] paramNames, SqlDbType[] paramDTypes, Int32[] paramSizes, params object[] paramValues)
		{
			SqlConnection con = new SqlConnection(connectionString1);
			SqlCommand cmd = new SqlCommand();
			DataSet ds = new DataSet();
			SqlParameter param;
			
			cmd.Connection = con;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = SP;
			cmd.CommandTimeout=500;
			
			for(int i = 0; i< paramValues.Length; i++)
			{
				if(paramSizes[i] == 0)
				{
					param = cmd.Parameters.Add(new SqlParameter(paramNames[i], paramDTypes[i]));
					param.Value = paramValues[i];
				}
				else
				{
					param = cmd.Parameters.Add(new SqlParameter(paramNames[i], paramDTypes[i], paramSizes[i]));
					param.Value = paramValues[i];
				}
			}
			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.SelectCommand = cmd;
			adapter.Fill(ds, tableName);
			
			if(con.State == ConnectionState.Open)
			{
				con.Close();
				con.Dispose();
			}
			
			return ds;
		}

		public void test()
		{

			string[] restrictions=new string[4]; 
			restrictions[2] = "Example"; 

			SqlConnection d1 = new SqlConnection(connectionString);
			d1.Open();
			// GetSchema needs an open connection, which is why Open is called first.
			DataTable table = d1.GetSchema("Columns");
		}
	}
}
