/*
 * Builds a permissions forms template whose three constructors differ only in how much settings
 * data they pass on. Each stores the tree view and factory settings arrays, creates a
 * FactorySystemDictionary and keeps the dictionary returned by the GetSysDic overload matching the
 * supplied arguments.
 */
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using SpritesLibrary;
using ProgressForms;
using CaltaVio;

namespace QualeZo
{
    public partial class BizForgePermissionsFormsTemplate
    {
        #region Declarations

        /// <summary>
        /// Assigned by every constructor from GetSysDic; nothing else in this class sets it.
        /// </summary>
        private SystemDic SysDic;
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;
        #endregion
        #region Constructors
        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary FactorySysDic = new FactorySystemDictionary();
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData);
        }
        /// <summary>
        /// Template settings and the progress form go only to GetSysDic and are not stored on this
        /// object.
        /// </summary>
        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {

            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary FactorySysDic = new FactorySystemDictionary();
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

        }
        /// <summary>
        /// Project info and executor settings are also only forwarded; just the tree view and
        /// factory settings become fields.
        /// </summary>
        public BizForgePermissionsFormsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList ProjectInfo, ArrayList executorSettingsData)
        {

            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary FactorySysDic = new FactorySystemDictionary();
            SysDic = FactorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,ProjectInfo , executorSettingsData);
        }
        #endregion
    }
}
