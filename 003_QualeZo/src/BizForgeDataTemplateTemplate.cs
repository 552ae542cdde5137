/*
 * Builds and holds a system dictionary when the object is created, obtained from a fresh
 * FactorySystemDictionary's GetSysDic. The three constructors differ only in how many inputs they
 * pass on: the tree view and factory settings always, then template settings and a progress form,
 * then project info and executor settings.
 */
using System.Collections;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace QualeZo
{
	public partial class BizForgeDataTemplateTemplate
	{
		/// <summary>
		/// Every constructor assigns this once, from GetSysDic's return value.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		public BizForgeDataTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary SystemDictionaryFactory=new FactorySystemDictionary();
			SysDic=SystemDictionaryFactory.GetSysDic(treeView,factorySettingsData);
		}

		/// <summary>
		/// The template settings and progress form go only to GetSysDic and are not kept as fields.
		/// </summary>
		public BizForgeDataTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm	)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary SystemDictionaryFactory=new FactorySystemDictionary();
			SysDic=SystemDictionaryFactory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}
			
		/// <summary>
		/// Project info and executor settings also go only to GetSysDic.
		/// </summary>
		public BizForgeDataTemplateTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary SystemDictionaryFactory=new FactorySystemDictionary();
			SysDic=SystemDictionaryFactory.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
	}
}
