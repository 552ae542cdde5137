/*
 * Describes the RequirementsFactory1_1 factory to its host: seven artifact and relation elements
 * with image paths under the application startup folder, three categories, one settings object, no
 * diagrams, and SystemDic objects. The constructor fills the fixed element array that
 * GetFactoryElements returns as is, while GetFactoryArtifacts builds a separate array holding only
 * the five non-relation entries. GetFactorySettings finds ProjectSettings in this assembly by name
 * through reflection and copies its details out. The GetSysDic overloads that take template
 * settings pass their arguments on to SystemDic constructors.
 */
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System;
using System.Collections;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
    public class FactorySystemDictionary
    {
        /// <summary>
        /// Slots are written field by field without being created first, which succeeds at run time
        /// only if SystemDictionaryElement is a value type; indices 0 to 4 hold artifacts and 5 and
        /// 6 hold relations.
        /// </summary>
        private SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement[7];

        public FactorySystemDictionary()
        {
            sysDicElms[0].name = "Actor";
            // Each element has a drawing image and a separate _Tree image, both built from
            // Application.StartupPath with backslash separators, so they point under
            // Factories\RequirementsFactory1_1\Images beside the executable.
            sysDicElms[0].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Actor.gif";
            sysDicElms[0].isRelation = false;
            sysDicElms[0].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Actor_Tree.gif";
            // belongsTo names one of the three categories from GetFactoryCategorys; Actor is filed
            // under Usecases, not under a category of its own.
            sysDicElms[0].belongsTo = "Usecases";

            sysDicElms[1].name = "Concept";
            sysDicElms[1].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Concept.gif";
            sysDicElms[1].isRelation = false;
            sysDicElms[1].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Concept_Tree.gif";
            sysDicElms[1].belongsTo = "Concepts";

            sysDicElms[2].name = "Requirement";
            sysDicElms[2].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Requirement.gif";
            sysDicElms[2].isRelation = false;
            sysDicElms[2].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Requirement_Tree.gif";
            sysDicElms[2].belongsTo = "Requirements";

            sysDicElms[3].name = "SubRequirement";
            sysDicElms[3].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRequirement.gif";
            sysDicElms[3].isRelation = false;
            sysDicElms[3].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRequirement_Tree.gif";
            sysDicElms[3].belongsTo = "Requirements";

            sysDicElms[4].name = "Usecase";
            sysDicElms[4].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Usecase.gif";
            sysDicElms[4].isRelation = false;
            sysDicElms[4].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Usecase_Tree.gif";
            sysDicElms[4].belongsTo = "Usecases";

            sysDicElms[5].name = "Flow";
            sysDicElms[5].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Flow.gif";
            // isRelation is true only for Flow and SubRelation, the two types whose creation rules
            // are in the Flow and SubRelation classes.
            sysDicElms[5].isRelation = true;
            sysDicElms[5].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Flow_Tree.gif";
            sysDicElms[5].belongsTo = "Usecases";

            sysDicElms[6].name = "SubRelation";
            sysDicElms[6].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRelation.gif";
            sysDicElms[6].isRelation = true;
            sysDicElms[6].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRelation_Tree.gif";
            sysDicElms[6].belongsTo = "Requirements";

        }

        // To return the Factory Information.
        public String GetFactoryInformation()
        {
            // Same name as the folder in every image path above.
            return "RequirementsFactory1_1";
        }

        // To return the Factory's Artifacts and Relations.
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryElements()
        {
            return sysDicElms;
        }

        //To return the Factory's Artifacts only.
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryArtifacts()
        {
            // Length - 2 drops the two relation slots: 7 - 2 = 5. The five entries are rebuilt by
            // hand instead of copied, so belongsTo stays unset here, and the size fits only while
            // sysDicElms has exactly two relations.
            SystemDictionaryElement[] temp = new SystemDictionaryElement[sysDicElms.Length - 2];

            temp[0].name = "Actor";
            temp[0].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Actor.gif";
            temp[0].isRelation = false;
            temp[0].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Actor_Tree.gif";

            temp[1].name = "Concept";
            temp[1].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Concept.gif";
            temp[1].isRelation = false;
            temp[1].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Concept_Tree.gif";

            temp[2].name = "Requirement";
            temp[2].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Requirement.gif";
            temp[2].isRelation = false;
            temp[2].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Requirement_Tree.gif";


            temp[3].name = "SubRequirement";
            temp[3].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRequirement.gif";
            temp[3].isRelation = false;
            temp[3].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\SubRequirement_Tree.gif";

            temp[4].name = "Usecase";
            temp[4].image = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Usecase.gif";
            temp[4].isRelation = false;
            temp[4].treeImage = Application.StartupPath + @"\Factories\RequirementsFactory1_1\Images\Usecase_Tree.gif";

            return temp;
        }

        //To return the FactorySettings.
        public FactoriesCommon.FactorySetting[] GetFactorySettings()
        {
            FactoriesCommon.FactorySetting[] temp = new FactoriesCommon.FactorySetting[1];
            // Finds CaltaVio.ProjectSettings by full name in the assembly that holds this class
            // and builds it with its parameterless constructor, which fills its setting rows.
            Type type = System.Reflection.Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.ProjectSettings");
            Object obj = Activator.CreateInstance(type);
            // The result is a plain FactorySetting, not a ProjectSettings, carrying the details
            // and the Type string "ProjectSettings" in its type field.
            temp[0] = new FactorySetting();
            temp[0].settingDetails = ((FactorySetting)obj).settingDetails;
            temp[0].type = ((FactorySetting)obj).Type;
            return temp;
        }

        //To return the Factory's Diagrams.
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryDiagrams()
        {
            // An empty array, not null: this factory declares no diagrams.
            return new SystemDictionaryElement[0];
        }

        //To return the Factory's Categories.
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryCategorys()
        {
            SystemDictionaryElement[] temp = new SystemDictionaryElement[3];
            // These three names are the targets of belongsTo in sysDicElms; an empty belongsTo
            // gives each category no parent.
            temp[0].name = "Concepts";
            temp[0].belongsTo = "";

            temp[1].name = "Requirements";
            temp[1].belongsTo = "";

            temp[2].name = "Usecases";
            temp[2].belongsTo = "";

            return temp;
        }

        // To return the Factory's system dictionary.
        public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            // Callers of this overload get no dictionary; only the overloads that also take
            // template settings build one.
            return null;
        }

        // To return the Factory's system dictionary for the template.
        public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            // Passes every argument on unchanged and returns a new SystemDic on each call.
            return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        // To return the Factory's system dictionary for the template.
        public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingData)
        {
            return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingData);
        }

        //To return if license is required or not.
        public bool isLicenseRequired()
        {
            return false;
        }

        //To return the value of Template's Compile process.
        public string TemplateCompilation()
        {
            return "Enable";
        }
    }
}
