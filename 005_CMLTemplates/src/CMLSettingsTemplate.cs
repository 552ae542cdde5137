/*
 * Generates one C# source file per setting held in the dictionary that FactorySystemDictionary
 * builds from the tree view and settings data. Each generated class derives from FactorySetting,
 * and its Type property returns the setting's name. Its constructor adds one settingDetails row
 * for each row of that setting's SettingUserProps table. Run writes these files into a folder
 * through WorkSpace. RunExe collects them in an EXEWorkSpace and returns its OutputCode. A
 * constructor must run first, because it is what fills SysDic.
 */
using System;
using SpritesLibrary.DrawingSurfaceControl;
using System.Data;
using System.Collections;
using ProgressForms;
using CodeModifierLib;
using CaltaVio;

namespace CMLTemplates
{
	public class CMLSettingsTemplate
	{
		/// <summary>
		/// Built once in the constructor; both generators only read its Settings list and never
		/// change it.
		/// </summary>
		private SystemDic SysDic;
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

        /// <summary>
        /// Each overload passes its extra arguments to the matching GetSysDic overload; only the
        /// tree view and factory data are also kept as fields.
        /// </summary>
        public CMLSettingsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary fsd = new FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData);

        }
        public CMLSettingsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary fsd = new FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

        }
        public CMLSettingsTemplate(SpriteTreeView treeView, ArrayList []factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary fsd = new FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

        }
		/// <summary>
		/// A backslash is appended to the folder, so "C:\out" with a setting named Foo writes
		/// C:\out\Foo.cs. Each setting gets its own WorkSpace, which is closed before the next one
		/// is opened.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
generation_path_to_go+="\\";
WorkSpace ws;
int wf = 0;
wf=0;

