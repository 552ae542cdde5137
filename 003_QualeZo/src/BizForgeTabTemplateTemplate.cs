/*
 * Builds a per-instance system dictionary from a sprite tree view and factory settings. Each
 * constructor stores the tree view and settings array in fields, creates a new factory object and
 * asks it for the dictionary, passing on whatever extra inputs that overload takes. The three
 * constructors differ only in how many inputs reach GetSysDic.
 */
using System.Collections;


#region BizForge
#endregion


#region VeltaRex Settings

#endregion


#region SomeFactory

namespace QualeZo
{
    public partial class BizForgeTabTemplateTemplate
    {
        #region Safe Part

        /// <summary>
        /// Set once by whichever constructor runs; nothing in this part reassigns it.
        /// </summary>
        private CaltaVio.SystemDic SysDic;

        #endregion



        #region Templates
            #region Templates

            #endregion
        #endregion


        #region Tasks
            #region Tasks
        #endregion
         #endregion


        #region CodeLines Dictionaly
            #region CodeLines Dictionaly

            #endregion
        #endregion


        #region Text
            #region Text

            #endregion
        #endregion






        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        /// <summary>
        /// The array reference is stored, not copied, so later changes made by the caller are
        /// visible here.
        /// </summary>
        ArrayList[] factorySettingsData;

        public BizForgeTabTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {

            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
           
            CaltaVio.FactorySystemDictionary fSysDic = new CaltaVio.FactorySystemDictionary();
            // The factory object is used only for this call and is not kept.
            SysDic = fSysDic.GetSysDic(treeView, factorySettingsData);
        }


        /// <summary>
        /// Template settings and the progress form go only to GetSysDic; neither is stored in a
        /// field.
        /// </summary>
        public BizForgeTabTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
           
            CaltaVio.FactorySystemDictionary fSysDic = new CaltaVio.FactorySystemDictionary();
            SysDic = fSysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Project info and executor settings are also passed only to GetSysDic and are not stored.
        /// </summary>
        public BizForgeTabTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
           
            CaltaVio.FactorySystemDictionary fSysDic = new CaltaVio.FactorySystemDictionary();
            SysDic = fSysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

    }
}
#endregion
