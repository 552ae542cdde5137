/*
 * Builds a SysDic once, during construction, from a tree view and factory settings arrays, and
 * keeps all three in fields. Each constructor creates a fresh FactorySystemDictionary and differs
 * only in how many extra inputs it passes to GetSysDic.
 */
namespace QualeZo
{
    using CodeModifierLib;
    using ProgressForms;
    using CaltaVio;
    using SpritesLibrary.DrawingSurfaceControl;
    using System.Collections;
    using System.Runtime.CompilerServices;

    public partial class BizForgeReportFormTemplate
    {
        /// <summary>
        /// Set only by the constructors, from whichever GetSysDic overload matches the inputs
        /// given.
        /// </summary>
        private SystemDic SysDic;
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        public BizForgeReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            // this.treeView must be assigned first, or null would be passed here instead of the
            // parameter.
            this.SysDic = dictionary.GetSysDic(this.treeView, factorySettingsData);
        }
        public BizForgeReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            // Template settings and the progress form go to GetSysDic unchanged and are not kept
            // in fields.
            this.SysDic = dictionary.GetSysDic(this.treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }
        public BizForgeReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            // Project info and executor settings are likewise only forwarded.
            this.SysDic = dictionary.GetSysDic(this.treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo,executorSettingsData);
        }
    }
}
