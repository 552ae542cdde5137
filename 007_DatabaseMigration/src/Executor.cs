/*
 * Builds a T-SQL script that turns the schema held in dsOld into the one held in dsNew, where each
 * DataTable stands for a database table and each row for a column with Column_Name, Data_Type,
 * Character_Maximum_Length and Column_Default. MigrateData appends all statements to the NewScript
 * field, which nothing here clears, so repeated calls extend the same script.
 */
using System;
using System.Data;

namespace DatabaseMigration
{
	public class Executor
	{
		DataSet dsNew = new DataSet();
		DataSet dsOld = new DataSet();
		string NewScript = "";

		public Executor()
		{
			//Parameterless Constructor
		}
		public Executor(DataSet _dsNew, DataSet _dsOld)
		{
			dsNew = _dsNew;
			dsOld = _dsOld;
			SystemDictionary.SystemDic objSystemDic = new SystemDictionary.SystemDic();
		}
		public void MigrateData()
		{
			foreach(DataTable dtNew in dsNew.Tables)
			{
				if(dsOld.Tables.Contains(dtNew.TableName))
				{
					DataTable dtOld = dsOld.Tables[dtNew.TableName];
					foreach(DataRow drNew in dtNew.Rows)
					{
						// Rows.Contains and Rows.Find search by primary key, so each old table
						// needs its PrimaryKey set on Column_Name or a MissingPrimaryKeyException
						// is thrown; the new tables need the same for the drop loop below.
						if(dtOld.Rows.Contains(drNew["Column_Name"].ToString()))
						{
							DataRow drOld = dtOld.Rows.Find(drNew["Column_Name"].ToString());
							// Values are compared as strings and a DBNull becomes an empty string,
							// so two missing lengths or defaults count as equal.
							if((drOld["Data_Type"].ToString() != drNew["Data_Type"].ToString()) ||
								(drOld["Character_Maximum_Length"].ToString() != drNew["Character_Maximum_Length"].ToString()) ||
								(drNew["Column_Default"].ToString() != drOld["Column_Default"].ToString()))
							{
								NewScript += "\r\n Go \r\n";
							
								// A changed column is dropped and added again rather than altered
								// in place, so its stored values are not carried over.
								NewScript = NewScript + " ALTER  Table dbo.[" +  dtOld.TableName + "] DROP COLUMN " + drNew["Column_Name"].ToString() + " ALTER TABLE dbo.[" + dtOld.TableName + "]" + 
								"ADD " + drNew["Column_Name"].ToString() + " " + GetFieldType(drNew["Data_Type"].ToString(), drNew["Character_Maximum_Length"].ToString(), drNew["Column_Default"].ToString());
								}
						}
						else
						{
							NewScript = NewScript + " ALTER  Table dbo.[" + dtOld.TableName + "] Add " + drNew["Column_Name"].ToString() + " " +  GetFieldType(drNew["Data_Type"].ToString(), drNew["Character_Maximum_Length"].ToString(), drNew["Column_Default"].ToString());

						}
					}
					foreach(DataRow drOld in dtOld.Rows)
					{
						if(!dtNew.Rows.Contains(drOld["Column_Name"]))
							NewScript = NewScript + " ALTER  Table dbo.[" + dtOld.TableName + "] DROP COLUMN " + drOld["Column_Name"].ToString();

					}		
				}
				else
				{
					NewScript += "\r\n Go \r\n";
					
					// Each created table gets an extra bigint identity ID column as primary key
					// ahead of the listed columns.
					NewScript = NewScript + " CREATE TABLE [dbo].[" +  dtNew.TableName + "] ([ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY" ;
					foreach(DataRow drNew in dtNew.Rows)
						NewScript = NewScript + " ," + "[" + drNew["Column_Name"].ToString() + "] " + GetFieldType(drNew["Data_Type"].ToString(),drNew["Character_Maximum_Length"].ToString(), drNew["Column_Default"].ToString());

					NewScript += " ) ON [PRIMARY] \r\nGO\r\n";
				

				}
			}

			//Write script for Dropping Tables
			foreach(DataTable dtDrop in dsOld.Tables)
			{
				if(!dsNew.Tables.Contains(dtDrop.TableName))
					NewScript = NewScript + " Drop TABLE [dbo].["  + dtDrop.TableName + "]";
			}
		}

		/// <summary>
		/// Formats a column definition: ("varchar", "50", "") gives "varchar(50) Null" and ("int",
		/// "", "0") gives "int Not Null Default(0)".
		/// </summary>
		private string GetFieldType(string datatype, string maxLength, string defaultValue)
		{
			string FieldType = "";
			if(maxLength == "")
				FieldType += datatype;
			else
				FieldType += datatype + "(" + maxLength + ")";
			
			if(defaultValue == "")
				FieldType += " Null";
			else
				FieldType += " Not Null Default(" + defaultValue + ")";
			
			return FieldType;
		}
	}
}
