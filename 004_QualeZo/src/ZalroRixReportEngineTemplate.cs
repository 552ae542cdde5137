/*
 * Builds a SystemDic at construction by handing the given tree view and settings to a new
 * FactorySystemDictionary and keeping the result in SysDic. The three constructors differ only in
 * how many inputs they forward to GetSysDic. Each one also stores the tree view and factory
 * settings in fields.
 */
using System.Collections;

using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using CaltaVio;


namespace QualeZo
{
    public class ZalroRixReportEngineTemplate
    {
        SystemDic SysDic;
        SpriteTreeView treeView;
        ArrayList[] factorySettingsData;

        /// <summary>
        /// The shortest form, where SysDic comes from the tree view and factory settings alone.
        /// </summary>
        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            // A new factory is made for each instance and is not kept once SysDic is set.
            FactorySystemDictionary factorySysDic = new FactorySystemDictionary();
            SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also passes the template settings and the progress form on to GetSysDic.
        /// </summary>
        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary factorySysDic = new FactorySystemDictionary();
            SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }



        /// <summary>
        /// The widest form, which also passes project info and executor settings on in the same
        /// order.
        /// </summary>
        public ZalroRixReportEngineTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary factorySysDic = new FactorySystemDictionary();
            SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }
    }
}
