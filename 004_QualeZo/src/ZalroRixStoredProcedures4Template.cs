/*
 * Builds a SQL script named DataBase.Sql from a SystemDic that the constructor gets from
 * FactorySystemDictionary, passing whichever settings it was given. Run writes the script through
 * a WorkSpace opened under a given folder. RunExe does the same walk through an EXEWorkSpace and
 * returns its OutputCode, or an error list if anything throws. Both write a use line first, then
 * pass each command name of qualifying form views, and after those each report process name, to
 * Engine.Write with SQLcommonFile.xml.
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
	public class ZalroRixStoredProcedures4Template
    {
        /// <summary>
        /// Set once by whichever constructor runs; Run and RunExe only read it.
        /// </summary>
        SystemDic SysDic = null;

        SpriteTreeView treeView = null;
        ArrayList[] factorySettingsData = null;
        
        /// <summary>
        /// Smallest overload: the dictionary is built from the tree view and factory settings
        /// alone.
        /// </summary>
        public ZalroRixStoredProcedures4Template(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData);
        }
        public ZalroRixStoredProcedures4Template(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Fullest overload, which also forwards project info and executor settings; the three
        /// constructors differ only in which GetSysDic overload they call.
        /// </summary>
        public ZalroRixStoredProcedures4Template(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary dicFactory=new FactorySystemDictionary();
            SysDic = dicFactory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        
        public void Run(string generation_path_to_go)
        {
			// The folder and file name are joined by plain concatenation, so "C:\out" becomes
			// "C:\out\DataBase.Sql".
			generation_path_to_go+="\\";

            WorkSpace wsp = new WorkSpace(generation_path_to_go + "DataBase.Sql", true);
            
            wsp.Write(@"use ");
            // TemplateSettings must have an entry at index 1. Unlike the fixed literals around it,
            // its text goes through EvaluateWrite, and the result sits between "use " and ";".
            wsp.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
            wsp.Write(";\r\n");
            
            // One Engine serves every Write call for this script.
            Engine Stack = new Engine();

            for (int i=0; i<SysDic.Forms.Count; i++)
            {
                for (int j=0; j<SysDic.Forms[i].Views.Count ;j++)
                {
                    // Only these five view types contribute commands; a view of any other type is
                    // skipped even if it has commands.
                    if (SysDic.Forms[i].Views[j].Type == "Data" ||
                        SysDic.Forms[i].Views[j].Type == "Master" ||
                        SysDic.Forms[i].Views[j].Type == "Report" ||
                        SysDic.Forms[i].Views[j].Type == "Search" ||
                        SysDic.Forms[i].Views[j].Type == "Structure"
                        )
                    {
                        for (int c=0; c<SysDic.Forms[i].Views[j].Commands.Count; c++)
                        {
                            // Every command name is paired with the same SQLcommonFile.xml. Names
                            // are emitted in form order, then view order, then command order.
                            Stack.Write(wsp, SysDic.Forms[i].Views[j].Commands[c].Name, "SQLcommonFile.xml");
                        }
                    }
                }
            }
            // Report process names are written after all form commands, so they come last in the
            // script.
            for (int i=0; i<SysDic.Reports.Count; i++)
            {
                Stack.Write(wsp, SysDic.Reports[i].ProcessName, "SQLcommonFile.xml");
            }

            wsp.Close();
        }
        /// <summary>
        /// Same walk as Run, but the output goes to an EXEWorkSpace and is returned instead of
        /// going to a path the caller supplies.
        /// </summary>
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

                for (int i=0; i<SysDic.Forms.Count; i++)
                {
                    for (int j=0; j<SysDic.Forms[i].Views.Count ;j++)
                    {
                        if (SysDic.Forms[i].Views[j].Type == "Data" ||
                            SysDic.Forms[i].Views[j].Type == "Master" ||
                            SysDic.Forms[i].Views[j].Type == "Report" ||
                            SysDic.Forms[i].Views[j].Type == "Search" ||
                            SysDic.Forms[i].Views[j].Type == "Structure"
                            )
                        {
                            for (int c=0; c<SysDic.Forms[i].Views[j].Commands.Count; c++)
                            {
                                Stack.Write(wsp, SysDic.Forms[i].Views[j].Commands[c].Name, "SQLcommonFile.xml");
                            }
                        }
                    }
                }
                for (int i=0; i<SysDic.Reports.Count; i++)
                {
                    Stack.Write(wsp, SysDic.Reports[i].ProcessName, "SQLcommonFile.xml");
                }

                wsp.Close();
            }
            catch (System.Exception exc)
            {
                // Any exception from starting the workspace or writing ends the run. The output is
                // replaced by a three-element list: the marker string, the message and the stack
                // trace.
                ArrayList ret=new ArrayList();
                ret.Add("#$* Exception Occured *$#");
                ret.Add(exc.Message);
                ret.Add(exc.StackTrace);
                return ret;
            }
            // Reached only when no exception was thrown.
            return wsp.OutputCode;
        }
	}
}
