/*
 * Builds a solution folder from a template and writes generated code into it, merging with files
 * already there when asked. Execute hands off to PrepareDirectoryStructure, which copies the
 * template when needed and groups the code entries by the file name between their first two '#'
 * marks. For each file it either writes the file plus a copy under merge\, or runs
 * MakeFileComparison, which diffs the new text against the file on disk. CompareReports then keeps
 * the user's edits, treating the merge copy as the previous generated version. The fields
 * solutionName, masterFile and toWriteFile carry state between steps and must be set before
 * copyDirectory and CompareReports read them; failures come back as CompilationError entries.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Xml;
using System.IO;
using FactoriesCommon;
using DifferenceEngine;

namespace TemplateExecutor
{
	public class Executor
	{
		/// <summary>
		/// Diff precision passed to DiffEngine.ProcessDiff, set by MakeFileComparison before each
		/// merge.
		/// </summary>
		private DiffEngineLevel _level;
		/// <summary>
		/// executorSettings is read by position in the order of the GetParams rows: 0 solution
		/// name, 1 merge flag, 2 output folder, 3 override flag. The result holds the errors
		/// PrepareDirectoryStructure gathered.
		/// </summary>
		public CompilationErrorCollection Execute(ArrayList[] factorySettings, ArrayList templateSettings, ArrayList executorSettings, ArrayList code, string factoryName, string templatePath)
		{
			CompilationErrorCollection Temp = new CompilationErrorCollection();
		
			Temp.Add(PrepareDirectoryStructure (executorSettings[0].ToString (), templatePath,code,executorSettings));
			return Temp;
		}
		/// <summary>
		/// Turns any exception from one merge, including the wrapped message with stack trace from
		/// MergeTextDiff, into a CompilationError so the caller's loop goes on to the remaining
		/// files.
		/// </summary>
		private CompilationErrorCollection MakeFileComparison(string sourceCode,string dstName)
		{
			CompilationErrorCollection Temp = new CompilationErrorCollection();
			this._level = DiffEngineLevel.FastImperfect;
			this._level = DiffEngineLevel.Medium;
			// Only this last assignment counts, so every merge diffs at SlowPerfect.
			this._level = DiffEngineLevel.SlowPerfect;
			try
			{
				this.MergeTextDiff(sourceCode, dstName);
			}
			catch (Exception ex)
			{
				CompilationError cerCompiler = new CompilationError();
				cerCompiler.ErrorText=ex.Message;
				Temp.Add(cerCompiler);
			}
			return Temp;
		}
		/// <summary>
		/// sFile is the generated text, flagged true, and dFile the path of the file on disk,
		/// flagged false; they become source and destination in CompareReports.
		/// </summary>
		private void MergeTextDiff(string sFile,string dFile)
		{
			DiffList_TextFile source = null;
			DiffList_TextFile destination = null;
			try
			{
				source = new DiffList_TextFile(sFile, true);
				destination = new DiffList_TextFile(dFile, false);
			}
			catch (FileNotFoundException ex)
			{
				// If either list cannot be built the merge is skipped: no error is reported and
				// the file on disk stays as it was.
				return;
			}
			catch (Exception ex)
			{
				return;
			}
			try
			{
				Double elapsed = 0.0;
				DiffEngine diff = new DiffEngine();
				// ProcessDiff returns elapsed seconds; DiffReport then gives the spans in order,
				// each with a status, start indexes into both lists and a length.
				elapsed = diff.ProcessDiff(source, destination, this._level);
				ArrayList DiffLines = diff.DiffReport();
				this.CompareReports(source, destination, DiffLines, elapsed);
			}
			catch (Exception ex)
			{
				// The message, a blank line, a ***STACK*** marker and the stack trace all go into
				// one message, so the single ErrorText built in MakeFileComparison still shows
				// where it failed.
				string msg = string.Format("{0}{1}{1}***STACK***{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
				throw new Exception(msg, ex);
			}
		}

		/// <summary>
		/// Three-way merge: source is the new generated text, destination the file on disk, and
		/// masterFile the previous generated version.
		/// </summary>
		private void CompareReports(DiffList_TextFile source, DiffList_TextFile destination, ArrayList DiffLines, Double seconds)
		{
			int j;
			int i = 1;
			StringBuilder x= new StringBuilder();
			string mergeText = "";
			using (StreamReader sr = new StreamReader(this.masterFile))
			{
				mergeText = sr.ReadToEnd();
			}
			// Splitting on '\n' and dropping the last character of each non-empty piece strips the
			// '\r' of CRLF lines, the ending this method writes; a trailing newline leaves an
			// empty last piece.
			string[] mergeLines = mergeText.Split(new char[]{'\n'});
			for(int k=0;k<mergeLines.Length;k++)
			{
				if(mergeLines[k]!="")
				{
					mergeLines[k]=mergeLines[k].Remove(mergeLines[k].Length - 1, 1);
				}
			}
			try
			{
				foreach (DiffResultSpan drs in DiffLines)
				{
					switch (drs.Status)
					{
						case DiffResultSpanStatus.DeleteSource:
							for (j = 0; j < drs.Length; j++)
							{
                                
								// i counts lines of the merge copy already consumed. A generated line
								// the file lacks becomes a blank line when the merge copy has it (the
								// user deleted it); otherwise, and past its end, it is new and kept.
								if((i-1)>=mergeLines.Length)
								{
									x.Append(source.GetByIndex(drs.SourceIndex + j).Line+ "\r\n");
								}
									
								else if(mergeLines[i-1] == source.GetByIndex(drs.SourceIndex + j).Line)
								{
									x.Append("\r\n");
								}
								else
								{
									x.Append(source.GetByIndex(drs.SourceIndex + j).Line+ "\r\n");
								}
							}
							// i is not advanced here, so the next span compares against the same
							// merge-copy line.
							break;
						case DiffResultSpanStatus.NoChange:
							for (j = 0; j < drs.Length; j++)
							{
								// Both sides hold the same text in a NoChange span; the disk line
								// is taken only once i passes the generated line count.
								if((i-1)>=source.Count())
								{
									x.Append(destination.GetByIndex(drs.DestIndex + j).Line + "\r\n");
								}
								else
								{
									
                                    x.Append(source.GetByIndex(drs.SourceIndex + j).Line + "\r\n");
								}
								i++;
							}
							break;
						// Lines only on disk: one matching the merge copy came from the previous
						// generation and was dropped by the new one, so it becomes blank; a
						// non-matching line counts as user-added and is kept.
						case DiffResultSpanStatus.AddDestination:
							for (j = 0; j < drs.Length; j++)
							{
								if((i-1)>=mergeLines.Length)
								{
									x.Append(destination.GetByIndex(drs.DestIndex + j).Line + "\r\n");
								}
								else if(mergeLines[i-1] == destination.GetByIndex(drs.DestIndex + j).Line)
								{
									x.Append("\r\n");
								}
								else
								{
									x.Append(destination.GetByIndex(drs.DestIndex + j).Line + "\r\n");
								}
								i++;
							}
							break;
						case DiffResultSpanStatus.Replace:
							for (j = 0; j < drs.Length; j++)
							{
								// If the disk line still equals the merge copy it was never
								// edited, so the new line wins: merge 'int a=1;', disk 'int a=1;',
								// new 'int a=2;' gives 'int a=2;'. Had the disk line been 'int
								// a=5;', it is kept. The length check guards the index.
								if((i-1)<mergeLines.Length && mergeLines[i-1] == destination.GetByIndex(drs.DestIndex + j).Line)
								{
									
									x.Append(source.GetByIndex(drs.SourceIndex + j).Line +"\r\n");
								}
								else
								{
									x.Append(destination.GetByIndex(drs.DestIndex + j).Line +"\r\n");
								}
								i++;
							}
							break;
					}

				}
				// The merged text replaces both the file and its merge copy, so the next run
				// compares against this result.
				using (StreamWriter ss = new StreamWriter(
                    this.toWriteFile))
				{
					ss.Write(x.ToString());
				}
				using (StreamWriter ss = new StreamWriter(this.masterFile))
				{
					ss.Write(x.ToString());
				}
			} 
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Set first in PrepareDirectoryStructure; copyDirectory reads it to rename template
		/// entries.
		/// </summary>
		private string solutionName="";
		/// <summary>
		/// masterFile and toWriteFile are reassigned per code entry before MakeFileComparison runs,
		/// since CompareReports reads them instead of taking parameters.
		/// </summary>
		private string masterFile ="";
		private string toWriteFile="";
		private CompilationErrorCollection PrepareDirectoryStructure (string solutionName,string templatePath,ArrayList code,ArrayList executorSettings)
		{
			CompilationErrorCollection Temp = new CompilationErrorCollection();
			this.solutionName = solutionName;
			string Path = executorSettings[2].ToString ();
			// Template folder whose name is replaced by solutionName in copied entry names and
			// inside the .sln text.
			string srcPath= templatePath + "\\TemplateVs2003Solution" + "\\DalrorenStudioTestProject";
			string dstPath= Path + "\\" + solutionName;
			try
			{
				// The template is copied when override is set or the .sln is missing; the read
				// below relies on copyDirectory having renamed a template .sln to
				// solutionName.sln.
				if((executorSettings[3].ToString().ToLower() == "true") || !File.Exists (dstPath + "\\" + solutionName+".sln"))
				{
					
					this.copyDirectory (srcPath, dstPath);
					string line;
					using (StreamReader sr = new StreamReader (dstPath + "\\" + solutionName + ".sln"))
					{
						line = sr.ReadToEnd();			
					}
					line = line.Replace ("DalrorenStudioTestProject",solutionName);
					using (StreamWriter Writer = new StreamWriter (dstPath + "\\" + solutionName + ".sln"))
					{
						Writer.Write (line);
					}
				}
				// Joins entries aimed at the same file, compared case-insensitively: '#a.cs#X' and
				// '#A.cs#Y' become '#a.cs#X#A.cs#Y' in slot i, slot j is removed, and j-- keeps
				// the entry shifted into j from being skipped. An entry without two '#' makes
				// Substring throw, reported by the catch below.
				for(int i=0;i<code.Count;i++)
				{
					for (int j = i+1 ;j<code.Count;j++)
					{
						string temp =(string)code[i];
						int start = temp.IndexOf("#",0);
						int end = temp.IndexOf("#",start+1) ;
						string fileName = temp.Substring(start+1,end-start-1 );
						string tempOthers =(string)code[j];
						int startOthers = tempOthers.IndexOf("#",0);
						int endOthers = tempOthers.IndexOf("#",startOthers+1) ;
						string fileNameOthers = tempOthers.Substring(startOthers+1,endOthers-startOthers-1 );
						if(fileNameOthers.ToLower()==fileName.ToLower())
						{
							string tempCode=code[i].ToString();
							tempCode+=code[j].ToString();
							code[i]=tempCode;
							code.RemoveAt(j);
							j--;
						}
					}
				}
				ArrayList Files = new ArrayList ();
				for (int i=0;i<code.Count;i++)
				{
					string temp =(string)code[i];
					int start = temp.IndexOf("#",0);
					int end = temp.IndexOf("#",start+1) ;
					string fileName = temp.Substring(start+1,end-start-1 );
					Files.Add (fileName);
                    this.masterFile = dstPath + "\\" + solutionName + "\\merge\\"+fileName;
                    this.toWriteFile = dstPath + "\\" + solutionName +"\\"+ fileName;
					// Merging needs an existing file and the merge flag; database.sql is always
					// overwritten. The whole entry, '#name#' marker included, is what gets written
					// or diffed.
					if(File.Exists (dstPath + "\\" + solutionName + "\\"+fileName)
						&&
						executorSettings[1].ToString().ToLower()=="true" && fileName.ToLower()!="database.sql")
					{
						string sourceCode = code[i].ToString ();
						Temp.Add(MakeFileComparison(sourceCode, dstPath + "\\" + solutionName + "\\"+fileName));
						continue;
					}
					using (StreamWriter tempWriter = new StreamWriter (dstPath + "\\" + solutionName + "\\"+fileName ))
					{
						tempWriter.Write (code[i]);
					}
                    // The merge copy is the baseline the next merge run compares against.
                    using (StreamWriter tempWriter = new StreamWriter(dstPath + "\\" + solutionName + "\\merge\\" + fileName))
                    {
                        tempWriter.Write(code[i]);
                    }
				}

				XmlDocument doc = new XmlDocument ();
				doc.Load (dstPath + "\\" + solutionName + "\\"+solutionName+".csproj");
				XmlNodeList filesNodes = doc.GetElementsByTagName ("Files");
				// Without override, names already listed under the first child of the first Files
				// element are dropped, matched case-insensitively on the first attribute, so only
				// new files get registered.
				if(((executorSettings[3].ToString().ToLower() != "true")))
				{
					foreach(XmlNode tempNode in filesNodes[0].FirstChild.ChildNodes)
					{
						for(int i=0;i<Files.Count;i++)
						{
							if(tempNode.Attributes[0].Value.ToString().ToLower()==Files[i].ToString().ToLower())
							{
								Files.RemoveAt(i);
								break;
							}
						}

					}
				}
				foreach (string tempFile in Files)
				{
					// The extension is everything after the first '.', so 'Form1.cs' qualifies but
					// 'a.b.cs' yields 'b.cs' and is not added.
					int extensionStart = tempFile.IndexOf (".",0);
					string extension = tempFile.Substring (extensionStart+1,tempFile.Length - extensionStart-1); 
					if(extension == "cs")
					{
						// Copies the last listed entry and sets its first three attributes by
						// position to the name, 'Code' and 'Compile' before appending it.
						XmlNode newNode = filesNodes[0].FirstChild.LastChild.Clone ();
						newNode.Attributes[0].Value = tempFile;
						newNode.Attributes[1].Value = "Code";
						newNode.Attributes[2].Value = "Compile";
						filesNodes[0].FirstChild.InsertAfter (newNode,filesNodes[0].FirstChild.LastChild);
					}
				}
				doc.Save (dstPath + "\\" + solutionName + "\\"+solutionName+".csproj");
			}
			catch (Exception ex)
			{
				CompilationError cerCompiler = new CompilationError();
				cerCompiler.ErrorText=ex.Message;
				Temp.Add(cerCompiler);
			}
			return Temp;
		}
		/// <summary>
		/// Recursively copies Src into Dst, creating folders and overwriting files, with the
		/// template name in each entry name replaced by the solutionName field.
		/// </summary>
		private void copyDirectory(string Src, string Dst)
		{
			string[] Files;

			// A trailing separator lets child names be appended directly.
			if(Dst[Dst.Length-1]!=Path.DirectorySeparatorChar) 
				Dst+=Path.DirectorySeparatorChar;
			if(!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
			Files=Directory.GetFileSystemEntries(Src);
			foreach(string Element in Files)
			{
				if(Directory.Exists(Element)) 
					copyDirectory(Element,Dst+Path.GetFileName(Element).Replace ("DalrorenStudioTestProject",solutionName));
				else
					File.Copy(Element,Dst+Path.GetFileName(Element).Replace (
											"DalrorenStudioTestProject",solutionName), true);
			}
		}
		/// <summary>
		/// Describes the executor settings as rows of Field Name, Type, Class, Size and Default;
		/// the row order matches the executorSettings indexes read in PrepareDirectoryStructure.
		/// </summary>
		public DataTable GetParams()
		{
			DataTable Temp  = new DataTable();

			DataColumn dtsettingsFieldNameColumn = new DataColumn("Field Name");

			DataColumn dtsettingsFieldTypeColumn = new DataColumn("Type");
			DataColumn dtsettingsFieldClassColumn = new DataColumn("Class");
			DataColumn dtsettingsFieldSizeColumn = new DataColumn("Size");
			DataColumn dtsettingsFieldDefaultColumn = new DataColumn("Default");

			dtsettingsFieldTypeColumn.AllowDBNull = false;
			dtsettingsFieldTypeColumn.DefaultValue = "String";

			dtsettingsFieldClassColumn.AllowDBNull = false;
			dtsettingsFieldClassColumn.DefaultValue = "Ordinary";

			dtsettingsFieldSizeColumn.AllowDBNull = false;
			dtsettingsFieldSizeColumn.DefaultValue = 0;

			Temp.Columns.Add	(dtsettingsFieldNameColumn);
			Temp.Columns.Add	(dtsettingsFieldTypeColumn);
			Temp.Columns.Add	(dtsettingsFieldClassColumn);
			Temp.Columns.Add	(dtsettingsFieldSizeColumn);
			Temp.Columns.Add	(dtsettingsFieldDefaultColumn);
			DataRow drTemp;



			drTemp = Temp.NewRow();
			drTemp[0] = "Solution Name";
			drTemp[1] = "String";
			drTemp[2] = "Ordinary";
			drTemp[3] = "20";
			drTemp[4] = "DalrorenSolution";
			Temp.Rows.Add(drTemp);


			drTemp = Temp.NewRow();
			drTemp[0] = "Merge Files";
			drTemp[1] = "Bit";
			drTemp[2] = "Ordinary";
			drTemp[3] = "20";
			drTemp[4] = "false";
			Temp.Rows.Add(drTemp);

			drTemp = Temp.NewRow();
			drTemp[0] = "Path";
			drTemp[1] = "FolderPath";
			drTemp[2] = "Ordinary";
			drTemp[3] = "20";
			drTemp[4] = @"c:\";
			Temp.Rows.Add(drTemp);

			drTemp = Temp.NewRow();
			drTemp[0] = "Override Solution";
			drTemp[1] = "Bit";
			drTemp[2] = "Ordinary";
			drTemp[3] = "20";
			drTemp[4] = "false";
			Temp.Rows.Add(drTemp);
			return Temp;
		}
	}
}
