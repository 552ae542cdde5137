/*
 * Three constructors each keep the tree view and factory settings in fields, then build SysDic by
 * handing their arguments to a new FactorySystemDictionary's matching GetSysDic overload. Any
 * other arguments go only to GetSysDic and are not kept by this code.
 */
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;

namespace QualeZo
{
    public partial class BizForgeDataAccessTemplate
    {
        /// <summary>
        /// Assigned once in every constructor from the result of GetSysDic.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        private SpriteTreeView treeView;
        /// <summary>
        /// The caller's array reference is stored, so later changes the caller makes to it are
        /// visible here.
        /// </summary>
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// Only the tree view and factory settings reach GetSysDic in this form.
        /// </summary>
        public BizForgeDataAccessTemplate
            (
            SpriteTreeView treeView,
            ArrayList[] factorySettingsData
            )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory =
            new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData); ;
        }

        /// <summary>
        /// The template settings and progress form are passed to GetSysDic but never stored in
        /// fields.
        /// </summary>
        public BizForgeDataAccessTemplate
   (
   SpriteTreeView treeView,
   ArrayList[] factorySettingsData,
   ArrayList templateSettingsData,
            ProgressForms.ProgressFrm2 progreesFrm
   )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory =
            new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic
                (
                treeView,
                factorySettingsData,
                templateSettingsData,
                progreesFrm
                );
        }

        public BizForgeDataAccessTemplate
   (
   SpriteTreeView treeView,
   ArrayList[] factorySettingsData,
   ArrayList templateSettingsData,
   ProgressForms.ProgressFrm2 progreesFrm,
            ArrayList ProjectInfo,
            ArrayList executorSettingsData
   )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory =
            new CaltaVio.FactorySystemDictionary();
            // The project info and executor settings follow the progress form, in the order this
            // constructor receives them.
            this.SysDic = factory.GetSysDic
                (
                treeView,
                factorySettingsData,
                templateSettingsData,
                progreesFrm,ProjectInfo,executorSettingsData
                );
        }
    
}
}
