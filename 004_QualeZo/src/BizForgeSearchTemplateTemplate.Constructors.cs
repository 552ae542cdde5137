/*
 * Builds the system dictionary for a search template when the object is constructed. Each
 * constructor stores the tree view and factory settings in fields, creates a new
 * CaltaVio.FactorySystemDictionary, and stores what its GetSysDic overload returns in SysDic.
 */
using System.Collections;
using System.Data.SqlClient;

namespace QualeZo
{
    public partial class BizForgeSearchTemplateTemplate
    {
        /// <summary>
        /// Assigned only by the constructors, from the GetSysDic result.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        System.Collections.ArrayList[] factorySettingsData;

        public BizForgeSearchTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,System.Collections.ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // The factory is local, so nothing keeps it after GetSysDic returns.
            CaltaVio.FactorySystemDictionary Fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = Fsd.GetSysDic(treeView,factorySettingsData);
        }
        /// <summary>
        /// Adds template settings and a progress form, which go straight to GetSysDic and are not
        /// kept in fields.
        /// </summary>
        public BizForgeSearchTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary Fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = Fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Also passes project info and executor settings to GetSysDic; like the template settings,
        /// they are not stored.
        /// </summary>
        public BizForgeSearchTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary Fsd = new CaltaVio.FactorySystemDictionary();
            SysDic = Fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo,executorSettingsData);
        }
    }
}
