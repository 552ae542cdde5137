/*
 * Builds the report's SystemDic at construction by passing the tree view and settings to a new
 * FactorySystemDictionary. Each constructor keeps the tree view and factory settings in fields,
 * and the constructors differ only in which extra arguments reach GetSysDic.
 */
using System.Collections;
using ProgressForms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;


namespace QualeZo
{
	public partial class ZalroRixReportFormTemplate
	{
		private SystemDic SysDic;
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		public ZalroRixReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData);		
		}

		/// <summary>
		/// Template settings and the progress form are passed straight to the factory and are not
		/// kept in fields.
		/// </summary>
		public ZalroRixReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Project info and executor settings are likewise only forwarded to the factory and not
		/// stored here.
		/// </summary>
		public ZalroRixReportFormTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary factory = new FactorySystemDictionary();
			SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
	}
}
