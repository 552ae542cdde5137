/*
 * Builds a system dictionary for a tree view and factory settings by handing them to
 * FactorySystemDictionary.GetSysDic. Each of the three constructors stores the same two inputs and
 * then makes one GetSysDic call, which fills SysDic. The overloads differ only in which extra
 * template, progress, project and executor data they pass on.
 */
using System.Collections;
using System.Data.SqlClient;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
using SystemDictionary;
using ProgressForms;

namespace QualeZo
{
    public partial class BizForgeSearchHTMLTemplate
    {
        /// <summary>
        /// Set once per construction from GetSysDic, so its contents depend on which overload ran.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        private SpriteTreeView treeView;
        /// <summary>
        /// The caller's array reference is kept as passed, not copied.
        /// </summary>
        private ArrayList[] factorySettingsData;

        public BizForgeSearchHTMLTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // Each constructor creates a new factory and uses it only for this one call.
            FactorySystemDictionary factorySystemDic = new FactorySystemDictionary();
            this.SysDic = factorySystemDic.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also forwards template settings and the progress form to GetSysDic.
        /// </summary>
        public BizForgeSearchHTMLTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factorySystemDic = new FactorySystemDictionary();
            this.SysDic = factorySystemDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Extends the previous overload with project info and executor settings, all forwarded
        /// unchanged.
        /// </summary>
        public BizForgeSearchHTMLTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factorySystemDic = new FactorySystemDictionary();
            this.SysDic = factorySystemDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

    }
}
