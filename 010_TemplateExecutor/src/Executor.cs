/*
 * Generates a solution on disk from a template folder and a list of generated code strings. Each
 * code string carries its target file name between its first two '#' characters. Execute hands the
 * work to PrepareDirectoryStructure, which copies and renames the template and writes or merges
 * each file. It then moves the resource files into Properties and adds new .cs files to the
 * project file. The merge path runs MakeFileComparison, MergeTextDiff and CompareReports, which
 * share state through the masterFile, toWriteFile and _level fields. Failures come back as
 * CompilationError entries rather than exceptions.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using System.Text;
using FactoriesCommon;

namespace TemplateExecutor
{
	public class Executor
	{
		/// <summary>
		/// Set by PrepareDirectoryStructure before copyDirectory runs; copyDirectory uses it to
		/// rename every copied entry.
		/// </summary>
		private string solutionName = "";

		/// <summary>
		/// The merge-copy path and the real output path of the file being merged;
		/// PrepareDirectoryStructure sets both before each MakeFileComparison call, and
		/// CompareReports reads and writes both.
		/// </summary>
		private string masterFile = "", toWriteFile = "";

		private DifferenceEngine.DiffEngineLevel _level;

		/// <summary>
		/// executorSettings is indexed as the rows of GetParams: 0 solution name, 1 merge flag, 2
		/// base path, 3 override flag.
		/// </summary>
		public CompilationErrorCollection Execute(ArrayList[] factorySettings,
												  ArrayList templateSettings,
												  ArrayList executorSettings,
												  ArrayList code,
												  string factoryName,
												  string templatePath)
		{
			CompilationErrorCollection result = new CompilationErrorCollection();

			result.Add(PrepareDirectoryStructure(executorSettings[0].ToString(),
												 templatePath,
												 code,
												 executorSettings));

			return result;
		}

		private CompilationErrorCollection MakeFileComparison(string sourceCode, string dstName)
		{
			CompilationErrorCollection result = new CompilationErrorCollection();

			// Only the last assignment takes effect, so every diff runs at SlowPerfect.
			_level = DifferenceEngine.DiffEngineLevel.FastImperfect;
			_level = DifferenceEngine.DiffEngineLevel.Medium;
			_level = DifferenceEngine.DiffEngineLevel.SlowPerfect;

			// MergeTextDiff wraps its errors with the stack trace; here only the message is kept,
			// as one error entry.
			try
			{
				this.MergeTextDiff(sourceCode, dstName);
			}
			catch (Exception exc)
			{
				CompilationError newErr = new CompilationError();
				newErr.ErrorText = exc.Message;
				result.Add(newErr);
			}

			return result;
		}

		private void MergeTextDiff(string sFile, string dFile)
		{
			DifferenceEngine.DiffList_TextFile source = null;
			DifferenceEngine.DiffList_TextFile dest = null;
			

			// If either list cannot be built, the merge is skipped with no error and the file on
			// disk is left as it was.
			try
			{
				// The generated code text and the path of the file on disk are passed with
				// different flags.
				source = new DifferenceEngine.DiffList_TextFile(sFile, true);
				dest = new DifferenceEngine.DiffList_TextFile(dFile, false);
			}
			catch (Exception)
			{
				return;
			}

			try
			{
				double secs = 0;
				DifferenceEngine.DiffEngine de = new DifferenceEngine.DiffEngine();

				secs = de.ProcessDiff(source, dest, this._level);

				ArrayList report = de.DiffReport();
				
				this.CompareReports(source, dest, report, secs);
			}
			catch (Exception exc)
			{
				string msg = String.Format("{0}" +
					"{1}{1}" +
					"***STACK***{1}" +
					"{2}",
					exc.Message, Environment.NewLine, exc.StackTrace);
				throw new Exception(msg, exc);
			}
		}

		/// <summary>
		/// Three-way merge: the generated text (source), the file on disk (destination) and the
		/// merge copy at masterFile, which holds what was generated last time. A line matching the
		/// merge copy has not been edited by the user, so the generated side wins; otherwise the
		/// user's line is kept.
		/// </summary>
		private void CompareReports(DifferenceEngine.DiffList_TextFile source, DifferenceEngine.DiffList_TextFile destination, ArrayList DiffLines, double seconds)
		{
			// One-based cursor into the merge-copy lines, advanced for every emitted line that
			// comes from the destination side.
			int destLineNumber = 1;

			StringBuilder fileContent = new StringBuilder();
			
			string fileAllText = "";
			StreamReader sr = new StreamReader(masterFile);
			using (sr)
			{
				fileAllText = sr.ReadToEnd();
			}
			
			string[] strLines = fileAllText.Split('\n');

			// Drops the last character of each non-empty line, expecting CRLF endings after
			// splitting on '\n': "abc\r" becomes "abc".
			for (int i=0; i < strLines.Length; i++)
				if (strLines[i] != "")
					strLines[i] = strLines[i].Remove(strLines[i].Length - 1, 1);

			try
			{
				foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
				{
					switch (drs.Status)
					{
						// DeleteSource lines (generated lines the file on disk lacks) become blank
						// lines when the merge copy has the same line, as the user deleted it;
						// otherwise they are new generated lines and are kept. destLineNumber is not
						// advanced here.
						case DifferenceEngine.DiffResultSpanStatus.DeleteSource:

							for (int i = 0; i < drs.Length; i++)
							{
								if (destLineNumber - 1 >= strLines.Length)
								{
									fileContent.Append(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + i)).Line + "\r\n");
								}
								else if (strLines[destLineNumber - 1] == ((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + i)).Line)
								{
									fileContent.Append("\r\n");
								}
								else
								{
									fileContent.Append(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + i)).Line + "\r\n");
								}
							}

							break;

						case DifferenceEngine.DiffResultSpanStatus.NoChange:
							
							for (int i = 0; i < drs.Length; i++)
							{
								// Compares the cursor against the source count rather than the
								// merge-copy length; beyond it the destination line is used.
								if (destLineNumber - 1 >= source.Count())
								{
									fileContent.Append(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line + "\r\n");
								}
								else
								{
									fileContent.Append(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + i)).Line + "\r\n");
								}

								destLineNumber += 1;

							}

							break;

						// Lines only on disk: if the merge copy has the same line, it was
						// generated last time and the template no longer produces it, so a blank
						// line replaces it; if not, the user added it and it is kept.
						case DifferenceEngine.DiffResultSpanStatus.AddDestination:

							for (int i = 0; i < drs.Length; i++)
							{
								if (destLineNumber - 1 >= strLines.Length)
								{
									fileContent.Append(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line + "\r\n");
								}
								else
								{
									if (strLines[destLineNumber - 1] == ((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line)
									{
										fileContent.Append("\r\n");
									}
									else
									{
										fileContent.Append(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line + "\r\n");
									}
								}

								destLineNumber += 1;
							}

							break;
						// Example: the merge copy has "x = 1", the disk has "x = 1" and the
						// template now gives "x = 2", so "x = 2" is written; had the disk held "x
						// = 3", that would be kept.
						case DifferenceEngine.DiffResultSpanStatus.Replace:
							for (int i = 0; i < drs.Length; i++)
							{
								// Beyond the end of the merge copy, the destination line is kept.
								if (destLineNumber - 1 < strLines.Length && strLines[destLineNumber - 1] == ((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line)
								{
									fileContent.Append(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + i)).Line + "\r\n");
								}
								else
								{
									fileContent.Append(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + i)).Line + "\r\n");
								}
								
								destLineNumber += 1;
							}
							break;

						default:
							break;
					}
				}
				
				// The merged text goes to both the real file and the merge copy, so the next run
				// compares against this result.
				StreamWriter sw;
				using (sw = new StreamWriter(toWriteFile))
				{
					sw.Write(fileContent.ToString());
				}
				using (sw = new StreamWriter(masterFile))
				{
					sw.Write(fileContent.ToString());
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private CompilationErrorCollection PrepareDirectoryStructure(string solutionName,
																	 string templatePath,
																	 ArrayList code,
																	 ArrayList executorSettings)
		{
			CompilationErrorCollection result = new CompilationErrorCollection();
			this.solutionName = solutionName;
			
			// Output layout is path\solution\solution: the .sln sits in the outer folder, the
			// project files and the merge folder in the inner one.
			string path = executorSettings[2].ToString();

			string sourcePath = templatePath + @"\TemplateVs2005Solution\DalrorenStudioTestProject";
			string destinationPath = path + @"\" + solutionName;

			if (!Directory.Exists(destinationPath + @"\" + solutionName + @"\merge"))
				Directory.CreateDirectory(destinationPath + @"\" + solutionName + @"\merge");

			try
			{
				// The template is copied when override is "true" (any case) or when no .sln exists
				// yet.
				if (executorSettings[3].ToString().ToLower() == "true" || ! File.Exists(destinationPath + @"\" + solutionName + @".sln"))
				{
					this.copyDirectory(sourcePath, destinationPath);
				
					byte b = 239;
					string allText;
					StreamReader sr;
					using (sr = new StreamReader(destinationPath + @"\" + solutionName + @".sln"))
					{
						allText = sr.ReadToEnd();
					}
					// The template project name inside the solution text is replaced by the
					// solution name.
					allText = allText.Replace("DalrorenStudioTestProject", solutionName);

					StreamWriter sw;
					using (sw = new StreamWriter(destinationPath + @"\" + solutionName + @".sln"))
					{
						sw.Write(allText);
					}

					// The rewritten .sln is copied byte by byte into a new file in the project
					// folder, after the three bytes 239, 187 and 191; the temporary copy then
					// replaces the original.
					BinaryReader br = new BinaryReader(File.Open(destinationPath + @"\" + solutionName + @".sln", FileMode.Open));
					BinaryWriter bw = new BinaryWriter(File.Create(destinationPath + @"\" + solutionName + @"\" + solutionName + @".sln"));

					bw.BaseStream.Seek(0, SeekOrigin.Begin);
					
					bw.BaseStream.WriteByte(b);
					b = 187;
					bw.BaseStream.WriteByte(b);
					b = 191;
					bw.BaseStream.WriteByte(b);

					while (br.BaseStream.Position < br.BaseStream.Length)
					{
						b = br.ReadByte();
						bw.BaseStream.WriteByte(b);
					}

					br.Close();
					bw.Close();

					File.Delete(destinationPath + @"\" + solutionName + @".sln");
					File.Move(destinationPath + @"\" + solutionName + @"\" + solutionName + @".sln",
						destinationPath + @"\" + solutionName + @".sln");
				}
				
				string ss = "";

				int i;
				int j;
				int firstPosition;
				int secondPosition;
				string firstFileName;
				string secondFileName;
				string newCode;

				// Entries naming the same file, compared case-insensitively, are joined into the
				// first one and the later ones are removed; --j keeps the scan from skipping the
				// entry that moves into slot j. Example: "#a.cs#X", "#b.cs#Y", "#A.CS#Z" become
				// "#a.cs#X#A.CS#Z" and "#b.cs#Y". An entry with fewer than two '#' makes Substring
				// throw, and the outer catch ends the whole run with one error.
				for (i = 0; i < code.Count; i++)
				{
					ss = (string) code[i];
					firstPosition = ss.IndexOf("#", 0);
					secondPosition = ss.IndexOf("#", firstPosition + 1);

					firstFileName = ss.Substring(firstPosition + 1, secondPosition - firstPosition - 1);

					for (j = i + 1; j < code.Count; j++)
					{
						string s = (string) code[j];
						int c = s.IndexOf("#", 0);
						int c2 = s.IndexOf("#", c + 1);

						secondFileName = s.Substring(c + 1, c2 - c - 1);

						if (secondFileName.ToLower() == firstFileName.ToLower())
						{
							newCode = code[i].ToString()
								+ code[j].ToString();

							code[i] = newCode;
							code.RemoveAt(j);
							--j;
						}
					}
				}

				ArrayList outputFiles = new ArrayList();
				for (i = 0; i < code.Count; i++)
				{
					ss = (string) code[i];
					int c = ss.IndexOf("#", 0);
					int c2 = ss.IndexOf("#", c + 1);

					string fileName = ss.Substring(c + 1, c2 - c - 1);
					
					outputFiles.Add(fileName);

					this.masterFile = destinationPath + @"\" + solutionName + @"\merge\" + fileName;
					this.toWriteFile = destinationPath + @"\" + solutionName + @"\" + fileName;

					// Merging needs an existing file and the merge flag set to "true";
					// database.sql is always overwritten. Otherwise the text is written verbatim,
					// name marker included, to both the file and its merge copy.
					if (File.Exists(destinationPath + @"\" + solutionName + @"\" + fileName)
						&& executorSettings[1].ToString().ToLower() == "true"
						&& fileName.ToLower() != "database.sql")
					{
						result.Add(this.MakeFileComparison(code[i].ToString(),
							destinationPath + @"\" + solutionName + @"\" + fileName));
					}
					else
					{
						StreamWriter sw2;
						using (sw2 = new StreamWriter(destinationPath + @"\" + solutionName + @"\" + fileName))
						{
							sw2.Write(code[i]);
						}

						if (Directory.Exists(destinationPath + @"\" + solutionName + @"\merge"))
						{
							using (sw2 = new StreamWriter(destinationPath + @"\" + solutionName + @"\merge\" + fileName))
							{
								sw2.Write(code[i]);
							}
						}
					}
				}

				// Both resource files must be among the generated outputs, or File.Copy throws and
				// the remaining steps are skipped. They are written to the project root, then
				// moved into Properties, overwriting the template copies.
				File.Copy(destinationPath + @"\" + solutionName + @"\Resources.resx",
					 destinationPath + @"\" + solutionName + @"\Properties\Resources.resx", true);
				File.Copy(destinationPath + @"\" + solutionName + @"\Resources.Designer.cs",
					destinationPath + @"\" + solutionName + @"\Properties\Resources.Designer.cs", true);

				File.Delete(destinationPath + @"\" + solutionName + @"\Resources.resx");
				File.Delete(destinationPath + @"\" + solutionName + @"\Resources.Designer.cs");
				
				string allProperties;
				StreamReader sr2;
				using (sr2 = new StreamReader(destinationPath + @"\" + solutionName + @"\Properties\Resources.resx"))
				{
					allProperties = sr2.ReadToEnd();
				}
				// Strips the name marker that the verbatim write left in the text.
				allProperties = allProperties.Replace("/*#Resources.resx#*/", "");
				
				StreamWriter sw4;
				using (sw4 = new StreamWriter(destinationPath + @"\" + solutionName + @"\Properties\Resources.resx"))
				{
					sw4.Write(allProperties);
				}

				#region Prepare *.csproj file

				XmlDocument csProj = new XmlDocument();
				
				csProj.Load(destinationPath + @"\" + solutionName + @"\" + solutionName + @".csproj");

				XmlNodeList nl = csProj.GetElementsByTagName("ItemGroup");
				XmlNode xn;

				#region List of existing files

				// Without override, and only when the project has exactly four ItemGroup elements,
				// files already listed in the fourth group by their first attribute are dropped
				// from outputFiles so they are not added twice.
				if (executorSettings[3].ToString().ToLower() != "true" && nl.Count == 4)
				{
					foreach (XmlNode childNodes in nl[3].ChildNodes)
					{
						xn = childNodes;

						for (i = 0; i < outputFiles.Count; i++)
						{
							if (xn.Attributes[0].Value.ToString().ToLower() == outputFiles[i].ToString().ToLower())
							{
								outputFiles.RemoveAt(i);
								break;
							}
						}
					}
				}
				#endregion
				
				#region Adding new files

				foreach (object fn in outputFiles)
				{
					// The extension is everything after the first '.', so "Form1.Designer.cs"
					// yields "Designer.cs" and is not added.
					firstPosition = fn.ToString().IndexOf(".", 0);
					string extension = fn.ToString().Substring(firstPosition + 1, fn.ToString().Length - firstPosition - 1);

					if (extension == "cs")
					{
						// New Compile entries are cloned from the first child of the second
						// ItemGroup and added to the fourth ItemGroup. Names shorter than two
						// characters make Substring throw.
						xn = nl[1].FirstChild.Clone();
						xn.Attributes[0].Value = fn.ToString();

						// Names starting with "BL", in any case, get no SubType; the listed
						// controls get Component or UserControl, and every other .cs file gets
						// Form.
						if (fn.ToString().Substring(0, 2).ToUpper() != "BL")
						{
							XmlNode subType = csProj.CreateNode(XmlNodeType.Element, "SubType", null);
							switch (fn.ToString())
							{
								case "MirroredListView.cs":
								case "MirroredToolbar.cs":
									subType.InnerText = "Component";
									break;
								case "NavigationHeader.cs":
								case "Navigator.cs":
								case "NoBorderFlatButton.cs":
									subType.InnerText = "UserControl";
									break;
								default:
									subType.InnerText = "Form";
									break;
							}
							xn.AppendChild(subType);
						}

						nl[3].AppendChild(xn);
					}
				}

				#endregion
				// Clears the empty namespace declarations that nodes created with no namespace
				// bring into the text, then drops an MSBuild namespace declaration that directly
				// follows an attribute value ending in "s"; each assignment reparses the document.
				csProj.InnerXml = csProj.InnerXml.Replace(@"xmlns=""""", "");
				csProj.InnerXml = csProj.InnerXml.Replace(@"s" + '"' + @" xmlns=" + '"' + @"http://schemas.microsoft.com/developer/msbuild/2003", @"s");
				csProj.Save(destinationPath + @"\" + solutionName + @"\" + solutionName + @".csproj");
				#endregion
			}
			catch (Exception exc)
			{
				CompilationError newErr = new CompilationError();
				newErr.ErrorText = exc.Message;
				result.Add(newErr);
			}

			return result;
		}

		/// <summary>
		/// Recursive copy that overwrites existing files and replaces the template project name
		/// with solutionName in every file and folder name.
		/// </summary>
		private void copyDirectory(string Src, string Dst)
		{
			// A trailing separator lets child names be appended directly.
			if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
				Dst += Path.DirectorySeparatorChar;
			
			if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
			
			string[] fileEntries = Directory.GetFileSystemEntries(Src);

			foreach(string File in fileEntries)
			{
				if (Directory.Exists(File))
					copyDirectory(File, Dst + Path.GetFileName(File).Replace("DalrorenStudioTestProject", solutionName));
			
				else
					System.IO.File.Copy(File, Dst + Path.GetFileName(File).Replace("DalrorenStudioTestProject", solutionName), true);
			}
		}

		/// <summary>
		/// The row order here fixes the executorSettings indices read by Execute and
		/// PrepareDirectoryStructure. Bit values are later compared with "true", ignoring case.
		/// </summary>
		public DataTable GetParams()
		{
			DataTable dt = new DataTable();
			
			DataColumn dc1 = new DataColumn("Field Name");

			DataColumn dc2 = new DataColumn("Type");
			DataColumn dc3 = new DataColumn("Class");
			DataColumn dc4 = new DataColumn("Size");
			DataColumn dc5 = new DataColumn("Default");
			
			dc2.AllowDBNull = false;
			dc2.DefaultValue = "String";

			dc3.AllowDBNull = false;
			dc3.DefaultValue = "Ordinary";

			dc4.AllowDBNull = false;
			dc4.DefaultValue = 0;
			
			dt.Columns.Add(dc1);
			dt.Columns.Add(dc2);
			dt.Columns.Add(dc3);
			dt.Columns.Add(dc4);
			dt.Columns.Add(dc5);

			DataRow dr = dt.NewRow();
			
			dr[0] = "Solution Name";
			dr[1] = "String";
			dr[2] = "Ordinary";
			dr[3] = "20";
			dr[4] = "DalrorenSolution";

			dt.Rows.Add(dr);

			dr = dt.NewRow();

			dr[0] = "Merge Files";
			dr[1] = "Bit";
			dr[2] = "Ordinary";
			dr[3] = "20";
			dr[4] = "false";

			dt.Rows.Add(dr);

			dr = dt.NewRow();

			dr[0] = "Path";
			dr[1] = "FolderPath";
			dr[2] = "Ordinary";
			dr[3] = "20";
			dr[4] = "c:\\";

			dt.Rows.Add(dr);

			dr = dt.NewRow();

			dr[0] = "Override Solution";
			dr[1] = "Bit";
			dr[2] = "Ordinary";
			dr[3] = "20";
			dr[4] = "false";
			
			dt.Rows.Add(dr);

			return dt;
		}
	}
}
