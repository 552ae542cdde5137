/*
 * Builds a system dictionary when constructed by handing the tree view and settings to a new
 * CaltaVio.FactorySystemDictionary. It keeps the tree view, the factory settings and the resulting
 * dictionary as fields. The three constructors differ only in how much extra data they forward to
 * GetSysDic.
 */
using System.Collections;
using System.Windows.Forms;
using BizForge.Stencils;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Xml.Serialization;
using BizForge;
using BizForge.XMLSerializers;
using ProgressForms;


namespace QualeZo
{
	public partial class BizForgeSearchTemplateTemplate
	{
		/// <summary>
		/// Assigned once in each constructor from GetSysDic; nothing shown here reassigns it.
		/// </summary>
		private CaltaVio.SystemDic SysDic;

		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		////===============================================
		#region Constructor
		////===============================================
		public BizForgeSearchTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary FNWS = new CaltaVio.FactorySystemDictionary();
			SysDic = FNWS.GetSysDic(treeView, factorySettingsData);
		}

		public BizForgeSearchTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary FNWS = new CaltaVio.FactorySystemDictionary();
			// templateSettingsData and progreesFrm are not kept in fields; they reach only this
			// overload of GetSysDic.
			SysDic = FNWS.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		public BizForgeSearchTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary FNWS = new CaltaVio.FactorySystemDictionary();
			// ProjectInfo and executorSettingsData are likewise used only here, passed after the
			// shorter overload's arguments in constructor order.
			SysDic = FNWS.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		#endregion
	}
}
