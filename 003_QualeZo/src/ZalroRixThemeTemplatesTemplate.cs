/*
 * Builds a SystemDic when the object is created, by passing its inputs to a new
 * FactorySystemDictionary's GetSysDic. The three constructors differ only in how many inputs they
 * forward, and each picks the GetSysDic overload that takes exactly that set. Every constructor
 * also keeps the tree view and the factory settings array in fields.
 */
namespace QualeZo
{
    using System.Collections;
    using ProgressForms;
    using SpritesLibrary.DrawingSurfaceControl;

    using CaltaVio;//SystemDic


    public partial class ZalroRixThemeTemplatesTemplate{

        


        /// <summary>
        /// Set once by whichever constructor runs, from the factory's result.
        /// </summary>
        private SystemDic SysDic;
        SpriteTreeView treeView = null;
        /// <summary>
        /// Holds the array reference the caller passed, which is the same one handed to the
        /// factory.
        /// </summary>
        System.Collections.ArrayList[] factorySettingsData = null;
        public ZalroRixThemeTemplatesTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FactorySysDic = new CaltaVio.FactorySystemDictionary();


            // The two-argument overload gets only the tree view and the factory settings.
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData);


        }
        public ZalroRixThemeTemplatesTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FactorySysDic = new CaltaVio.FactorySystemDictionary();


            // Template settings and the progress form are added to the factory call here.
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);


        }

        //Templates Settings Executor Setting,
        public ZalroRixThemeTemplatesTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary FactorySysDic = new CaltaVio.FactorySystemDictionary();


            // All six inputs, including project info and executor settings, reach the factory in
            // this order.
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);


        }

    }
}
