/*
 * Builds a DataBase.Sql script whose body comes from the dictionary's invoke activities instead of
 * from form views and reports. The constructors build the SystemDic through
 * FactorySystemDictionary with whichever settings are supplied. Run writes through a WorkSpace
 * opened under a given folder. RunExe writes through an EXEWorkSpace and returns its OutputCode,
 * or a three-element error list if anything throws.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.CodeDom;
using SpritesLibrary.DrawingSurfaceControl;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Resources;
using ProgressForms;
using CaltaVio;
using CodeModifierLib;
using WorkFlowEngine;

namespace QualeZo
{
	public class ZalroRixStoredProcedures5Template
    {
        /// <summary>
        /// Set once by the constructor; both run methods only read it.
        /// </summary>
        SystemDic SysDic = null;

        SpriteTreeView treeView = null;
        ArrayList[] factorySettingsData = null;
        
        public ZalroRixStoredProcedures5Template(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData);
        }
        public ZalroRixStoredProcedures5Template(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// All three overloads differ only in which GetSysDic overload receives the arguments.
        /// </summary>
        public ZalroRixStoredProcedures5Template(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        
        public void Run(string generation_path_to_go)
        {
			// Adds a separator so that "C:\out" yields "C:\out\DataBase.Sql".
			generation_path_to_go+="\\";

            WorkSpace wsp = new WorkSpace(generation_path_to_go + "DataBase.Sql", true);
            
            wsp.Write(@"use ");
            // Needs an entry at index 1 in TemplateSettings; this line makes "use" the first
            // statement of the script.
            wsp.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            wsp.Write(";\r\n");
            
            Engine Stack = new Engine();

            // Every invoke activity is included, with no type filter, in the dictionary's order.
            for (int i=0; i<SysDic.InvokeActivities.Count; i++)
            {
                // Each activity name is paired with the same SQLcommonFile.xml.
                Stack.Write(wsp, SysDic.InvokeActivities[i].Name, "SQLcommonFile.xml");
            }
            wsp.Close();
        }
        public ArrayList RunExe()
        {
            EXEWorkSpace wsp = new EXEWorkSpace();
            try 
            {
                wsp.StartNewWorkSpace("DataBase.Sql", true);

                wsp.Write(@"use ");
                wsp.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                wsp.Write(";\r\n");
            
                Engine Stack = new Engine();

                for (int i=0; i<SysDic.InvokeActivities.Count; i++)
                {
                    Stack.Write(wsp, SysDic.InvokeActivities[i].Name, "SQLcommonFile.xml");
                }
                wsp.Close();
            }
            catch (System.Exception exc)
            {
                // The error list holds the marker string first, then the message and the stack
                // trace, in place of the generated output.
                ArrayList ret=new ArrayList();
                ret.Add("#$* Exception Occured *$#");
                ret.Add(exc.Message);
                ret.Add(exc.StackTrace);
                return ret;
            }
            // Reached only when the try block finished without throwing.
            return wsp.OutputCode;
        }
	}
}