for(;wf < SysDic.Settings.Count;wf++)
{
ws = new WorkSpace(generation_path_to_go + SysDic.Settings[wf].Name + ".cs");

ws.Write( @"" + "\r\n"); 
ws.Write( @"using System;" + "\r\n"); 
ws.Write( @"using System.Data;" + "\r\n"); 
ws.Write( @"using FactoriesCommon;" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
ws.Write( @"namespace CaltaVio" + "\r\n"); 
ws.Write( @"{" + "\r\n"); 
ws.Write( @"	[Serializable]" + "\r\n"); 
ws.Write( @"	public class "); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @" : FactorySetting" + "\r\n"); 
ws.Write( @"	{" + "\r\n"); 
ws.Write( @"		public override string Type" + "\r\n"); 
ws.Write( @"		{" + "\r\n"); 
ws.Write( @"			get" + "\r\n"); 
ws.Write( @"			{" + "\r\n"); 
ws.Write( @"				return """); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @""";" + "\r\n"); 
ws.Write( @"			}" + "\r\n"); 
ws.Write( @"		}" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
ws.Write( @"		public "); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @"()" + "\r\n"); 
ws.Write( @"		{" + "\r\n"); 
ws.Write( @"" + "\r\n"); 

		// The local DataRow declaration is emitted only when at least one row will use it; with
		// zero rows the generated constructor body stays empty.
		if(SysDic.Settings[wf].SettingUserProps.Rows.Count > 0)
		{

ws.Write( @"" + "\r\n"); 
ws.Write( @"		DataRow dr;" + "\r\n"); 

		}


// Emits one NewRow/Rows.Add pair per source row in table order, so the generated constructor
// rebuilds the rows in the same sequence.
foreach(DataRow row in SysDic.Settings[wf].SettingUserProps.Rows)
{


ws.Write( @"" + "\r\n"); 
ws.Write( @"		dr = settingDetails.NewRow();" + "\r\n"); 
 // Each cell becomes a string literal assigned by column index, e.g. a row of 2 columns emits
 // dr[0] = "..."; and dr[1] = "...";. A quote or backslash in a value is escaped.
 for(int i = 0;i < SysDic.Settings[wf].SettingUserProps.Columns.Count;i++){ 

ws.Write( @"" + "\r\n"); 
ws.Write( @"		dr["); 
ws.EvaluateWrite( i); 
ws.Write( @"] = """); 
ws.EvaluateWrite( Convert.ToString(row[i]).Replace("\\", "\\\\").Replace("\"", "\\\"")); 
ws.Write( @""";" + "\r\n"); 

}
ws.Write( @"" + "\r\n"); 
ws.Write( @"		settingDetails.Rows.Add(dr);" + "\r\n"); 

}
ws.Write( @"" + "\r\n"); 
ws.Write( @"		}" + "\r\n"); 
ws.Write( @"	}" + "\r\n"); 
ws.Write( @"}" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
// Closing here finishes this setting's file before the loop starts the next name.
ws.Close(); 

}
	
		}
		
		
		/// <summary>
		/// Emits the same text as Run but without a folder path: StartNewWorkSpace is called with
		/// only the file name, and everything accumulates in one EXEWorkSpace.
		/// </summary>
		public ArrayList RunExe()
		{

EXEWorkSpace ws = new EXEWorkSpace();
try{
int wf = 0;
wf=0;

for(;wf < SysDic.Settings.Count;wf++)
{
ws.StartNewWorkSpace(SysDic.Settings[wf].Name + ".cs");

ws.Write( @"" + "\r\n"); 
ws.Write( @"using System;" + "\r\n"); 
ws.Write( @"using System.Data;" + "\r\n"); 
ws.Write( @"using FactoriesCommon;" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
ws.Write( @"namespace CaltaVio" + "\r\n"); 
ws.Write( @"{" + "\r\n"); 
ws.Write( @"	[Serializable]" + "\r\n"); 
ws.Write( @"	public class "); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @" : FactorySetting" + "\r\n"); 
ws.Write( @"	{" + "\r\n"); 
ws.Write( @"		public override string Type" + "\r\n"); 
ws.Write( @"		{" + "\r\n"); 
ws.Write( @"			get" + "\r\n"); 
ws.Write( @"			{" + "\r\n"); 
ws.Write( @"				return """); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @""";" + "\r\n"); 
ws.Write( @"			}" + "\r\n"); 
ws.Write( @"		}" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
ws.Write( @"		public "); 
ws.EvaluateWrite( SysDic.Settings[wf].Name); 
ws.Write( @"()" + "\r\n"); 
ws.Write( @"		{" + "\r\n"); 
ws.Write( @"" + "\r\n"); 

		if(SysDic.Settings[wf].SettingUserProps.Rows.Count > 0)
		{

ws.Write( @"" + "\r\n"); 
ws.Write( @"		DataRow dr;" + "\r\n"); 

		}


foreach(DataRow row in SysDic.Settings[wf].SettingUserProps.Rows)
{


ws.Write( @"" + "\r\n"); 
ws.Write( @"		dr = settingDetails.NewRow();" + "\r\n"); 
 for(int i = 0;i < SysDic.Settings[wf].SettingUserProps.Columns.Count;i++){ 

ws.Write( @"" + "\r\n"); 
ws.Write( @"		dr["); 
ws.EvaluateWrite( i); 
ws.Write( @"] = """); 
ws.EvaluateWrite( Convert.ToString(row[i]).Replace("\\", "\\\\").Replace("\"", "\\\"")); 
ws.Write( @""";" + "\r\n"); 

}
ws.Write( @"" + "\r\n"); 
ws.Write( @"		settingDetails.Rows.Add(dr);" + "\r\n"); 

}
ws.Write( @"" + "\r\n"); 
ws.Write( @"		}" + "\r\n"); 
ws.Write( @"	}" + "\r\n"); 
ws.Write( @"}" + "\r\n"); 
ws.Write( @"" + "\r\n"); 
ws.Close(); 

}
	
}
catch(Exception err)
{

	// On any exception the list instead holds a marker string, the message and the stack trace, so
	// a caller can tell failure from generated code by the first element.
	ArrayList tmp = new ArrayList();
	tmp.Add("#$* Exception Occured *$#");
	tmp.Add(err.Message);
	tmp.Add(err.StackTrace);
	return tmp;
}
		// Reached only when every setting was written without an exception.
		return ws.OutputCode;
		}
	}

}
