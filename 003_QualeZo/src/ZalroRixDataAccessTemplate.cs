/*
 * Builds a SystemDic through FactorySystemDictionary from a sprite tree view and an array of
 * factory settings lists. The three constructors differ only in how many extra inputs they pass to
 * the matching GetSysDic overload. Each constructor stores the tree view and settings before
 * building the dictionary.
 */
using ZalroRixIntellesence;
using CaltaVio;
using System.Windows.Forms;
using System.Collections;
using SpritesLibrary.DrawingSurfaceControl;
using SystemDictionary;
using ZalroRixRT;
using ProgressForms;

namespace QualeZo
{
	public partial class ZalroRixDataAccessTemplate
	{
				
		/// <summary>
		/// Each constructor sets this once from the factory result.
		/// </summary>
		private SystemDic SysDic;
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;
		public ZalroRixDataAccessTemplate( SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
		    this.treeView = treeView;
		    this.factorySettingsData = factorySettingsData;
		    FactorySystemDictionary factory = new FactorySystemDictionary();
		    
		    SysDic = factory.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Same as the two-argument constructor, but also passes the template settings and the
		/// progress form to GetSysDic.
		/// </summary>
		public ZalroRixDataAccessTemplate( SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
		    this.treeView = treeView;
		    this.factorySettingsData = factorySettingsData;
		    FactorySystemDictionary factory = new FactorySystemDictionary();
		    
		    SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Also passes the project info and executor settings, in that order after the progress
		/// form.
		/// </summary>
		public ZalroRixDataAccessTemplate( SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
		    this.treeView = treeView;
		    this.factorySettingsData = factorySettingsData;
		    FactorySystemDictionary factory = new FactorySystemDictionary();
		    
		    SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
	}
}
