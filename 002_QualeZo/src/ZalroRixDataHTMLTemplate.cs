/*
 * Builds a system dictionary for an HTML template from a sprite tree view and factory settings.
 * Each constructor stores both inputs, then hands its arguments to the matching
 * FactorySystemDictionary.GetSysDic overload.
 */
using System.Collections;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using System.Windows.Forms;

namespace QualeZo
{
	public partial class ZalroRixDataHTMLTemplate
	{
		/// <summary>
		/// Every constructor assigns this from GetSysDic, and no other shown code changes it.
		/// </summary>
		private CaltaVio.SystemDic systemDictionary;
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// The caller's array reference is stored, not copied.
		/// </summary>
		private ArrayList[] factorySettingsData;

		#region Constructors 4 HTML template

		public ZalroRixDataHTMLTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			systemDictionary = fsd.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Also forwards template settings and a progress form, which are not kept in fields.
		/// </summary>
		public ZalroRixDataHTMLTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			systemDictionary = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Also forwards project info and executor settings, which are likewise used only for
		/// building the dictionary.
		/// </summary>
		public ZalroRixDataHTMLTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			systemDictionary = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		#endregion
	}
}
