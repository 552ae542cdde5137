using System;
using System.Collections;
using CodeModifierLib;
using CaltaVio;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;


using ProgressForms;

namespace CMLTemplates
{
	/// <summary>
	/// Writes a one-line template named TemplateSecurityKey in one of two ways: Run writes it to a
	/// file under a given folder, and RunExe writes it through an EXEWorkSpace and returns the
	/// collected output.
	/// </summary>
	public class CMLTemplateSecurityKeyTemplate
	{
		SystemDic SysDic;
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;

		/// <summary>
		/// Each constructor stores the tree view and factory settings, then builds SysDic through
		/// FactorySystemDictionary.GetSysDic, passing on whatever extra settings, progress form and
		/// project data that overload receives.
		/// </summary>
		public CMLTemplateSecurityKeyTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary dTemp = new FactorySystemDictionary();
			this.SysDic = dTemp.GetSysDic(treeView, factorySettingsData);
		}

		public CMLTemplateSecurityKeyTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary dTemp = new FactorySystemDictionary();
			this.SysDic = dTemp.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		public CMLTemplateSecurityKeyTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary dTemp = new FactorySystemDictionary();
			this.SysDic = dTemp.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		public void Run(string generation_path_to_go)
		{
			// A backslash is appended before the file name, so "C:\out" yields the target
			// "C:\out\TemplateSecurityKey".
			generation_path_to_go = generation_path_to_go+"\\";
			WorkSpace oWorkSpace = new WorkSpace(generation_path_to_go +"TemplateSecurityKey");
			// The line ends with an explicit CR LF pair, not Environment.NewLine.
			oWorkSpace.Write("SECURITY_KEY_PLACEHOLDER" +"\r\n");
			oWorkSpace.Close();
		}
        
        	public ArrayList RunExe()
		{
			EXEWorkSpace w = new EXEWorkSpace();
            try
            {
                // Start, write and close run in that order inside the try, so an exception from
                // any of them is turned into the error list below.
                w.StartNewWorkSpace("TemplateSecurityKey");
                w.Write("SECURITY_KEY_PLACEHOLDER" + "\r\n");
                w.Close();
            }
            catch (Exception e)
            {
                // On failure the list holds three entries: a marker string, the exception message
                // and the stack trace. Callers can tell it from normal output by checking the
                // first element.
                ArrayList temp = new ArrayList();
                temp.Add("#$* Exception Occured *$#");
                temp.Add(e.Message);
                temp.Add(e.StackTrace);
                return temp;
            }
			// Reached only when nothing threw; returns whatever the workspace collected in
			// OutputCode.
			return w.OutputCode;
		}
        
        
    }
}
