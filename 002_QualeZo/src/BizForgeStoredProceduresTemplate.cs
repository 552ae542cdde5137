/*
 * Builds a system dictionary from a sprite tree view and factory settings through three
 * constructors that differ only in how many extra arguments they pass on. Each constructor keeps
 * the tree view and factory settings in fields, creates a new factory object, and stores the
 * dictionary returned by the factory's matching overload in SysDic.
 */
using System.Collections;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace QualeZo
{
	public partial class BizForgeStoredProceduresTemplate
	{
		private CaltaVio.SystemDic SysDic;
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		public BizForgeStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData);

		}

		/// <summary>
		/// The template settings and progress form go only to the factory; no field keeps them.
		/// </summary>
		public BizForgeStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

		}
		/// <summary>
		/// The project info and executor settings likewise reach only the factory.
		/// </summary>
		public BizForgeStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
	}
}
