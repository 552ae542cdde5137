/*
 * Builds a SysDic for a sprite tree view and its factory settings. Each of the three constructors
 * stores the tree view and settings array, then passes its arguments to the GetSysDic overload of
 * a new FactorySystemDictionary that takes the same extra data.
 */
using System.Collections;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;
using ProgressForms;
using CaltaVio;

namespace QualeZo
{
    public partial class BizForgePermissionsFormsTemplate
    {
        /// <summary>
        /// Holds the factory result; every constructor assigns it after storing the two fields
        /// below.
        /// </summary>
        SystemDic SysDic;
        SpriteTreeView treeView;
        ArrayList[] factorySettingsData;

        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Template settings and progress form go only to GetSysDic and are not kept in fields.
        /// </summary>
        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Extends the second constructor's call with project info and executor settings, again
        /// without storing them.
        /// </summary>
        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary factory = new FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo,executorSettingsData);
        }
    }
}
