/*
 * Generates the text of a Resources.resx file and returns it as the output of a code workspace.
 * Each constructor builds the SystemDic from FactorySystemDictionary.GetSysDic, using the overload
 * that matches the arguments it was given. RunExe then opens an EXEWorkSpace, writes the ResX
 * header and a fixed list of image entries, closes the workspace and returns its OutputCode. On
 * any exception it returns a three-item list instead, which the caller can tell apart by its first
 * item.
 */
using System;
using SpritesLibrary;
using CodeModifierLib;
using CaltaVio;
using System.Windows.Forms;
using System.Collections;

namespace QualeZo
{
    /// <summary>
    /// Resources.resx for the Resources.Designer.cs of BizForgeResources_DesignerTemplate: one entry for
    /// each bitmap it reads, a file reference to the image of that name in the solution's Resources folder
    /// (blank placeholders shipped with the Vs2005SolutionGeneration solution template).
    /// </summary>
    public class BizForgeResources_ResxTemplate
    {
        SystemDic SysDic;
        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        ArrayList[] factorySettingsData;

        /// <summary>
        /// The three constructors differ only in which GetSysDic overload fills SysDic. The longer
        /// ones also pass the template settings, the progress form, and the project and executor
        /// data.
        /// </summary>
        public BizForgeResources_ResxTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
                                              ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            SysDic = FSD.GetSysDic(treeView, factorySettingsData);
        }

        public BizForgeResources_ResxTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
                                              ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        public BizForgeResources_ResxTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
                                              ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm,
                                              ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary FSD = new FactorySystemDictionary();
            SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        public ArrayList RunExe()
        {
            EXEWorkSpace ws = new EXEWorkSpace();
            try
            {
                // The workspace is named before anything is written to it, and it is closed before
                // OutputCode is read at the end.
                ws.StartNewWorkSpace("Resources.resx");

                // The four resheader entries give the resmimetype, version, reader and writer,
                // which ResXResourceReader expects to find before it reads any data entries.
                ws.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
                ws.Write("<root>\r\n");
                ws.Write("  <resheader name=\"resmimetype\">\r\n");
                ws.Write("    <value>text/microsoft-resx</value>\r\n");
                ws.Write("  </resheader>\r\n");
                ws.Write("  <resheader name=\"version\">\r\n");
                ws.Write("    <value>2.0</value>\r\n");
                ws.Write("  </resheader>\r\n");
                ws.Write("  <resheader name=\"reader\">\r\n");
                ws.Write("    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>\r\n");
                ws.Write("  </resheader>\r\n");
                ws.Write("  <resheader name=\"writer\">\r\n");
                ws.Write("    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>\r\n");
                ws.Write("  </resheader>\r\n");
                ws.Write("  <assembly alias=\"System.Windows.Forms\" name=\"System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" />\r\n");
                // Each name becomes a ResXFileRef entry whose value has the form "path;type", with
                // the path taken relative to the .resx file. For example, "cmdAdd" gives the value
                // ..\Resources\cmdAdd.png typed as System.Drawing.Bitmap. Fourteen entries are
                // written in this fixed order.
                foreach (string name in new string[] { "NavigationHeader", "cmdAdd", "cmdEdit", "cmdSave", "cmdNew", "cmdExit", "cmdDelete",
                                                       "cmdSearch", "cmdPrint", "cmdClear", "cmdSelect", "cmdFile", "logo", "bg" })
                {
                    ws.Write("  <data name=\"" + name + "\" type=\"System.Resources.ResXFileRef, System.Windows.Forms\">\r\n");
                    ws.Write("    <value>..\\Resources\\" + name + ".png;System.Drawing.Bitmap, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a</value>\r\n");
                    ws.Write("  </data>\r\n");
                }
                ws.Write("</root>\r\n");
                ws.Close();

            }catch(Exception ex){

                // The marker string comes first, so a caller can tell a failure from generated
                // lines. The exception's message and stack trace follow it.
                ArrayList erray = new ArrayList();
                erray.Add("#$* Exception Occured *$#");
                erray.Add(ex.Message);
                erray.Add(ex.StackTrace);
                return erray; 

            }
            return ws.OutputCode;

        }

    }
}
