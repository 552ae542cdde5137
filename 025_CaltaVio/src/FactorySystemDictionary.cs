/*
 * Describes the WebFactory1_1 factory to its host. It lists ten named elements with gif images and
 * a "Rules" or "Views" category, nine of them also returned as artifacts. It has two categories,
 * no diagrams, and five settings objects built by reflection. The GetSysDic overloads hand tree
 * view, settings and progress objects to a new SystemDic. All image paths are built from
 * Application.StartupPath plus the factory folder name that GetFactoryInformation returns. No
 * member depends on an earlier call except that GetFactoryElements returns what the constructor
 * filled in.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;
using FactoriesCommon;
using SpritesLibrary;
using ProgressForms;

namespace CaltaVio
{
	public class FactorySystemDictionary
	{
		/// <summary>
		/// Ten slots, all filled by the constructor. Slots 0 to 8 list the same names in the same
		/// order as GetFactoryArtifacts, and slot 9 (Content) is the only relation.
		/// </summary>
		private SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement[10];//RULES & VIEWS

		/// <summary>
		/// Each slot gets its name, a gif image, a "_Tree" gif for the tree view, isRelation and
		/// belongsTo. belongsTo only takes the two category names that GetFactoryCategorys returns.
		/// </summary>
		public FactorySystemDictionary(){
			sysDicElms[0].name = "AudioView";
			sysDicElms[0].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\AudioView.gif";
			sysDicElms[0].isRelation = false;
			sysDicElms[0].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\AudioView_Tree.gif";
			sysDicElms[0].belongsTo = "Views";

			sysDicElms[1].name = "FlashView";
			sysDicElms[1].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\FlashView.gif";
			sysDicElms[1].isRelation = false;
			sysDicElms[1].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\FlashView_Tree.gif";
			sysDicElms[1].belongsTo = "Views";

			sysDicElms[2].name = "HeadLine";
			sysDicElms[2].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\HeadLine.gif";
			sysDicElms[2].isRelation = false;
			sysDicElms[2].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\HeadLine_Tree.gif";
			sysDicElms[2].belongsTo = "Views";

			sysDicElms[3].name = "ImageView";
			sysDicElms[3].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\ImageView.gif";
			sysDicElms[3].isRelation = false;
			sysDicElms[3].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\ImageView_Tree.gif";
			sysDicElms[3].belongsTo = "Views";

			sysDicElms[4].name = "Link";
			sysDicElms[4].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Link.gif";
			sysDicElms[4].isRelation = false;
			sysDicElms[4].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Link_Tree.gif";
			// Link, Menu, Page and Content go under "Rules"; the other six go under "Views".
			sysDicElms[4].belongsTo = "Rules";

			sysDicElms[5].name = "Menu";
			sysDicElms[5].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Menu.gif";
			sysDicElms[5].isRelation = false;
			sysDicElms[5].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Menu_Tree.gif";
			sysDicElms[5].belongsTo = "Rules";

			sysDicElms[6].name = "Page";
			sysDicElms[6].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Page.gif";
			sysDicElms[6].isRelation = false;
			sysDicElms[6].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Page_Tree.gif";
			sysDicElms[6].belongsTo = "Rules";

			sysDicElms[7].name = "TextView";
			sysDicElms[7].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\TextView.gif";
			sysDicElms[7].isRelation = false;
			sysDicElms[7].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\TextView_Tree.gif";
			sysDicElms[7].belongsTo = "Views";

			sysDicElms[8].name = "VideoView";
			sysDicElms[8].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\VideoView.gif";
			sysDicElms[8].isRelation = false;
			sysDicElms[8].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\VideoView_Tree.gif";
			sysDicElms[8].belongsTo = "Views";

			sysDicElms[9].name = "Content";
			sysDicElms[9].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Content.gif";
			// Content is the only entry with isRelation set to true, and GetFactoryArtifacts
			// leaves it out.
			sysDicElms[9].isRelation = true;
			sysDicElms[9].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Content_Tree.gif";
			sysDicElms[9].belongsTo = "Rules";
		}

		/// <summary>
		/// This name is the same folder name used in every image path of this class.
		/// </summary>
		public string GetFactoryInformation(){
			return "WebFactory1_1";
		}

		/// <summary>
		/// Returns the field itself rather than a copy, so callers share one array with this
		/// instance and with each other.
		/// </summary>
		public SystemDictionaryElement[] GetFactoryElements(){
			return sysDicElms;
		}

		/// <summary>
		/// Builds a new nine-entry array on each call. The names, images and isRelation flags match
		/// slots 0 to 8 of the constructor. belongsTo is not assigned here.
		/// </summary>
		public SystemDictionaryElement[] GetFactoryArtifacts()	{
			SystemDictionaryElement[] artifactElms = new SystemDictionaryElement[9];

			artifactElms[0].name = "AudioView";
			artifactElms[0].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\AudioView.gif";
			artifactElms[0].isRelation = false;
			artifactElms[0].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\AudioView_Tree.gif";
			
			artifactElms[1].name = "FlashView";
			artifactElms[1].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\FlashView.gif";
			artifactElms[1].isRelation = false;
			artifactElms[1].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\FlashView_Tree.gif";

			artifactElms[2].name = "HeadLine";
			artifactElms[2].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\HeadLine.gif";
			artifactElms[2].isRelation = false;
			artifactElms[2].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\HeadLine_Tree.gif";

			artifactElms[3].name = "ImageView";
			artifactElms[3].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\ImageView.gif";
			artifactElms[3].isRelation = false;
			artifactElms[3].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\ImageView_Tree.gif";

			artifactElms[4].name = "Link";
			artifactElms[4].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Link.gif";
			artifactElms[4].isRelation = false;
			artifactElms[4].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Link_Tree.gif";

			artifactElms[5].name = "Menu";
			artifactElms[5].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Menu.gif";
			artifactElms[5].isRelation = false;
			artifactElms[5].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Menu_Tree.gif";

			artifactElms[6].name = "Page";
			artifactElms[6].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Page.gif";
			artifactElms[6].isRelation = false;
			artifactElms[6].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\Page_Tree.gif";

			artifactElms[7].name = "TextView";
			artifactElms[7].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\TextView.gif";
			artifactElms[7].isRelation = false;
			artifactElms[7].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\TextView_Tree.gif";

			artifactElms[8].name = "VideoView";
			artifactElms[8].image = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\VideoView.gif";
			artifactElms[8].isRelation = false;
			artifactElms[8].treeImage = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\VideoView_Tree.gif";

			return artifactElms;
		}

		/// <summary>
		/// Loads five settings types by full name from the assembly that contains this class and
		/// creates each one through its parameterless constructor. It casts each to FactorySetting
		/// and copies its settingDetails and Type into a new FactorySetting. The order of the
		/// returned array is footer, header, menu, navigator, view.
		/// </summary>
		public FactorySetting[] GetFactorySettings() {

			// Must equal the number of slots filled below; adding a sixth setting means raising
			// this count first.
			int factorySettingsCount = 5;
			FactorySetting[] factorySettings = new FactorySetting[factorySettingsCount];

			// If the name matches no type, Assembly.GetType returns null and
			// Activator.CreateInstance throws ArgumentNullException. A type not derived from
			// FactorySetting fails at the cast with InvalidCastException.
			System.Type factoryFooterType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.FooterSettings") ;
			object o = Activator.CreateInstance(factoryFooterType);
			
			// Only these two values are carried over; the reflected instance itself is not kept.
			factorySettings[0] = new FactorySetting();
			factorySettings[0].settingDetails = ((FactorySetting)o).settingDetails;
			factorySettings[0].type = ((FactorySetting)o).Type;

			System.Type factoryHeaderType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.HeaderSetting") ;
			object o1 = Activator.CreateInstance(factoryHeaderType);
			
			factorySettings[1] = new FactorySetting();
			factorySettings[1].settingDetails = ((FactorySetting)o1).settingDetails;
			factorySettings[1].type = ((FactorySetting)o1).Type;

			System.Type factoryMenuSettingsType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.MenuSettings") ;
			object o2 = Activator.CreateInstance(factoryMenuSettingsType);
			
			factorySettings[2] = new FactorySetting();
			factorySettings[2].settingDetails = ((FactorySetting)o2).settingDetails;
			factorySettings[2].type = ((FactorySetting)o2).Type;

			System.Type factoryNavigatorSettingsType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.NavigatorSettings") ;
			object o3 = Activator.CreateInstance(factoryNavigatorSettingsType);
			
			factorySettings[3] = new FactorySetting();
			factorySettings[3].settingDetails = ((FactorySetting)o3).settingDetails;
			factorySettings[3].type = ((FactorySetting)o3).Type;

			System.Type factoryViewSettingsType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.ViewSettings") ;
			object o4 = Activator.CreateInstance(factoryViewSettingsType);
			
			factorySettings[4] = new FactorySetting();
			factorySettings[4].settingDetails = ((FactorySetting)o4).settingDetails;
			factorySettings[4].type = ((FactorySetting)o4).Type;

			return factorySettings;
		}

		/// <summary>
		/// Returns an empty array rather than null, so callers can loop over the result without a
		/// null check.
		/// </summary>
		public SystemDictionaryElement[] GetFactoryDiagrams()	{

			return new SystemDictionaryElement[0];
		}

		/// <summary>
		/// Both categories have an empty belongsTo, making them the top level under which the
		/// elements' "Rules" and "Views" entries sit.
		/// </summary>
		public SystemDictionaryElement[] GetFactoryCategorys() {

			SystemDictionaryElement[] categoryElms = new SystemDictionaryElement[2];

			categoryElms[0].name = "Rules";
			categoryElms[0].belongsTo = "";

			categoryElms[1].name = "Views";
			categoryElms[1].belongsTo = "";
		
			return categoryElms;
		}

		/// <summary>
		/// This overload ignores its arguments and always returns null; only the longer overloads
		/// build a SystemDic.
		/// </summary>
		public SystemDic GetSysDic(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData) {return null;}

		/// <summary>
		/// Passes every argument unchanged to the matching SystemDic constructor.
		/// </summary>
		public SystemDic GetSysDic(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm) {

			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Same as the overload above, with project information and executor settings also passed
		/// on to SystemDic.
		/// </summary>
		public SystemDic GetSysDic(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm, System.Collections.ArrayList  ProjectInfo, System.Collections.ArrayList executorSettingData) {

			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingData);
		}
		/// <summary>
		/// Both answers are fixed: no license is required, and template compilation is reported as
		/// "Enable".
		/// </summary>
		public bool  isLicenseRequired (){return false;}
		public  string  TemplateCompilation () {return "Enable";}	

	}
}
