/*
 * Writes blocks of generated code to files and declares the one setting that needs. Each entry in
 * code names its file between its first two '#' characters. Execute first deletes every named file
 * in the folder given by executorSettings[0], then appends each entry's text to its file as
 * UTF-16, so entries that name the same file are joined in order. GetParams returns a one-row
 * table declaring that folder setting. Execute returns an empty error collection.
 */
using System;
using System.Collections;
using FactoriesCommon;

namespace TemplateExecutor
{
	[Serializable()]
	public class Executor
	{
		public Executor()
		{
		}

		public CompilationErrorCollection Execute(ArrayList[] factorySettings, ArrayList templateSettings, ArrayList executorSettings, ArrayList code, string factoryName, string templatePath)
		{
			CompilationErrorCollection er = new CompilationErrorCollection();
			System.IO.StreamWriter writer;

			for (int i = 0; i < code.Count; i++)
			{
				string tmpStr = (string)code[i];

				int start = tmpStr.IndexOf("#", 0);
				// An entry with fewer than two '#' gives a negative Substring length, which
				// throws.
				int end = tmpStr.IndexOf("#", start + 1);
				string file = tmpStr.Substring(start + 1, end - start - 1);

				// The folder and name are joined directly, so the folder must end with a
				// separator, as GetParams' default does.
				if (System.IO.File.Exists(executorSettings[0].ToString() + file))
					System.IO.File.Delete(executorSettings[0].ToString() + file);
			}

			for (int i = 0; i < code.Count; i++)
			{
				string tmpStr = (string)code[i];

				int start = tmpStr.IndexOf("#", 0);
				int end = tmpStr.IndexOf("#", start + 1);
				string file = tmpStr.Substring(start + 1, end - start - 1);

				writer = new System.IO.StreamWriter(executorSettings[0].ToString() + file, true, System.Text.Encoding.Unicode);

				try
				{
					// Drops file.Length + 6 characters from the start, e.g. 10 for "A.cs", so the
					// header must lead the entry.
					tmpStr = tmpStr.Remove(0, file.Length + 6);
					writer.Write(tmpStr);
				}
				finally 
				{
					if (writer != null)
						writer.Dispose();
				}
			}

			return er;
		}

		public System.Data.DataTable GetParams()
		{
			System.Data.DataTable ret = new System.Data.DataTable();

			System.Data.DataColumn c1 = new System.Data.DataColumn("Field Name");
			
			System.Data.DataColumn c2 = new System.Data.DataColumn("Type");
			c2.AllowDBNull = false;
			c2.DefaultValue = "String";

			System.Data.DataColumn c3 = new System.Data.DataColumn("Class");
			c3.AllowDBNull = false;
			c3.DefaultValue = "Ordinary";

			System.Data.DataColumn c4 = new System.Data.DataColumn("Size");
			c4.AllowDBNull = false;
			c4.DefaultValue = 0;

			System.Data.DataColumn c5 = new System.Data.DataColumn("Default");

			ret.Columns.Add(c1);
			ret.Columns.Add(c2);
			ret.Columns.Add(c3);
			ret.Columns.Add(c4);
			ret.Columns.Add(c5);
			
			System.Data.DataRow r = ret.NewRow();
			
			r[0] = "Path";
			r[1] = "FolderPath";
			r[2] = "Ordinary";
			r[3] = "20";
			r[4] = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DalrorenStudio\\";
			ret.Rows.Add(r);
			
			return ret;
		}
	}
}
