/*
 * Builds a SystemDic from a sprite tree view and factory settings, choosing the
 * FactorySystemDictionary.GetSysDic overload that matches the arguments the caller supplies. Each
 * constructor keeps the tree view and settings array, then fills SysDic once.
 */
using System.Collections;
using CaltaVio;
namespace QualeZo
{
    public partial class BizForgeDataTemplateTemplate
    {
        /// <summary>
        /// Set only in the constructors, from whatever the chosen GetSysDic overload returns.
        /// </summary>
        private SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        /// <summary>
        /// Keeps the reference the caller passed, not a copy, so later changes to these lists are
        /// visible here.
        /// </summary>
        private ArrayList[] factorySettingsData;
        public BizForgeDataTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // The factory is local, used for this single call and not kept afterwards.
            FactorySystemDictionary fsd = new FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData);
        }

        public BizForgeDataTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fsd = new FactorySystemDictionary();
            // The overload taking template settings and a progress form is chosen here.
            SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Also forwards ProjectInfo and executorSettingsData to the six-argument GetSysDic
        /// overload.
        /// </summary>
        public BizForgeDataTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fsd = new FactorySystemDictionary();
            SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

    }
}
