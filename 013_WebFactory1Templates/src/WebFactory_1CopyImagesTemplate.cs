/*
 * Copies the files found directly in a resources folder into an "images" folder under the first
 * executor setting, creating that folder when it is absent. Each constructor hands its arguments
 * to FactorySystemDictionary.GetSysDic, and the dictionary it returns supplies both paths to Run
 * and RunExe. Run lets any I/O exception reach its caller, while RunExe turns a failure into a
 * three-entry list.
 */
using System;
using System.Collections;
using System.IO;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace WebFactory_1Templates
{
    public class WebFactory_1CopyImagesTemplate
    {

        /// <summary>
        /// Built once in the constructor; ResourcesPath and ExecutorSettings[0] are read from it on
        /// every copy, so both must be set before Run or RunExe is called.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// The three constructors differ only in which settings are passed on to GetSysDic.
        /// </summary>
        public WebFactory_1CopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FSD = new CaltaVio.FactorySystemDictionary();
            this.SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData);

        }

        public WebFactory_1CopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FSD = new CaltaVio.FactorySystemDictionary();
            this.SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);

        }

        public WebFactory_1CopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FSD = new CaltaVio.FactorySystemDictionary();
            this.SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

        }



        public void Run(string generation_path_to_go)
        {
            generation_path_to_go += "\\";
            // When the resources folder is missing the method returns without copying anything or
            // creating the target folder.
            if (Directory.Exists(this.SysDic.ResourcesPath))
            {
                // Directory.GetFiles lists only files directly in the folder, so subfolders and
                // their contents are not copied.
                string[] List_Of_ImagesFiles = Directory.GetFiles(this.SysDic.ResourcesPath);
                
                // Both branches copy in the same way; the else branch only creates the target
                // folder first, and CreateDirectory also makes any missing parent folders.
                if (Directory.Exists(this.SysDic.ExecutorSettings[0].ToString() + "\\images"))
                {
                    foreach (string FilePath in List_Of_ImagesFiles)
                    {
                       // "C:\res\logo.png" is copied as "logo.png". Passing true overwrites a file
                       // of the same name.
                       File.Copy(FilePath, this.SysDic.ExecutorSettings[0].ToString() + "\\images\\" + Path.GetFileName(FilePath), true);
                    }

                }
                else
                {
                    Directory.CreateDirectory(this.SysDic.ExecutorSettings[0].ToString() + "\\images");
                    foreach (string FilePath in List_Of_ImagesFiles)
                    {
                        File.Copy(FilePath, this.SysDic.ExecutorSettings[0].ToString() + "\\images\\" + Path.GetFileName(FilePath), true);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same copy as Run, but a failure partway through leaves the files already
        /// copied in place. Instead of throwing, it returns a list holding the marker string, the
        /// exception message and the stack trace.
        /// </summary>
        public ArrayList RunExe()
        {
            EXEWorkSpace ECode = new EXEWorkSpace();
            try
            {
                if (Directory.Exists(this.SysDic.ResourcesPath))
                {
                    string[] List_Of_ImagesFiles = Directory.GetFiles(this.SysDic.ResourcesPath);

                    if (Directory.Exists(this.SysDic.ExecutorSettings[0].ToString() + "\\images"))
                    {
                        foreach (string FilePath in List_Of_ImagesFiles)
                        {
                            File.Copy(FilePath, this.SysDic.ExecutorSettings[0].ToString() + "\\images\\" + Path.GetFileName(FilePath), true);
                        }

                    }
                    else
                    {
                        Directory.CreateDirectory(this.SysDic.ExecutorSettings[0].ToString() + "\\images");
                        foreach (string FilePath in List_Of_ImagesFiles)
                        {
                            File.Copy(FilePath, this.SysDic.ExecutorSettings[0].ToString() + "\\images\\" + Path.GetFileName(FilePath), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ArrayList AList = new ArrayList();
                AList.Add("#$* Exception Occured *$#");
                AList.Add(ex.Message);
                AList.Add(ex.StackTrace);
                return AList;
            }

            // On success this returns the OutputCode of a freshly created EXEWorkSpace; nothing in
            // this method adds to it.
            return ECode.OutputCode;
        }
    }
}
