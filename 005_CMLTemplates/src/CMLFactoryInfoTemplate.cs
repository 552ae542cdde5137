/*
 * Emits a single fixed source file, FactoryInfo.cs, which declares a FactoryInfo class with a
 * public Name field set to an empty string. The constructors mirror those of the diagrams template
 * and build a system dictionary from the tree view and settings. Run writes the file into a target
 * directory through a WorkSpace. RunExe produces the same text through an EXEWorkSpace and returns
 * its output list.
 */
using System;
using System.Collections;
using CodeModifierLib;
using ProgressForms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;

namespace CMLTemplates
{
	public class CMLFactoryInfoTemplate
	{
		private SystemDic SysDic;
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;
		public CMLFactoryInfoTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData);
		}
		public CMLFactoryInfoTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);
		}
		public CMLFactoryInfoTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		/// <summary>
		/// A backslash is always appended, so the path should name a directory without a trailing
		/// separator. For example, the path gen gives gen\FactoryInfo.cs. Unlike RunExe, this
		/// method catches no exceptions.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go+="\\";
			WorkSpace ws=new WorkSpace(generation_path_to_go+"FactoryInfo.cs");
			ws.Write("	\r\n");
			ws.Write("\r\n");
			ws.Write("using System;\r\n");
			ws.Write("\r\n");
			ws.Write("namespace CaltaVio\r\n");
			ws.Write("{\r\n");
			ws.Write("	/// <summary>\r\n");
			ws.Write("	/// Summary description for FactoryInfo.\r\n");
			ws.Write("	/// </summary>\r\n");
			ws.Write("	public class FactoryInfo\r\n");
			ws.Write("	{\r\n");
			ws.Write("		public string Name=\"\";\r\n");
			ws.Write("\r\n");
			ws.Write("		public FactoryInfo()\r\n");
			ws.Write("		{\r\n");
			ws.Write("		}\r\n");
			ws.Write("	}\r\n");
			ws.Write("}\r\n");
			ws.Close();
		}
		/// <summary>
		/// On success, returns the workspace's OutputCode. On any exception, it returns a
		/// three-entry list of the marker string, the message and the stack trace, the same error
		/// shape the diagrams template uses.
		/// </summary>
		public ArrayList RunExe()
		{
			EXEWorkSpace ws=new EXEWorkSpace();
			try
			{
				ws.StartNewWorkSpace("FactoryInfo.cs");
				ws.Write("	\r\n");
				ws.Write("\r\n");
				ws.Write("using System;\r\n");
				ws.Write("\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	/// <summary>\r\n");
				ws.Write("	/// Summary description for FactoryInfo.\r\n");
				ws.Write("	/// </summary>\r\n");
				ws.Write("	public class FactoryInfo\r\n");
				ws.Write("	{\r\n");
				ws.Write("		public string Name=\"\";\r\n");
				ws.Write("\r\n");
				ws.Write("		public FactoryInfo()\r\n");
				ws.Write("		{\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				ws.Close();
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
