/*
 * Stores the tree view and factory settings, then has a new FactorySystemDictionary build the
 * system dictionary from them plus whatever extra arguments the chosen constructor receives.
 */
using System.Collections;
using System.Windows.Forms;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using Stimulsoft.Report;
using CaltaVio;


namespace QualeZo
{
    public partial class ZalroRixTreeViewTemplateTemplate
    {
        /// <summary>
        /// Assigned only by whichever constructor runs, from the GetSysDic overload matching that
        /// constructor's arguments.
        /// </summary>
        private SystemDic SysDic;
        private SpriteTreeView treeView;
        /// <summary>
        /// Holds the caller's array reference itself, so changes the caller later makes to the
        /// array are visible through this field.
        /// </summary>
        private ArrayList[] factorySettingsData;

        public ZalroRixTreeViewTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
    {
         this.treeView = treeView;
         this.factorySettingsData = factorySettingsData;
         FactorySystemDictionary fsd = new FactorySystemDictionary();
         SysDic = fsd.GetSysDic(treeView, factorySettingsData);
    }

    /// <summary>
    /// The template settings and progress form go straight to GetSysDic and are not kept in fields.
    /// </summary>
    public ZalroRixTreeViewTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fsd = new FactorySystemDictionary();
            this.SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

    /// <summary>
    /// Project info and executor settings are also only forwarded to GetSysDic, not stored.
    /// </summary>
    public ZalroRixTreeViewTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary fsd = new FactorySystemDictionary();
            this.SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }


    }
}
