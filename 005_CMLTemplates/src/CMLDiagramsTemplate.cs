/*
 * Generates one C# source file per diagram in the system dictionary. Each file declares a
 * serializable class derived from FactoryDiagram, and its Type property returns the diagram's
 * name. The constructors differ only in which settings they pass to
 * FactorySystemDictionary.GetSysDic, and the resulting dictionary is kept in SysDic for Run and
 * RunExe. Run writes each file through a WorkSpace under a target directory. RunExe builds the
 * same text in one EXEWorkSpace and returns its output list.
 */
using System;
using System.Collections;
using CodeModifierLib;
using ProgressForms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;

namespace CMLTemplates
{
	public class CMLDiagramsTemplate
	{
		/// <summary>
		/// Built once in the constructor. Its Diagrams list sets how many files Run and RunExe
		/// emit, and an empty list yields no files.
		/// </summary>
		private SystemDic SysDic;
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;
		public CMLDiagramsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData);
		}
		public CMLDiagramsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);
		}
		public CMLDiagramsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		/// <summary>
		/// Expects a directory path without a trailing separator, because one backslash is always
		/// appended. For a diagram named Flow and the path gen, the file written is gen\Flow.cs.
		/// Exceptions raised while writing are not caught here and reach the caller.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go+="\\";
			WorkSpace ws;
			//create diagram classes
			for(int i=0;i<SysDic.Diagrams.Count;i++)
			{
				ws=new WorkSpace(generation_path_to_go+SysDic.Diagrams[i].Name+".cs");
	
				ws.Write("using System;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	[Serializable]\r\n");
				ws.Write("	public class ");
				// The diagram name is emitted three times: as the class name, the Type string and
				// the constructor name. The constructor name must equal the class name for the
				// generated code to compile.
				ws.EvaluateWrite(SysDic.Diagrams[i].Name);
				ws.Write(" : FactoryDiagram\r\n");
				ws.Write("	{\r\n");
				ws.Write("		public override string Type\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				ws.Write("				return \"");
				ws.EvaluateWrite(SysDic.Diagrams[i].Name);
				ws.Write("\";\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("		public ");
				ws.EvaluateWrite(SysDic.Diagrams[i].Name);
				ws.Write("()\r\n");
				ws.Write("		{\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				ws.Close();
			}
		}
		/// <summary>
		/// Each diagram starts a new named workspace in the single EXEWorkSpace and closes it
		/// before the next diagram. On success the result is that object's OutputCode.
		/// </summary>
		public ArrayList RunExe()
		{
			EXEWorkSpace ws=new EXEWorkSpace();
			try
			{
				for(int i=0;i<SysDic.Diagrams.Count;i++)
				{
					ws.StartNewWorkSpace(SysDic.Diagrams[i].Name+".cs");
					ws.Write("using System;\r\n");
					ws.Write("using System.Data;\r\n");
					ws.Write("using FactoriesCommon;\r\n");
					ws.Write("namespace CaltaVio\r\n");
					ws.Write("{\r\n");
					ws.Write("	[Serializable]\r\n");
					ws.Write("	public class ");
					ws.EvaluateWrite(SysDic.Diagrams[i].Name);
					ws.Write(" : FactoryDiagram\r\n");
					ws.Write("	{\r\n");
					ws.Write("		public override string Type\r\n");
					ws.Write("		{\r\n");
					ws.Write("			get\r\n");
					ws.Write("			{\r\n");
					ws.Write("				return \"");
					ws.EvaluateWrite(SysDic.Diagrams[i].Name);
					ws.Write("\";\r\n");
					ws.Write("			}\r\n");
					ws.Write("		}\r\n");
					ws.Write("		public ");
					ws.EvaluateWrite(SysDic.Diagrams[i].Name);
					ws.Write("()\r\n");
					ws.Write("		{\r\n");
					ws.Write("		}\r\n");
					ws.Write("	}\r\n");
					ws.Write("}\r\n");
					ws.Close();
				}
			}
			catch(Exception e)
			{
				ArrayList outputCode=new ArrayList();
				outputCode.Add("#$* Exception Occured *$#");
				outputCode.Add(e.Message);
				outputCode.Add(e.StackTrace);
				return outputCode;
			}
			return ws.OutputCode;
		}
	}
}
