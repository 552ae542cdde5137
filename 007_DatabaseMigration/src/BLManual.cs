/*
 * Runs SQL against SQL Server for a database-migration tool: checking whether a database name
 * exists, running scripts, reading table and column schema, and generic text-command queries that
 * return DataSets. All methods share one instance SqlConnection, cn, built from a static
 * connection string that the Connection setter replaces along with cn. Each method builds its own
 * SqlCommand and SqlDataAdapter, fills a DataSet, then closes cn if it is still open.
 * MigrateDatabase writes into a static DataSet exposed through Output, so its results pile up
 * across calls and across instances.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace DatabaseMigration
{
    public class BLManual
    {

        #region Data Layer

        /* Data Layer Start */
        private static string _connection = "Data Source=(local);Initial Catalog= master;Integrated Security=true;Connection Timeout = 60";
        /// <summary>
        /// Static, so every BLManual instance fills and reads this same DataSet.
        /// </summary>
        private static DataSet dsOutput = new DataSet();

        /// <summary>
        /// Write-only; it updates the static string and gives this instance a new SqlConnection,
        /// while other instances keep their own cn until they set it too.
        /// </summary>
        public string Connection
        {
            set
            {
                _connection = value;
                cn = new SqlConnection(_connection);
            }
        }

        // SqlConnection object
        SqlConnection cn = new SqlConnection(_connection);

        public DataSet Output
        {
            get { return dsOutput; }
        }
        #region this is used to CheckDuplicateDatabase
        public DataSet CheckDuplicateDatabase(string database)
        {
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            // Returns one row with a single "result" column holding the text 'true' or 'false',
            // not a boolean.
            cmd.CommandText = "if exists (Select * from master.dbo.sysdatabases where name=@database) select 'true' as result else select 'false' as result";
            // A null name is sent as DBNull, so the equality test matches no row and the result is
            // 'false'.
            cmd.Parameters.AddWithValue("@database", (object)database ?? DBNull.Value);
            cmd.CommandTimeout = 500;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(ds, "Databases");
            // Fill opens and closes a closed connection by itself, so this close only acts when cn
            // was already open beforehand.
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return ds;
        }
        #endregion

        #region this is used to MigrateDatabase
        public void MigrateDatabase(object script)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            // A null script throws a NullReferenceException here, before any SQL is sent.
            cmd.CommandText = script.ToString();
            cmd.CommandTimeout = 10000;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            // An empty script skips execution and adds nothing to Output.
            if (cmd.CommandText != "")
            {
                try
                {
                    // Rows go into the shared "Databases" table of dsOutput, so consecutive
                    // scripts that return rows add to the same table.
                    da.Fill(dsOutput, "Databases");
                    if (cn.State == ConnectionState.Open)
                    {
                        cn.Close();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        #endregion

        #region this is used for Manage Database
        public DataSet ManageProcess(string sp)
        {
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            // Overrides whatever the Connection setter gave cn, and the fixed master string stays
            // on cn for later calls on this instance.
            cn.ConnectionString = "Data Source=(local);Initial Catalog= master;Integrated Security=true;Connection Timeout = 60";
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sp;
            cmd.CommandTimeout = 500;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(ds, "Databases");
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return ds;
        }
        #endregion

        #region this is used to Get Old Database Columns
        public DataTable GetOldDatabaseColumns()
        {
            DataTable dt = new DataTable();
            cn.Open();
            // GetSchema needs an open connection, so cn is opened explicitly above; it returns one
            // row per column in the catalog named by the connection string.
            dt = cn.GetSchema("Columns");
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return dt;
        }
        #endregion

        public DataSet Fillds(DataSet ds)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cn;
            cmd.CommandTimeout = 10000;
            SqlDataAdapter da = new SqlDataAdapter();
            da.FillSchema(ds, SchemaType.Source);
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return ds;
        }
        public DataSet GetNewDatabaseColumns(string name)
        {

            // The parameter arrays below are parallel: index i in each describes the same
            // parameter, here only @Name as NVarChar(100) with name as its value.
            DPLayer dp = new DPLayer();
            //sp paramater list 
            string[] paramNames =
            {
                "@Name"
                 
            };
            //sp paramater types
            SqlDbType[] paramDTypes =
            {
                SqlDbType.NVarChar
            };
            //sp paramater size
            int[] paramSizes =
            {
                100,                        
            };
            //sp paramater value
            string SP = "GetNewDatabaseColumns";
            return dp.Get1(SP, "ErrorMessages", paramNames, paramDTypes, paramSizes, name);
        }
        #region this is used to Get Old Database Tables
        public DataTable GetOldDatabaseTables()
        {
            DataTable dt = new DataTable();
            cn.Open();
            // Lists the tables and views of the connected catalog, one row each.
            dt = cn.GetSchema("Tables");
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return dt;
        }
        #endregion
        //our generic get function
        public DataSet Get(string SP, string tableName)
        {
            //setting SqlCommand objec
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = SP;
            cmd.CommandTimeout = 500;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            // Only the first result set lands in tableName; any further sets get generated table
            // names in the same DataSet.
            da.Fill(ds, tableName);
            //close connection if open
            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
            }
            return ds;
        }

        //our generic get function
        public DataSet Get(string SP, string tableName, string[] paramNames, SqlDbType[] paramDTypes, int[] paramSizes, params object[] paramValues)
        {

            SqlCommand cmd = new SqlCommand();
            SqlParameter param;
            DataSet ds = new DataSet();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = SP;
            cmd.CommandTimeout = 500;
            // The loop count comes from paramValues, so paramNames, paramDTypes and paramSizes
            // each need at least that many entries or an IndexOutOfRangeException is thrown.
            for (int i = 0; i < paramValues.Length; i++)
            {
                // A size of 0 means no size is set; for example, sizes {100, 0} give an NVarChar
                // of 100 for the first parameter and an unsized second one.
                if (paramSizes[i] == 0)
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

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(ds, tableName);

            if (cn.State == ConnectionState.Open)
            {
                cn.Close();
                // Only in the case where cn was left open is it also disposed.
                cn.Dispose();
            }

            return ds;
        }
        /* Data Layer End */
        #endregion

    }
}
