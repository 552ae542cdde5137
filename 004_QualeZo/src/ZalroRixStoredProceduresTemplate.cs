/*
 * Builds a CaltaVio.SystemDic when the object is constructed. Each constructor stores the tree
 * view and factory settings, then asks a new FactorySystemDictionary for the dictionary. The three
 * overloads differ only in how many extra inputs they forward to GetSysDic: none, then template
 * settings and a progress form, then also project info and executor settings.
 */
using System.Collections;
using System.Windows.Forms;
using ProgressForms;
using System.Data.SqlClient;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace QualeZo
{
	public partial class ZalroRixStoredProceduresTemplate
	{
		/// <summary>
		/// Set once by whichever constructor runs and not reassigned in this part of the class.
		/// </summary>
		private CaltaVio.SystemDic SysDic;
		private SpriteTreeView treeView = null;
		private ArrayList[] factorySettingsData;
		public ZalroRixStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factorySysDic = new CaltaVio.FactorySystemDictionary();
			SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData);
		}
		public ZalroRixStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factorySysDic = new CaltaVio.FactorySystemDictionary();
			// The progress form is passed straight through, and this constructor neither shows nor
			// closes it.
			SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}
		public ZalroRixStoredProceduresTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factorySysDic = new CaltaVio.FactorySystemDictionary();
			SysDic = factorySysDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
	}
}
