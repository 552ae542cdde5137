/*
 * Builds a system dictionary from a sprite tree view and settings lists as soon as an instance is
 * created. Each constructor stores the tree view and factory settings, then asks a new
 * FactorySystemDictionary for the dictionary, passing along whatever extra inputs that overload
 * takes.
 */
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using SpritesLibrary;

using CaltaVio;



namespace QualeZo
{
    public partial class BizForgeTabTemplateTemplate
    {

        /// <summary>
        /// Assigned once in each constructor from GetSysDic's result.
        /// </summary>
        private SystemDic SysDic;
        private SpriteTreeView treeView;
        /// <summary>
        /// Kept as the same array reference that the constructors hand to the factory.
        /// </summary>
        private ArrayList[] factorySettingsData;

        public BizForgeTabTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also forwards template settings and the progress form to GetSysDic unchanged.
        /// </summary>
        public BizForgeTabTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Project info and executor settings reach only GetSysDic and are not kept as fields.
        /// </summary>
        public BizForgeTabTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }


    }


}
