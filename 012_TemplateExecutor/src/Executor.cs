/*
 * Generates build and database output from a template folder and a list of tagged code strings.
 * Execute stores the server settings from executorSettings in fields and makes sure the output
 * folder exists. It then calls GenerateFactory, which copies the template's Refs and Resources
 * files into that folder and reads Factory.txd into comma-separated entries. For each entry it
 * collects the matching code strings, then compiles them into an exe or dll, runs them as SQL
 * Server scripts, or both. DeployToMsSqlServer reads the fields that Execute set, so Execute must
 * run first. Failures come back as CompilationErrorCollection items and are not thrown, except a
 * canceled migration.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using DatabaseMigration;
using FactoriesCommon;

namespace TemplateExecutor
{
	/// <summary>
	/// Holds the connection settings between Execute and DeployToMsSqlServer, so one instance
	/// carries the state of one run.
	/// </summary>
	[Serializable]
	public class Executor
	{
		private string database;
		/// <summary>
		/// Set by Execute from executorSettings[0] and used as the SQL Server data source.
		/// </summary>
		private string servername;
		private string integratedSecurity;
		private string uName;
		private string pswd;
		/// <summary>
		/// Target database name that is handed to DataMigrateForm; it does not appear in the
		/// connection string, which always opens master.
		/// </summary>
		private string dataBaseName="";
		public Executor()
		{
		}
		/// <summary>
		/// executorSettings is read by position: 0 server, 1 database, 2 integrated security, 3
		/// user, 4 password, 5 output path. This is the same row order GetParams builds.
		/// </summary>
		public CompilationErrorCollection Execute(ArrayList[] factorySettings, ArrayList templateSettings, ArrayList executorSettings, ArrayList code, string factoryName, string templatePath)
		{
			database=database;
			servername=(string)executorSettings[0];
			dataBaseName= (string) executorSettings[1];
			// Lowercasing lets "True" or "TRUE" match the "true" test in DeployToMsSqlServer.
			integratedSecurity=executorSettings[2].ToString().ToLower();
			uName=(string)executorSettings[3];
			pswd=(string)executorSettings[4];
			// genPath is later joined directly to file names, so it must end with a path
			// separator, as the GetParams default does.
			string genPath=executorSettings[5].ToString();
			if(!Directory.Exists(genPath))
			{
				Directory.CreateDirectory(genPath);
			}
			return GenerateFactory(genPath, code, factoryName, templatePath);
		}
		/// <summary>
		/// Builds the editable settings table, one row per value Execute reads, in that same order.
		/// </summary>
		public DataTable GetParams()
		{
			DataTable dt=new DataTable();
			DataColumn dcin=new DataColumn("Field Name");
			DataColumn dctype=new DataColumn("Type");
			DataColumn dcclass=new DataColumn("Class");
			DataColumn dcsize=new DataColumn("Size");
			DataColumn dcdef=new DataColumn("Default");

			// With AllowDBNull off, these DefaultValues fill Type, Class and Size for rows added
			// without them.
			dctype.AllowDBNull=false;
			dctype.DefaultValue="String";
			dcclass.AllowDBNull=false;
			dcclass.DefaultValue="Ordinary";
			dcsize.AllowDBNull=false;
			dcsize.DefaultValue=0;
			
			
			dt.Columns.Add(dcin);
			dt.Columns.Add(dctype);
			dt.Columns.Add(dcclass);
			dt.Columns.Add(dcsize);
			dt.Columns.Add(dcdef);

			DataRow dr=dt.NewRow();
			dr[0]="Server";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]=@".\HAKAYASTUDIO";
			dt.Rows.Add(dr);
			
			dr=dt.NewRow();
			dr[0]="Database";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Test";
			dt.Rows.Add(dr);
			
			dr=dt.NewRow();
			dr[0]="Integrated Security";
			dr[1]="Bit";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="true";
			dt.Rows.Add(dr);
			
			dr=dt.NewRow();
			dr[0]="User Name";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="";
			dt.Rows.Add(dr);
			dr=dt.NewRow();
			dr[0]="Password";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="";
			dt.Rows.Add(dr);
			// Numbering starts at 1. If Project1 and Project2 exist, CheckPath creates Project3
			// and leaves c at 3.
			int c=1;
			dr=dt.NewRow();
			dr[0]="Path";
			dr[1]="FolderPath";
			dr[2]="Ordinary";
			dr[3]="20";
			// Creates the first free ProjectN folder as a side effect, so just building the
			// defaults creates a directory. The separator lets Execute append file names.
			dr[4]=CheckPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\DalrorenStudio\\",ref c)+"\\";
			dt.Rows.Add(dr);
			return dt;
		}
		/// <summary>
		/// Recursively raises c until path+"Project"+c does not exist, then creates that folder and
		/// returns it without a trailing separator.
		/// </summary>
		private string CheckPath(string path,ref int c)
		{
			if(!Directory.Exists(path+"Project"+c.ToString()))
			{
				Directory.CreateDirectory(path+"Project"+c.ToString());
				return path+"Project"+c.ToString();
			}
			else
			{
				c++;
				return CheckPath(path,ref c);
			}
		}
		public CompilationErrorCollection GenerateFactory(string genPath, ArrayList code, string factoryName, string templatePath)
		{
			CompilationErrorCollection cec = new CompilationErrorCollection();

			//Getting Refs
			string[] code1 = null;
			// Both Refs and Resources must exist under templatePath, because Directory.GetFiles
			// throws on a missing directory.
			string refPath=templatePath+@"\Refs";
			string[] refsFilesNames=Directory.GetFiles(refPath);
			
			//Copying Template Files
			string txdPath=templatePath+@"\Factory.txd";
			string txdText="";
			StreamReader sr = File.OpenText (txdPath);
			try
			{
				txdText = sr.ReadToEnd ();
			}
			finally 
			{
				if (sr != null) sr.Dispose ();
			}
			// Copies overwrite older files. GenerateFactoryExe references these copies in genPath,
			// so this step has to come before any compile.
			foreach(string xrfs in refsFilesNames)
				File.Copy(xrfs,genPath+Path.GetFileName(xrfs),true);

			string resPath=templatePath+@"\Resources";
			string[] resourceNames=Directory.GetFiles(resPath);
			foreach(string xres in resourceNames)
				File.Copy(xres,genPath+Path.GetFileName(xres),true);
			
			//Factory coding
			string[] txdEntries = txdText.Split (new Char [] {'#'});
			foreach (string entry in txdEntries)
			{
				int code1Count=0;
				// The first pass only counts matches to size code1, and the second pass fills it.
				// Each code string needs two '#' marks around a tag. The part after the tag's
				// first dot is compared case-insensitively with the entry's tag, so
				// "#Sql.Tables#..." matches an entry whose tag is "tables". If there is no dot,
				// IndexOf returns -1 and the whole tag is compared.
				for (int i=0;i<code.Count;i++)
				{
					string x = (string)code[i];
					int ind1=x.IndexOf("#",0);
					int ind2=x.IndexOf("#",ind1+1);
					string x1=x.Substring(ind1+1,ind2-ind1-1);
					int ind3=x1.IndexOf(".",0);
					string x2=x1.Substring(ind3+1,x1.Length-ind3-1);
					if(x2.ToLower()==entry.Split(',')[0].ToLower())
						code1Count++;
				}
				code1=new string[code1Count];
				int code1Counter=0;
				for (int i=0;i<code.Count;i++)
				{
					string x = (string)code[i];
					int ind1=x.IndexOf("#",0);
					int ind2=x.IndexOf("#",ind1+1);
					string x1=x.Substring(ind1+1,ind2-ind1-1);
					int ind3=x1.IndexOf(".",0);
					string x2=x1.Substring(ind3+1,x1.Length-ind3-1);
					if(x2.ToLower()==entry.Split(',')[0].ToLower())
					{
						code1[code1Counter]=(string)code[i];
						code1Counter++;
					}
				}
				// Only "exe" and "dll" compile anything. The deploy switch below runs
				// independently, so one entry can both compile and deploy.
				switch (entry.Split(',')[1].ToLower().Trim())
				{
					case "exe":
						cec.Add(GenerateFactoryExe(code1,genPath,entry.Split(',')[2].ToLower().Trim(),true,refsFilesNames));
						break;
					
					case "dll":
						cec.Add(GenerateFactoryExe(code1,genPath,entry.Split(',')[2].ToLower().Trim(),false,refsFilesNames));
						break;
					case "":
						break;
					default:
						break;
				}
				switch (entry.Split(',')[3].ToLower().Trim())
				{
					case "copy":
						break;
					
					// The same code1 strings selected for compiling are sent to SQL Server as
					// scripts.
					case "mssql":
						cec.Add(DeployToMsSqlServer(code1,genPath,entry.Split(',')[2].ToLower().Trim()));
						break;
					case "":
						break;
					default:
						break;
				}
			}
			return cec;
		}
		
		/// <summary>
		/// Compiles all given sources as one batch into genPath+filename plus .exe or .dll.
		/// </summary>
		public CompilationErrorCollection GenerateFactoryExe(string[] files, string genPath, string filename, bool isExe, string[] refs)
		{
			//Compiling Code
			string fileEx="";
			if(isExe)
				fileEx=".exe";
			else
				fileEx=".dll";
			CSharpCodeProvider codeProvider = new CSharpCodeProvider();
			ICodeCompiler compiler=codeProvider.CreateCompiler();
			System.CodeDom.Compiler.CompilerParameters parameters=new CompilerParameters();
			// Changes the current directory for the whole process. Relative file names such as
			// logo.ico in the compiler options are then resolved from the application folder.
			Environment.CurrentDirectory=AppDomain.CurrentDomain.BaseDirectory;
			// Only an exe gets the winexe target; a dll keeps the library target GenerateExecutable gives.
			if(isExe)
				parameters.CompilerOptions="/target:winexe /win32icon:logo.ico";
			parameters.GenerateExecutable=isExe;
			parameters.GenerateInMemory=true;
			parameters.OutputAssembly=genPath+filename+fileEx;
			parameters.ReferencedAssemblies.Add("System.dll");
			parameters.ReferencedAssemblies.Add("System.Data.dll");
			parameters.ReferencedAssemblies.Add("System.Drawing.dll");
			parameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			parameters.ReferencedAssemblies.Add("System.Xml.dll");
			parameters.ReferencedAssemblies.Add(Application.StartupPath+"\\ProgressForms.dll");
			parameters.ReferencedAssemblies.Add(Application.StartupPath+"\\FactoriesCommon.dll");
			parameters.ReferencedAssemblies.Add(Application.StartupPath+"\\SpritesLibrary.dll");
			// These point at the Refs copies in genPath, not at the template folder.
			foreach(string xrfs in refs)
				parameters.ReferencedAssemblies.Add(genPath+Path.GetFileName(xrfs));
			
			
			CompilerResults results = compiler.CompileAssemblyFromSourceBatch(parameters, files);
			CompilationErrorCollection cec=new CompilationErrorCollection();
			cec.Clear();
			// Warnings alone yield an empty collection. Once any error exists, every entry in
			// Errors is copied, warnings included.
			if(results.Errors.HasErrors)
			{
				foreach(CompilerError error in results.Errors)
				{
					CompilationError ce=new CompilationError();
					ce.ErrorText=error.ErrorText ;
					cec.Add(ce);
				}
			}
			return cec;
		}

		/// <summary>
		/// Always connects to master with the stored settings and lets DataMigrateForm decide
		/// whether to migrate first.
		/// </summary>
		public CompilationErrorCollection DeployToMsSqlServer(string[] files, string genPath, string dbname)
		{
			CompilationErrorCollection cec=new CompilationErrorCollection();
			string conString;
			if(integratedSecurity=="true")
				conString="Data Source=" + servername + 
					";Initial Catalog= master;Integrated Security=true;Connection Timeout = 60";
			else
				conString="Data Source=" + servername + 
					";Initial Catalog= master ;User ID = " + uName + ";Password = " + pswd + ";Connection Timeout = 60";
			SqlConnection sqlConn=new SqlConnection(conString);
			DataMigrateForm dmf = new DataMigrateForm(conString);
			dmf.Database=dataBaseName;
			dmf.Path=genPath ;
			// "Canceled" throws past GenerateFactory to its caller. "Closed" replaces the first
			// script with "Use master;", so that script's own text is not run. Any other result
			// leaves files untouched.
			switch (dmf.CheckToMigrateDatabase(conString,dataBaseName))
			{
				case "Canceled":
					throw new Exception("Migration database process canceled..");
				case "Closed":
					if(files.Length>0)
						files[0]="Use master;";
					break;
				case "NotConnected":
					break;
			}
			
			string eim="";
			try
			{
				foreach (string xfile in files)
				{
					// Lines holding only GO, with zero to three leading spaces and CRLF on both
					// sides, become 'Ч' markers and are then split into separate batches. For
					// example, "A\r\nGO\r\nB" runs as "A" and then "B". A GO without CRLF on both
					// sides stays in the batch text.
					string file0 =xfile.Replace("\r\nGO\r\n","Ч");
					file0 =file0.Replace("\r\n GO\r\n","Ч");
					file0 =file0.Replace("\r\n  GO\r\n","Ч");
					file0 =file0.Replace("\r\n   GO\r\n","Ч");
					file0 =file0.Replace("DATEPART('Year'","DATEPART(Year");
					string[] file = file0.Split(new Char [] {'Ч'}) ;
					foreach (string file1 in file)
					{
						// Skips the empty pieces left by leading, trailing or adjacent GO lines.
						if(file1.Trim().Length==0)
							continue;
						eim=file1;
						DataSet ds = new DataSet();
						SqlCommand cmd = new SqlCommand();
						cmd.Connection=sqlConn;
						cmd.CommandType=CommandType.Text;
						cmd.CommandText=file1;
						// A timeout of 0 removes the command time limit. Fill is used only to
						// execute the batch, and the DataSet is discarded.
						cmd.CommandTimeout=0;
						SqlDataAdapter adp = new SqlDataAdapter(cmd);
						// The connection opens on the first non-empty batch and stays open across
						// all later batches and files.
						if(sqlConn.State==ConnectionState.Closed)
							sqlConn.Open();
						adp.Fill(ds);
					}
				}
			}
				
			catch(Exception ex)
			{
				// The first failing batch stops all remaining batches and files, and only its
				// message is recorded.
				CompilationError ce=new CompilationError();
				ce.ErrorText=ex.Message;
				cec.Add(ce);
			}
			if(sqlConn.State==ConnectionState.Open)
				sqlConn.Close();
			return cec;
		}
		/// <summary>
		/// Runs scripts against a Jet .mdb file named dbname in genPath, executing each
		/// ';'-separated piece as a separate command.
		/// </summary>
		public CompilationErrorCollection DeployToMsAccess(string[] files, string genPath, string dbname)
		{
			CompilationErrorCollection cec=new CompilationErrorCollection();
			// The sort compares whole strings, and each string starts with its '#' tag, so the tag
			// text decides execution order.
			Array.Sort(files);
			int n;
			string conString="Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + genPath + dbname + ".mdb";
			OleDbConnection oleConn=new OleDbConnection(conString);
			string eim="";
			try
			{
				foreach (string xfile in files)
				{
					string file0 =xfile;
					int ind1=file0.IndexOf("#",0);
					int ind2=file0.IndexOf("#",ind1+1);
					string file1=file0.Substring(ind1+1,ind2-ind1-1);
					file0 =file0.Remove(0,file1.Length+6);
					string[] file = file0.Split(new Char [] {';'}) ;
					foreach (string file2 in file)
					{
						eim=file2;
						OleDbCommand cmd = new OleDbCommand();
						cmd.Connection=oleConn;
						cmd.CommandType=CommandType.Text;
						cmd.CommandText=file2;
						// OleDb command timeouts are in seconds.
						cmd.CommandTimeout=500;
						if(oleConn.State==ConnectionState.Closed)
							oleConn.Open();
						n=cmd.ExecuteNonQuery();
					}
				}

			
			}
			catch(Exception ex)
			{
				// As with SQL Server, one failure ends the whole run and leaves a single error.
				CompilationError ce=new CompilationError();
				ce.ErrorText=ex.Message;
				cec.Add(ce);
			}
			if(oleConn.State==ConnectionState.Open)
				oleConn.Close();
			return cec;
		}
	}
}
