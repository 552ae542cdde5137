/*
 * Builds a system dictionary for a sprite tree view by handing the view and its factory settings
 * to a new factory object. The three constructors differ only in how many further inputs they
 * forward to the factory's GetSysDic overloads. Each constructor stores the view and settings
 * first, then asks the factory for the dictionary.
 */
using System.Collections;




#region BizForgeTreeViewTemplateTemplate
namespace QualeZo
{
	public partial class BizForgeTreeViewTemplateTemplate
    {
        /// <summary>
        /// Assigned once, by whichever constructor runs, from the factory's GetSysDic result.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;
        
        
        public BizForgeTreeViewTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            // The factory is local and is not kept after construction.
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData);
            
        }
        /// <summary>
        /// The template settings and progress form reach only the factory; this class does not
        /// store them.
        /// </summary>
        public BizForgeTreeViewTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

        }
        /// <summary>
        /// The project info and executor settings are likewise forwarded to the factory and not
        /// kept as fields.
        /// </summary>
        public BizForgeTreeViewTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

        }

    }



   
   




}
#endregion BizForgeTreeViewTemplateTemplate
