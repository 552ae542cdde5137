/*
 * Describes the factory named "RequirementFactory_1" to its host: which artifact and relation
 * kinds it offers, the images for each, the three categories they group under, its one project
 * setting and how its SystemDic is built. The element table is filled once in the constructor,
 * while GetFactoryArtifacts and GetFactoryCategorys build fresh arrays on every call. Image paths
 * are joined to Application.StartupPath when the values are built, so they follow the folder the
 * program runs from, and nothing checks that the files exist. Settings are found by reflection on
 * the type name CaltaVio.ProjectSettings.
 */
namespace CaltaVio
{
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FactoriesCommon;
using SpritesLibrary;
using ProgressForms;

/// <summary>
/// Summary description for FactorySystemDictionary.
/// </summary>
public class FactorySystemDictionary
{
	/// <summary>
	/// Seven entries, each set field by field in the constructor; GetFactoryElements hands out this
	/// same array, so a caller that edits it changes what every later caller gets.
	/// </summary>
	private SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement[7];
			
	public FactorySystemDictionary()
	{
		sysDicElms[0].name = "Actor";
		sysDicElms[0].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Actor.gif";
		sysDicElms[0].isRelation = false;
		sysDicElms[0].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Actor_Tree.gif";
		// belongsTo must match a name from GetFactoryCategorys: Actor, Usecase and Flow fall under
		// Usecases, Concept under Concepts, and Requirement, SubRequirement and SubRelation under
		// Requirements.
		sysDicElms[0].belongsTo = "Usecases";

		sysDicElms[1].name = "Concept";
		sysDicElms[1].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Concept.gif";
		sysDicElms[1].isRelation = false;
		sysDicElms[1].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Concept_Tree.gif";
		sysDicElms[1].belongsTo = "Concepts";

		sysDicElms[2].name = "Requirement";
		sysDicElms[2].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Requirement.gif";
		sysDicElms[2].isRelation = false;
		sysDicElms[2].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Requirement_Tree.gif";
		sysDicElms[2].belongsTo = "Requirements";

		sysDicElms[3].name = "SubRequirement";
		sysDicElms[3].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRequirement.gif";
		sysDicElms[3].isRelation = false;
		sysDicElms[3].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRequirement_Tree.gif";
		sysDicElms[3].belongsTo = "Requirements";
		
		sysDicElms[4].name = "Usecase";
		sysDicElms[4].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Usecase.gif";
		sysDicElms[4].isRelation = false;
		sysDicElms[4].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Usecase_Tree.gif";
		sysDicElms[4].belongsTo = "Usecases";

		sysDicElms[5].name = "Flow";
		sysDicElms[5].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Flow.gif";
		// Only Flow and SubRelation are marked as relations; the other five entries are artifacts.
		sysDicElms[5].isRelation = true;
		sysDicElms[5].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Flow_Tree.gif";
		sysDicElms[5].belongsTo = "Usecases";
		
		sysDicElms[6].name = "SubRelation";
		sysDicElms[6].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRelation.gif";
		sysDicElms[6].isRelation = true;
		sysDicElms[6].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRelation_Tree.gif";
		sysDicElms[6].belongsTo = "Requirements";


	}

	public string GetFactoryInformation()
	{
		// This name is the same folder segment used in every image path, so renaming one means
		// renaming both.
		return "RequirementFactory_1";
	}

	public SystemDictionaryElement[] GetFactoryElements()
	{
		return sysDicElms;
	}

	/// <summary>
	/// Gives the five non-relation kinds with the same name, image and tree image as the first five
	/// entries of sysDicElms, but belongsTo is not set here.
	/// </summary>
	public SystemDictionaryElement[] GetFactoryArtifacts()
	{
		SystemDictionaryElement[] temp = new SystemDictionaryElement[5];

		temp[0].name = "Actor";
		temp[0].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Actor.gif";
		temp[0].isRelation = false;
		temp[0].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Actor_Tree.gif";

		temp[1].name = "Concept";
		temp[1].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Concept.gif";
		temp[1].isRelation = false;
		temp[1].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Concept_Tree.gif";

		temp[2].name = "Requirement";
		temp[2].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Requirement.gif";
		temp[2].isRelation = false;
		temp[2].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Requirement_Tree.gif";

		temp[3].name = "SubRequirement";
		temp[3].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRequirement.gif";
		temp[3].isRelation = false;
		temp[3].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\SubRequirement_Tree.gif";

		temp[4].name = "Usecase";
		temp[4].image = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Usecase.gif";
		temp[4].isRelation = false;
		temp[4].treeImage = Application.StartupPath + @"\Factories\RequirementFactory_1\Images\Usecase_Tree.gif";

		return temp;
	}

	/// <summary>
	/// ProjectSettings is looked up by its full name in this assembly. Renaming it or moving it out
	/// of CaltaVio makes GetType return null and CreateInstance throw. Only its details and type
	/// are copied into a new FactorySetting.
	/// </summary>
	public FactorySetting[] GetFactorySettings()
	{
		FactorySetting[] temp = new FactorySetting[1];
		Type settingsType = Assembly.GetAssembly(GetType()).GetType("CaltaVio.ProjectSettings");
		// Creating the instance runs the ProjectSettings constructor, which is what adds the
		// ProjectName and Logo rows that are copied below.
		Object settings = Activator.CreateInstance(settingsType);

		temp[0] = new FactorySetting();
		temp[0].settingDetails = ((FactorySetting)settings).settingDetails;
		temp[0].type = ((FactorySetting)settings).Type;
		
		return temp;
	}

	public SystemDictionaryElement[] GetFactoryDiagrams()
	{
		// No diagrams are offered; callers get an array of length zero rather than null.
		SystemDictionaryElement[] temp = new SystemDictionaryElement[0];
		return temp;
	}
				
	public SystemDictionaryElement[] GetFactoryCategorys()
	{
		// Empty belongsTo marks these three as top-level groups; their names are the strings that
		// every element's belongsTo refers to.
		SystemDictionaryElement[] temp = new SystemDictionaryElement[3];
		temp[0].name = "Concepts";
		temp[0].belongsTo = "";
		temp[1].name = "Requirements";
		temp[1].belongsTo = "";
		temp[2].name = "Usecases";
		temp[2].belongsTo = "";

		return temp;
	}
		
	public SystemDic GetSysDic(DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
	{
		return null; 
	}

	public SystemDic GetSysDic(DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
	{
		// A new SystemDic is built on each call from the arguments as given; nothing is cached
		// between calls.
		SystemDic sysDic = new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		return sysDic; 
	}

	public SystemDic GetSysDic(DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingData)
	{
		SystemDic sysDic = new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingData);
		return sysDic; 
	}

	public bool isLicenseRequired()
	{ return false; }

	public string TemplateCompilation()
	{ return "Enable"; }
}
}
