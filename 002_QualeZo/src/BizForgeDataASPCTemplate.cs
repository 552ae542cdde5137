using System;
using CaltaVio;
using System.Collections;
using CodeModifierLib;

namespace QualeZo
{
    /// <summary>
    /// BizForge Re-Informer ASP.NET C# Template
    /// </summary>
    public partial class BizForgeDataASPCTemplate
    {
        /// <summary>
        ///  Some Through Custom Code File...
        /// </summary>
        CaltaVio.SystemDic SysDic;

        /// <summary>
        /// Sprite Tree Node View Manager, the main GUI display element...
        /// </summary>
        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;

        /// <summary>
        ///  The template/factory Settings file...
        /// </summary>
        System.Collections.ArrayList[] factorySettingsData;

        /// <summary>
        /// Load The BizForge ASP.NET C# BDB
        /// </summary>
        /// <param name="treeView">SpriteTreeView</param>
        /// <param name="factorySettingsData">ArrayList[]</param>
        /// <remarks>Re-Builder</remarks>
        public BizForgeDataASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
        {
            // The tree and factory settings are stored before the dictionary is built, so every
            // overload leaves treeView and factorySettingsData set even if GetSysDic throws.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            // A new FactorySystemDictionary is made per template and used only to produce SysDic;
            // it is not kept.
            FactorySystemDictionary factory = new FactorySystemDictionary();
            // SysDic is filled once, here, from the tree and factory settings only; nothing in
            // this class rebuilds it, so later changes to the tree are not seen by this template
            // instance.
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// C# ASP.NET w Progress Form...
        /// </summary>
        /// <param name="treeView">SpriteTreeView</param>
        /// <param name="factorySettingsData">ArrayList[]</param>
        /// <param name="templateSettingsData">ArrayList</param>
        /// <param name="progreesFrm">ProgressFrm2</param>
        public BizForgeDataASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary factory = new FactorySystemDictionary();
            // The progress form is handed straight to GetSysDic, so any progress shown while the
            // dictionary is built comes from there; this constructor does no reporting of its own.
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// BizForge Re-Informer ASP.NET C# Version 2.1.2
        /// </summary>
        /// <param name="treeView">SpriteTreeView</param>
        /// <param name="factorySettingsData">ArrayList[]</param>
        /// <param name="templateSettingsData">ArrayList</param>
        /// <param name="progreesFrm">ProgressFrm2</param>
        /// <param name="ProjectInfo">ArrayList</param>
        /// <param name="executorSettingsData">ArrayList</param>
        /// <remarks>
        /// BizForge Suite-2006
        /// Version 2.1.2
        /// 
        /// Thursday, May 29, 2008
        /// </remarks>
        public BizForgeDataASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, System.Collections.ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            FactorySystemDictionary factory = new FactorySystemDictionary();
            // Only this overload passes project details and runner settings into the dictionary;
            // GetSysDic receives the same tree, factory and template settings as the progress
            // overload, plus these two lists, so the data template sees every source the suite
            // gathers.
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm,
                                      ProjectInfo, executorSettingsData);
        }
    }
}
