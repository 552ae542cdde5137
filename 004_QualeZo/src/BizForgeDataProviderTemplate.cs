/*
 * Emits the C# source of a data-access class, DPLayer in namespace DataAccessProvider, holding a
 * connection string field and two Get overloads that run a stored procedure and fill a DataSet.
 * Each constructor builds SysDic through CaltaVio.FactorySystemDictionary, and both generators
 * read their connection details from SysDic.TemplateSettings. Run writes DataProvider.cs under a
 * given folder through a WorkSpace. RunExe writes into an EXEWorkSpace and returns its OutputCode,
 * or an error list if anything throws. Both pass the same strings to their writers, so a change to
 * one template has to be repeated in the other.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ProgressForms;
using CodeModifierLib;
namespace QualeZo
{
	public class BizForgeDataProviderTemplate
	{
		/// <summary>
		/// Set by whichever constructor ran. In TemplateSettings, index 0 follows Data Source, 1
		/// follows Initial Catalog, 2 picks the authentication branch, and 3 and 4 are the user ID
		/// and password.
		/// </summary>
		CaltaVio.SystemDic                  SysDic                     ;
		SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Kept alongside treeView, but the shown code only passes it to GetSysDic in the
		/// constructors.
		/// </summary>
		ArrayList[] factorySettingsData;
		/// <summary>
		/// The three constructors differ only in which GetSysDic overload builds SysDic; this one
		/// passes just the tree view and factory settings.
		/// </summary>
		public BizForgeDataProviderTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData); 
		}
		/// <summary>
		/// Adds the template settings and progress form to the GetSysDic call.
		/// </summary>
		public BizForgeDataProviderTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm); 
		}
		/// <summary>
		/// Adds project info and executor settings on top of the previous overload's arguments.
		/// </summary>
		public BizForgeDataProviderTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData); 
		}
		/// <summary>
		/// Backslashes are doubled before quotes are escaped. In the other order the backslash
		/// added before a quote would itself be doubled, giving \\" and ending the literal early.
		/// For example, .\SQL"X becomes .\\SQL\"X.
		/// </summary>
		private static string EscapeLiteral(string value)
		{
			return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}
		public void Run(string generation_path_to_go)
		{
			// A separator is always appended, so the caller passes the folder without a trailing
			// backslash: C:\out gives C:\out\DataProvider.cs, while C:\out\ would give a doubled
			// separator.
			generation_path_to_go+="\\";
			WorkSpace WF = new WorkSpace(generation_path_to_go+"DataProvider.cs");
			WF.Write("using System;\r\n");
			WF.Write("using System.Data;\r\n");
			WF.Write("using System.Data.SqlClient;\r\n");
			WF.Write("using System.Windows.Forms;\r\n");
			WF.Write("namespace DataAccessProvider\r\n");
			WF.Write("{\r\n");
			WF.Write("\tpublic class DPLayer\r\n");
			WF.Write("\t{\r\n");
			// The comparison ignores case, so True and TRUE select integrated security. Any other
			// value, such as yes or an empty string, falls to the user ID and password branch.
			if(SysDic.TemplateSettings[2].ToString().ToLower()=="true")
			{
				WF.Write("\t\tprivate string connectionString = \"Data Source=");
				// The setting values go through EvaluateWrite, while the fixed text goes through
				// Write. The values are placed inside a C# string literal, so backslashes and
				// quotes in them are escaped first.
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[0].ToString()));
				WF.Write(";Initial Catalog=");
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[1].ToString()));
				// Closes the literal and the field. The result reads, for example: private string
				// connectionString = "Data Source=srv;Initial Catalog=db;Integrated
				// Security=true;Connection Timeout = 500"; where the timeout is in seconds.
				WF.Write(";Integrated Security=true;Connection Timeout = 500\";\r\n");
			}
			else
			{
				//put the sql username and password here
				WF.Write("\r\n\t\tprivate string connectionString = \"Data Source=");
				// This branch's text starts with a line break, so the field lands one line lower
				// than in the integrated-security branch.
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[0].ToString()));
				WF.Write(";Initial Catalog=");
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[1].ToString()));
				WF.Write(";User ID = ");
				// Index 3 becomes the User ID and index 4 the Password. Both are written into the
				// generated source as part of the string literal.
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[3].ToString()));
				WF.Write(";Password = ");
				WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[4].ToString()));
				WF.Write(";Connection Timeout = 500\";\r\n");
			}
			// The first Get overload takes no parameters. The generated method catches any
			// exception, shows its message in a MessageBox, and still returns the DataSet, which
			// may then be empty.
			WF.Write("\r\n\t\tpublic DataSet Get(string SP, string tableName)\r\n");
			WF.Write("\t\t{\r\n");
			WF.Write("\t\t\tSqlConnection cn = new SqlConnection(connectionString);\r\n");
			WF.Write("\t\t\tSqlCommand cm = new SqlCommand();\r\n");
			WF.Write("\t\t\tDataSet ds = new DataSet();\r\n");
			WF.Write("\t\t\tcm.Connection = cn;\r\n");
			WF.Write("\t\t\tcm.CommandType = CommandType.StoredProcedure;\r\n");
			WF.Write("\t\t\tcm.CommandText = SP;\r\n");
			WF.Write("\t\t\tcm.CommandTimeout = 500;\r\n");
			WF.Write("\t\t\tSqlDataAdapter da = new SqlDataAdapter();\r\n");
			WF.Write("\t\t\tda.SelectCommand = cm;\r\n");
			WF.Write("\t\t\ttry\r\n");
			WF.Write("            {\r\n");
			WF.Write("\r\n");
			// SqlDataAdapter.Fill opens a closed connection and closes it again itself. The
			// explicit Close that follows only runs when Fill succeeds and the connection is still
			// open.
			WF.Write("                da.Fill(ds, tableName);\r\n");
			WF.Write("                if (cn.State == ConnectionState.Open)\r\n");
			WF.Write("                {\r\n");
			WF.Write("                    cn.Close();\r\n");
			WF.Write("                }\r\n");
			WF.Write("            }\r\n");
			WF.Write("            catch (Exception  ex)\r\n");
			WF.Write("            {\r\n");
			WF.Write("                MessageBox.Show(ex.Message );\r\n");
			WF.Write("            }\r\n");
			WF.Write("            return ds;\r\n");
			WF.Write("\t\t}\r\n");
			// This tab string runs straight into the two tabs of the next write, so the second Get
			// signature gets four tabs of indentation.
			WF.Write("\t\t");
			WF.Write("\t\tpublic DataSet Get(string SP, string tableName,string[] paramNames,SqlDbType[] paramDTypes,int[] paramSizes,params object[] paramValues)\r\n");
			WF.Write("\t\t{\r\n");
			WF.Write("\t\t\tSqlConnection cn = new SqlConnection(connectionString);\r\n");
			WF.Write("\t\t\tSqlCommand cm = new SqlCommand();\r\n");
			WF.Write("\t\t\tSqlParameter param;\r\n");
			WF.Write("\t\t\tDataSet ds = new DataSet();\r\n");
			WF.Write("\t\t\tcm.Connection = cn;\r\n");
			WF.Write("\t\t\tcm.CommandType = CommandType.StoredProcedure;\r\n");
			WF.Write("\t\t\tcm.CommandText = SP;\r\n");
			WF.Write("\t\t\tcm.CommandTimeout = 500;\r\n");
			// The generated loop is driven by paramValues.Length, so paramNames, paramDTypes and
			// paramSizes must each have at least that many entries, or the generated code throws
			// an IndexOutOfRangeException.
			WF.Write("\t\t\tfor (int i = 0; i < paramValues.Length; i++)\r\n");
			WF.Write("\t\t\t{\r\n");
			// In the generated code, a size of 0 selects the SqlParameter constructor without a
			// size, as for an Int type. Any other size, such as 50 for an NVarChar, is passed
			// through.
			WF.Write("\t\t\t\tif (paramSizes[i] == 0)\r\n");
			WF.Write("\t\t\t\t{\r\n");
			WF.Write("\t\t\t\t\tparam = cm.Parameters.Add(new SqlParameter(paramNames[i],paramDTypes[i]));\r\n");
			WF.Write("\t\t\t\t\tparam.Value = paramValues[i];\r\n");
			WF.Write("\t\t\t\t}\r\n");
			WF.Write("\t\t\t\telse\r\n");
			WF.Write("\t\t\t\t{\r\n");
			WF.Write("\t\t\t\t\tparam = cm.Parameters.Add(new SqlParameter(paramNames[i],paramDTypes[i],paramSizes[i]));\r\n");
			WF.Write("\t\t\t\t\tparam.Value = paramValues[i];\r\n");
			WF.Write("\t\t\t\t}\r\n");
			WF.Write("\t\t\t}\r\n");
			WF.Write("\t\t\tSqlDataAdapter da = new SqlDataAdapter();\r\n");
			WF.Write("\t\t\tda.SelectCommand = cm;\r\n");
			WF.Write("\t\t\ttry\r\n");
			WF.Write("            {\r\n");
			WF.Write("\r\n");
			WF.Write("                da.Fill(ds, tableName);\r\n");
			WF.Write("                if (cn.State == ConnectionState.Open)\r\n");
			WF.Write("                {\r\n");
			WF.Write("                    cn.Close();\r\n");
			WF.Write("                }\r\n");
			WF.Write("            }\r\n");
			WF.Write("            catch (Exception  ex)\r\n");
			WF.Write("            {\r\n");
			WF.Write("                MessageBox.Show(ex.Message );\r\n");
			WF.Write("            }\r\n");
			WF.Write("\t\t\treturn ds;\r\n");
			WF.Write("\t\t}\r\n");
			WF.Write("\t");
			// These two writes close the DPLayer class and then the namespace, balancing the
			// braces opened at the top.
			WF.Write("\t}\r\n");
			WF.Write("}\r\n");
			// Called only after every write has been issued. An exception earlier in Run
			// propagates to the caller without reaching this line.
			WF.Close();
		}
		public ArrayList RunExe()
		{
			// Declared outside the try block so that OutputCode can be read after the block
			// completes.
			EXEWorkSpace WF = new EXEWorkSpace();
			try{
				// Takes the file name where Run takes a path built from the target folder.
				WF.StartNewWorkSpace("DataProvider.cs");
				WF.Write("using System;\r\n");
				WF.Write("using System.Data;\r\n");
				WF.Write("using System.Data.SqlClient;\r\n");
				WF.Write("using System.Windows.Forms;\r\n");
				WF.Write("namespace DataAccessProvider\r\n");
				WF.Write("{\r\n");
				WF.Write("\tpublic class DPLayer\r\n");
				WF.Write("\t{\r\n");
				// Same branch rule as in Run: the integrated-security string only when index 2
				// equals true, ignoring case.
				if(SysDic.TemplateSettings[2].ToString().ToLower()=="true")
				{
					WF.Write("\t\tprivate string connectionString = \"Data Source=");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[0].ToString()));
					WF.Write(";Initial Catalog=");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[1].ToString()));
					WF.Write(";Integrated Security=true;Connection Timeout = 500\";\r\n");
				}
				else
				{
					//put the sql username and password here
					WF.Write("\r\n\t\tprivate string connectionString = \"Data Source=");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[0].ToString()));
					WF.Write(";Initial Catalog=");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[1].ToString()));
					WF.Write(";User ID = ");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[3].ToString()));
					WF.Write(";Password = ");
					WF.EvaluateWrite(EscapeLiteral(SysDic.TemplateSettings[4].ToString()));
					WF.Write(";Connection Timeout = 500\";\r\n");
				}
				WF.Write("\r\n\t\tpublic DataSet Get(string SP, string tableName)\r\n");
				WF.Write("\t\t{\r\n");
				WF.Write("\t\t\tSqlConnection cn = new SqlConnection(connectionString);\r\n");
				WF.Write("\t\t\tSqlCommand cm = new SqlCommand();\r\n");
				WF.Write("\t\t\tDataSet ds = new DataSet();\r\n");
				WF.Write("\t\t\tcm.Connection = cn;\r\n");
				WF.Write("\t\t\tcm.CommandType = CommandType.StoredProcedure;\r\n");
				WF.Write("\t\t\tcm.CommandText = SP;\r\n");
				WF.Write("\t\t\tcm.CommandTimeout = 500;\r\n");
				WF.Write("\t\t\tSqlDataAdapter da = new SqlDataAdapter();\r\n");
				WF.Write("\t\t\tda.SelectCommand = cm;\r\n");
				WF.Write("\t\t\ttry\r\n");
				WF.Write("            {\r\n");
				WF.Write("\r\n");
				WF.Write("                da.Fill(ds, tableName);\r\n");
				WF.Write("                if (cn.State == ConnectionState.Open)\r\n");
				WF.Write("                {\r\n");
				WF.Write("                    cn.Close();\r\n");
				WF.Write("                }\r\n");
				WF.Write("            }\r\n");
				WF.Write("            catch (Exception  ex)\r\n");
				WF.Write("            {\r\n");
				WF.Write("                MessageBox.Show(ex.Message );\r\n");
				WF.Write("            }\r\n");
				WF.Write("            return ds;\r\n");
				WF.Write("\t\t}\r\n");
				WF.Write("\t\t");
				WF.Write("\t\tpublic DataSet Get(string SP, string tableName,string[] paramNames,SqlDbType[] paramDTypes,int[] paramSizes,params object[] paramValues)\r\n");
				WF.Write("\t\t{\r\n");
				WF.Write("\t\t\tSqlConnection cn = new SqlConnection(connectionString);\r\n");
				WF.Write("\t\t\tSqlCommand cm = new SqlCommand();\r\n");
				WF.Write("\t\t\tSqlParameter param;\r\n");
				WF.Write("\t\t\tDataSet ds = new DataSet();\r\n");
				WF.Write("\t\t\tcm.Connection = cn;\r\n");
				WF.Write("\t\t\tcm.CommandType = CommandType.StoredProcedure;\r\n");
				WF.Write("\t\t\tcm.CommandText = SP;\r\n");
				WF.Write("\t\t\tcm.CommandTimeout = 500;\r\n");
				WF.Write("\t\t\tfor (int i = 0; i < paramValues.Length; i++)\r\n");
				WF.Write("\t\t\t{\r\n");
				WF.Write("\t\t\t\tif (paramSizes[i] == 0)\r\n");
				WF.Write("\t\t\t\t{\r\n");
				WF.Write("\t\t\t\t\tparam = cm.Parameters.Add(new SqlParameter(paramNames[i],paramDTypes[i]));\r\n");
				WF.Write("\t\t\t\t\tparam.Value = paramValues[i];\r\n");
				WF.Write("\t\t\t\t}\r\n");
				WF.Write("\t\t\t\telse\r\n");
				WF.Write("\t\t\t\t{\r\n");
				WF.Write("\t\t\t\t\tparam = cm.Parameters.Add(new SqlParameter(paramNames[i],paramDTypes[i],paramSizes[i]));\r\n");
				WF.Write("\t\t\t\t\tparam.Value = paramValues[i];\r\n");
				WF.Write("\t\t\t\t}\r\n");
				WF.Write("\t\t\t}\r\n");
				WF.Write("\t\t\tSqlDataAdapter da = new SqlDataAdapter();\r\n");
				WF.Write("\t\t\tda.SelectCommand = cm;\r\n");
				WF.Write("\t\t\ttry\r\n");
				WF.Write("            {\r\n");
				WF.Write("\r\n");
				WF.Write("                da.Fill(ds, tableName);\r\n");
				WF.Write("                if (cn.State == ConnectionState.Open)\r\n");
				WF.Write("                {\r\n");
				WF.Write("                    cn.Close();\r\n");
				WF.Write("                }\r\n");
				WF.Write("            }\r\n");
				WF.Write("            catch (Exception  ex)\r\n");
				WF.Write("            {\r\n");
				WF.Write("                MessageBox.Show(ex.Message );\r\n");
				WF.Write("            }\r\n");
				WF.Write("\t\t\treturn ds;\r\n");
				WF.Write("\t\t}\r\n");
				WF.Write("\t");
				WF.Write("\t}\r\n");
				WF.Write("}\r\n");
				// If this or any earlier write throws, control goes to the catch block, and
				// OutputCode is not returned.
				WF.Close();
			}
			catch(Exception exc)
			{
				ArrayList checkExc = new ArrayList();
				// The fixed marker is the first element, so a caller can tell a failure list from
				// generated output by checking it. The exception message follows at index 1 and
				// the stack trace at index 2.
				checkExc.Add("#$* Exception Occured *$#");
				checkExc.Add(exc.Message);
				checkExc.Add(exc.StackTrace);
				return checkExc;
			}
			// Reached only when every write and Close completed without throwing.
			return WF.OutputCode;
		}
	}
}
