/*
 * Builds a SystemDic for a sprite tree view from factory settings when an instance is created, and
 * keeps the tree view and settings alongside it. Each of the three constructors stores the same
 * two fields, then asks a new FactorySystemDictionary for the dictionary, passing on only the
 * extra arguments it was given.
 */
using System.Collections;
using CaltaVio;

namespace QualeZo
{
    public partial class BizForgeThemeTemplatesTemplate
    {
        /// <summary>
        /// Set by every constructor from the factory's GetSysDic result.
        /// </summary>
        SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        #region Constructors
        public BizForgeThemeTemplatesTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }


        /// <summary>
        /// Template settings and the progress form only go to GetSysDic; no field keeps them.
        /// </summary>
        public BizForgeThemeTemplatesTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// ProjectInfo and executor settings are likewise passed to GetSysDic without being stored.
        /// </summary>
        public BizForgeThemeTemplatesTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
        #endregion Constructors


    }
}
