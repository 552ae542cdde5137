/*
 * Builds the system dictionary a report template works from. Each constructor keeps the tree view
 * and factory settings, then asks a new FactorySystemDictionary for the dictionary through the
 * GetSysDic overload that matches the extra data it received.
 */
using System.Collections;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace QualeZo
{
    public partial class ZalroRixReportEngineTemplate
    {
        /// <summary>
        /// Filled in by every constructor from the factory's GetSysDic result.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        SpriteTreeView treeView;
        /// <summary>
        /// An array of lists, stored by reference as given and also handed to the factory.
        /// </summary>
        ArrayList[] factorySettingsData;

        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Template settings and the progress form go straight to the matching GetSysDic overload
        /// and are not kept on the instance.
        /// </summary>
        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Project info and executor settings also go only to the factory, so they cannot be read
        /// back from this object later.
        /// </summary>
        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
    }
}
