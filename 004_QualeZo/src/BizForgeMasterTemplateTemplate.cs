/*
 * Builds a SysDic for a sprite tree view by giving the tree and factory settings to a new
 * FactorySystemDictionary, plus template settings, a progress form, project info and executor
 * settings where supplied. Each constructor first stores the tree and the settings array in
 * fields, then keeps the dictionary returned by the matching GetSysDic overload.
 */
using System.Collections;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace QualeZo
{
    public partial class BizForgeMasterTemplateTemplate
    {
        /// <summary>
        /// Assigned once per constructor from GetSysDic's result.
        /// </summary>
        SystemDic SysDic;
        SpriteTreeView treeView;
        /// <summary>
        /// The caller's array reference is stored as is and also passed to GetSysDic.
        /// </summary>
        ArrayList[] factorySettingsData;

        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fact = new FactorySystemDictionary();
            SysDic = fact.GetSysDic(this.treeView,this.factorySettingsData);
           
        }
        /// <summary>
        /// Forwards template settings and progress form to the four-argument GetSysDic overload.
        /// </summary>
        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fact = new FactorySystemDictionary();
            SysDic = fact.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);
          

        }
        /// <summary>
        /// Adds project info and executor settings, using the six-argument overload.
        /// </summary>
        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fact = new FactorySystemDictionary();
            SysDic = fact.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo, executorSettingsData);
           

        }
    }
}
