/*
 * Generates the source text of a small C# interface, IChangeCheckerValidation in namespace WinUI,
 * which declares one bool method taking a ChangeChecker.CalledAction, a sender and EventArgs. Each
 * constructor stores the tree view and factory settings and builds a system dictionary through
 * FactorySystemDictionary, forwarding whichever extra settings it received. Run writes the
 * interface to a file in a given folder. RunExe writes the same text into a workspace and returns
 * its output lines, or a marker list on failure.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using Stimulsoft.Report;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
using SystemDictionary;
using ProgressForms;

namespace QualeZo
{
    public class ZalroRixIChangeCheckerValidationTempTemplate
    {
        private CaltaVio.SystemDic SysDic;
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        public ZalroRixIChangeCheckerValidationTempTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fstmDic = new FactorySystemDictionary();
            SysDic = fstmDic.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Like the two-argument form, but it also forwards the template settings and the progress
        /// form to GetSysDic.
        /// </summary>
        public ZalroRixIChangeCheckerValidationTempTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fstmDic = new FactorySystemDictionary();
            SysDic = fstmDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Also forwards the project info and executor settings, so the dictionary is built from
        /// all six inputs.
        /// </summary>
        public ZalroRixIChangeCheckerValidationTempTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fstmDic = new FactorySystemDictionary();
            SysDic = fstmDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        public void Run(string generation_path_to_go)
        {
            // The separator is appended unconditionally, so "C:\out" yields the target
            // "C:\out\IChangeCheckerValidation.cs".
            generation_path_to_go = generation_path_to_go + @"\";

            CodeModifierLib.WorkSpace work = new CodeModifierLib.WorkSpace(generation_path_to_go + "IChangeCheckerValidation.cs");

            // Every generated line ends with an explicit "\r\n", giving Windows line endings in
            // the output.
            work.Write("using System;\r\n");
            work.Write("using System.Collections.Generic;\r\n");
            work.Write("using System.Text;\r\n");
            work.Write("namespace WinUI\r\n");

            work.Write("{\r\n");
            work.Write("    interface IChangeCheckerValidation\r\n");
            work.Write("    {\r\n");
            work.Write("        bool ChangeCheckerValidation(ChangeChecker.CalledAction action, object sender, EventArgs e);\r\n");
            work.Write("    }\r\n");
            work.Write("}\r\n");

            work.Close();
        }

        public ArrayList RunExe()
        {
            CodeModifierLib.EXEWorkSpace work = new CodeModifierLib.EXEWorkSpace();
            try
            {
                // The workspace is given only a file name, unlike Run, which builds a full path.
                work.StartNewWorkSpace("IChangeCheckerValidation.cs");

                work.Write("using System;\r\n");
                work.Write("using System.Collections.Generic;\r\n");
                work.Write("using System.Text;\r\n");
                work.Write("namespace WinUI\r\n");

                work.Write("{\r\n");
                work.Write("    interface IChangeCheckerValidation\r\n");
                work.Write("    {\r\n");
                work.Write("        bool ChangeCheckerValidation(ChangeChecker.CalledAction action, object sender, EventArgs e);\r\n");
                work.Write("    }\r\n");
                work.Write("}\r\n");

                // Close sits inside the try, so an exception while closing is also turned into the
                // marker list.
                work.Close();
            }
            catch (Exception e)
            {
                // On any exception the caller gets three items: the marker string, the message and
                // the stack trace. A caller detects failure by checking the first entry.
                ArrayList output_code = new ArrayList();
                output_code.Add("#$* Exception Occured *$#");
                output_code.Add(e.Message);
                output_code.Add(e.StackTrace);
                return output_code;
            }
            // Reached only when all writes and Close succeeded.
            return work.OutputCode;
        }
    }
}
