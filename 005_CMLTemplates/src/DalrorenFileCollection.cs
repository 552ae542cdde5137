/*
 * Emits a fixed C# source file that defines a CollectionBase-derived DalrorenFileCollection class,
 * either to disk or into an in-memory workspace. Each constructor stores the tree view and factory
 * settings and builds a SystemDic from them through FactorySystemDictionary; the overloads differ
 * only in how many extra inputs they pass on. Run and RunExe both stream the same FileLines array
 * line by line, so the generated text does not depend on that dictionary or on any constructor
 * argument.
 */
using System;
using System.Collections;
using ProgressForms;
using CaltaVio;

namespace CMLTemplates
{
    /// <summary>
    /// Writes the DalrorenFileCollection source file.
    /// </summary>
    public class CMLDalrorenFileCollectionTemplate
    {
        private SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// Every element already ends in CRLF, so the writers below add nothing between lines. An
        /// edit that drops the trailing \r\n joins that line to the next one in the output.
        /// </summary>
        private static readonly string[] FileLines =
        {
            "\r\n",
            "using System;\r\n",
            "using System.Collections.Generic;\r\n",
            "using System.Text;\r\n",
            "using System.Collections;\r\n",
            "\r\n",
            "namespace CaltaVio\r\n",
            "{\r\n",
            "    /// <summary>\r\n",
            "    /// Summary description for DalrorenFileCollection.\r\n",
            "    /// </summary>\r\n",
            "    public class DalrorenFileCollection : CollectionBase\r\n",
            "    {\r\n",
            "        public DalrorenFileCollection()\r\n",
            "        {\r\n",
            "        }\r\n",
            "\r\n",
            "        public void Add(DalrorenFileInterface file)\r\n",
            "        {\r\n",
            "            List.Add(file);\r\n",
            "        }\r\n",
            "        public void Remove(int index)\r\n",
            "        {\r\n",
            "        }\r\n",
            "        public DalrorenFileInterface this[int index]\r\n",
            "        {\r\n",
            "            get\r\n",
            "            {\r\n",
            "                return (DalrorenFileInterface)List[index];\r\n",
            "            }\r\n",
            "        }\r\n",
            "        public bool Contains(DalrorenFileInterface file)\r\n",
            "        {\r\n",
            "            for (int i = 0; i < this.Count; i++)\r\n",
            "            {\r\n",
            "                if (this[i].Equals(file))\r\n",
            "                    return true;\r\n",
            "            }\r\n",
            "            return false;\r\n",
            "\r\n",
            "        }\r\n",
            "    }\r\n",
            "}\r\n",
            "\r\n"
        };

        public CMLDalrorenFileCollectionTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData);
        }

        public CMLDalrorenFileCollectionTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        public CMLDalrorenFileCollectionTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes straight to the target file. Unlike RunExe it has no catch, so any exception from
        /// the workspace reaches the caller.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The folder is expected without a trailing separator. One is always appended, so
            // "C:\\out" gives "C:\\out\\DalrorenFileCollection.cs".
            generation_path_to_go += "\\";
            CodeModifierLib.WorkSpace workSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "DalrorenFileCollection.cs");
            foreach (string line in FileLines)
                workSpace.Write(line);
            workSpace.Close();
        }

        /// <summary>
        /// Builds the same file in an EXEWorkSpace and returns its OutputCode on success. On any
        /// exception it returns a new three-item list instead: a marker string, the message and the
        /// stack trace. Callers must check the first item to tell an error from code.
        /// </summary>
        public ArrayList RunExe()
        {
            CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
            try
            {
                workSpace.StartNewWorkSpace("DalrorenFileCollection.cs");
                foreach (string line in FileLines)
                    workSpace.Write(line);
                // Close is inside the try, so a failure while closing also becomes the error list
                // rather than an exception.
                workSpace.Close();
            }
            catch (Exception ex)
            {
                ArrayList error = new ArrayList();
                error.Add("#$* Exception Occured *$#");
                error.Add(ex.Message);
                error.Add(ex.StackTrace);
                return error;
            }
            return workSpace.OutputCode;
        }
    }
}
