/*
 * Builds a catalogue of diagram element kinds for the CML factory: a fixed table of ten kinds,
 * each with icon paths, a relation flag and a category, plus the category names and the
 * non-relation kinds. Settings, artifacts, relations and aggregated artifacts come from
 * reflection. A type name is resolved in this same assembly, an instance is created with its
 * parameterless constructor, and its fields are copied into a new FactoriesCommon object. The
 * GetSysDic overloads pass the tree view and settings lists on to SystemDic. The only state kept
 * between calls is the element table, filled once in the constructor.
 */
using System;
using FactoriesCommon;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using ProgressForms;
using System.Data.SqlClient;

namespace CaltaVio {
  public class FactorySystemDictionary
  {
      /// <summary>
      /// Sized at ten, one slot per entry written in the constructor; adding a kind means raising
      /// this size too, or the new index is out of range.
      /// </summary>
      SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement[10];
      public FactorySystemDictionary () 
      {
          // Image paths are absolute, built by appending a path under Factories\CML\Images to the
          // executable's folder, so they depend on where the program runs from. Each belongsTo
          // value is one of the three names returned by GetFactoryCategorys.
          sysDicElms[0].name          = "Artifact";
          sysDicElms[0].image = Application.StartupPath + @"\Factories\CML\Images\Artifact.gif";
          sysDicElms[0].isRelation = false;
          sysDicElms[0].treeImage =  Application.StartupPath + @"\Factories\CML\Images\Artifact_Tree.gif";
          sysDicElms[0].belongsTo = "Rules";
          
          sysDicElms[1].name          = "Relation";
          sysDicElms[1].image = Application.StartupPath + @"\Factories\CML\Images\Relation.gif";
          sysDicElms[1].isRelation = false;
          sysDicElms[1].treeImage =  Application.StartupPath + @"\Factories\CML\Images\Relation_Tree.gif";
          sysDicElms[1].belongsTo = "Rules";
          

          sysDicElms[2].name          = "Containment";
          sysDicElms[2].image = Application.StartupPath + @"\Factories\CML\Images\Containment.gif";
          // Containment, Support, BiSupport and Association are the kinds with isRelation true,
          // and each has a null treeImage, so they carry only a diagram image. The kinds named
          // Artifact and Relation are flagged false.
          sysDicElms[2].isRelation = true;
          sysDicElms[2].treeImage = null;
          sysDicElms[2].belongsTo = "Rules";
          
          sysDicElms[3].name          = "Support";
          sysDicElms[3].image = Application.StartupPath + @"\Factories\CML\Images\Support.gif";
          sysDicElms[3].isRelation = true;
          sysDicElms[3].treeImage = null;
          sysDicElms[3].belongsTo = "Rules";
          
          sysDicElms[4].name          = "BiSupport";
          sysDicElms[4].image = Application.StartupPath + @"\Factories\CML\Images\BiSupport.gif";
          sysDicElms[4].isRelation = true;
          sysDicElms[4].treeImage = null;
          sysDicElms[4].belongsTo = "Rules";
          
          sysDicElms[5].name          = "RelationGroup";
          sysDicElms[5].image = Application.StartupPath + @"\Factories\CML\Images\RelationGroup.gif";
          sysDicElms[5].isRelation = false;
          sysDicElms[5].treeImage = Application.StartupPath + @"\Factories\CML\Images\RelationGroup_Tree.gif";
          sysDicElms[5].belongsTo = "Grouping";

          sysDicElms[6].name          = "Setting";
          sysDicElms[6].image = Application.StartupPath + @"\Factories\CML\Images\Setting.gif";
          sysDicElms[6].isRelation = false;
          sysDicElms[6].treeImage = Application.StartupPath + @"\Factories\CML\Images\Setting_Tree.gif";
          sysDicElms[6].belongsTo = "Settings";

          sysDicElms[7].name          = "Category";
          sysDicElms[7].image = Application.StartupPath + @"\Factories\CML\Images\Category.gif";
          sysDicElms[7].isRelation = false;
          sysDicElms[7].treeImage = Application.StartupPath + @"\Factories\CML\Images\Category_Tree.gif";
          sysDicElms[7].belongsTo = "Grouping";

          sysDicElms[8].name          = "Association";
          sysDicElms[8].image  = Application.StartupPath + @"\Factories\CML\Images\Association.gif";
          sysDicElms[8].isRelation = true;
          sysDicElms[8].treeImage = null;
          sysDicElms[8].belongsTo = "Grouping";

          sysDicElms[9].name          = "Diagram";
          sysDicElms[9].image = Application.StartupPath + @"\Factories\CML\Images\Diagram.gif";
          sysDicElms[9].isRelation = false;
          sysDicElms[9].treeImage = Application.StartupPath + @"\Factories\CML\Images\Diagram_Tree.gif";
          sysDicElms[9].belongsTo = "Grouping";
      }
      /// <summary>
      /// Returns the factory's identifier, the same name as the CML folder the image paths point
      /// into.
      /// </summary>
      public string GetFactoryInformation()
      {
          return "CML";
      }


      /// <summary>
      /// Returns the field itself, not a copy, so a slot a caller overwrites changes what later
      /// calls on this instance return.
      /// </summary>
      public SystemDictionaryElement[] GetFactoryElements()
      {
          return sysDicElms;
      }

      /// <summary>
      /// Builds a new six-entry array on every call. It holds only the kinds whose isRelation is
      /// false, in the constructor's order with the four relation kinds left out. belongsTo is
      /// never set here, so it keeps its default value in these entries.
      /// </summary>
      public SystemDictionaryElement[] GetFactoryArtifacts()
      {
          SystemDictionaryElement[] sd = new SystemDictionaryElement[6];
          
          sd[0].name          = "Artifact";
          sd[0].image = Application.StartupPath + @"\Factories\CML\Images\Artifact.gif";
          sd[0].isRelation = false;
          sd[0].treeImage =  Application.StartupPath + @"\Factories\CML\Images\Artifact_Tree.gif";


          sd[1].name          = "Relation";
          sd[1].image = Application.StartupPath + @"\Factories\CML\Images\Relation.gif";
          sd[1].isRelation = false;
          sd[1].treeImage =  Application.StartupPath + @"\Factories\CML\Images\Relation_Tree.gif";

          sd[2].name          = "RelationGroup";
          sd[2].image = Application.StartupPath + @"\Factories\CML\Images\RelationGroup.gif";
          sd[2].isRelation = false;
          sd[2].treeImage = Application.StartupPath + @"\Factories\CML\Images\RelationGroup_Tree.gif";


          sd[3].name          = "Setting";
          sd[3].image = Application.StartupPath + @"\Factories\CML\Images\Setting.gif";
          sd[3].isRelation = false;
          sd[3].treeImage = Application.StartupPath + @"\Factories\CML\Images\Setting_Tree.gif";


          sd[4].name          = "Category";
          sd[4].image = Application.StartupPath + @"\Factories\CML\Images\Category.gif";
          sd[4].isRelation = false;
          sd[4].treeImage = Application.StartupPath + @"\Factories\CML\Images\Category_Tree.gif";


          sd[5].name          = "Diagram";
          sd[5].image = Application.StartupPath + @"\Factories\CML\Images\Diagram.gif";
          sd[5].isRelation = false;
          sd[5].treeImage = Application.StartupPath + @"\Factories\CML\Images\Diagram_Tree.gif";




          return sd;

      }

      public FactorySetting[] GetFactorySettings()
      {
          FactorySetting[] fs = new FactorySetting[1];


          // Resolves CaltaVio.FactoryDetails in this assembly and creates it with its
          // parameterless constructor. If the type is not found, GetType returns null and
          // CreateInstance throws; if the instance is not a FactorySetting, the cast throws.
          Type t = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.FactoryDetails");
          object b = Activator.CreateInstance(t);
          fs[0] = new FactorySetting();
          // Only settingDetails is copied, into the single slot of the returned array.
          fs[0].settingDetails = ((FactorySetting) b).settingDetails;
          return fs;            
      }

      /// <summary>
      /// Returns null rather than an empty array, so callers must check for null before iterating.
      /// </summary>
      public FactoryDiagram[] GetFactoryDiagrams()
      {
        return null;
      }

      /// <summary>
      /// Only name is set in each entry; these three strings are the belongsTo values used by the
      /// element table.
      /// </summary>
      public SystemDictionaryElement[] GetFactoryCategorys()
      {
          SystemDictionaryElement[] fs = new SystemDictionaryElement[3];

         fs[0].name = "Rules";
         fs[1].name = "Grouping";
         fs[2].name = "Settings";

          return fs;

      }

      /// <summary>
      /// Passes null for the template settings.
      /// </summary>
      public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData)
      {
          return new SystemDic(treeView, factorySettingsData,null);
      }

      /// <summary>
      /// The progress form is accepted but not passed on.
      /// </summary>
      public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
      {
          return new SystemDic(treeView, factorySettingsData, templateSettingsData);
      }

      /// <summary>
      /// The progress form is again unused; the project information and executor settings go to the
      /// five-argument SystemDic constructor.
      /// </summary>
      public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
      {
          return new SystemDic(treeView, factorySettingsData, templateSettingsData, ProjectInfo, executorSettingsData);
      }
      /// <summary>
      /// type must be a name that Assembly.GetType can resolve in this assembly, namespace
      /// included, and that type needs a parameterless constructor. The instance's fields are
      /// copied one by one into a fresh FactoryArtifact, and a field not listed here keeps its
      /// default value in the copy.
      /// </summary>
      public FactoryArtifact GetFactoryArtifact(string type)
      {
          Type t = Assembly.GetAssembly(this.GetType()).GetType(type);
          object b = Activator.CreateInstance(t);
          FactoriesCommon.FactoryArtifact fa = new FactoriesCommon.FactoryArtifact();
          fa.name = ((FactoriesCommon.FactoryArtifact) b).name ;
          fa.artifactProps = ((FactoriesCommon.FactoryArtifact) b).artifactProps; 
          fa.aggregationType = ((FactoriesCommon.FactoryArtifact) b).aggregationType; 
          fa.aggregationLayout = ((FactoriesCommon.FactoryArtifact) b).aggregationLayout; 
          fa.scalingType = ((FactoriesCommon.FactoryArtifact) b).scalingType ; 
          fa.imageFileName = ((FactoriesCommon.FactoryArtifact) b).imageFileName ; 
          fa.ImageName = ((FactoriesCommon.FactoryArtifact) b).ImageName; 
          fa.isRelation = ((FactoriesCommon.FactoryArtifact) b).isRelation;
          fa.TreeImageName = ((FactoriesCommon.FactoryArtifact) b).TreeImageName; 
          fa.aggregatedArtifact = ((FactoriesCommon.FactoryArtifact) b).aggregatedArtifact; 
          fa.rules = ((FactoriesCommon.FactoryArtifact) b).rules; 
          // Records the name used for the lookup, so the same artifact can be resolved again from
          // the result.
          fa.type = type;
          return fa;
      }
      /// <summary>
      /// Uses the same reflective pattern as GetFactoryArtifact, copying the relation fields into a
      /// fresh FactoryRelation and recording the lookup name in type.
      /// </summary>
      public FactoryRelation GetFactoryRelation(string type)
      {
          Type t = Assembly.GetAssembly(this.GetType()).GetType(type);
          object b = Activator.CreateInstance(t);
          FactoriesCommon.FactoryRelation fr = new FactoriesCommon.FactoryRelation();
          fr.name = ((FactoriesCommon.FactoryRelation) b).name ; 
          fr.relationProps = ((FactoriesCommon.FactoryRelation) b).relationProps ; 
          fr.hasOrdinal = ((FactoriesCommon.FactoryRelation) b).hasOrdinal ;
          fr.allowedDirections = ((FactoriesCommon.FactoryRelation) b).allowedDirections; 
          fr.artifactRelationforeColor = ((FactoriesCommon.FactoryRelation) b).artifactRelationforeColor ; 
          fr.artifactRelationBackColor = ((FactoriesCommon.FactoryRelation) b).artifactRelationBackColor ; 
          fr.artifactRelationImage = ((FactoriesCommon.FactoryRelation) b).artifactRelationImage ;
          fr.typedOrdinal = ((FactoriesCommon.FactoryRelation) b).typedOrdinal; 
          fr.rules = ((FactoriesCommon.FactoryRelation) b).rules;  ; 
          fr.type = type;
          return fr;
      }

      /// <summary>
      /// Instantiates the named type, finds its public method GetAggregatedArtifact by name and
      /// invokes it with no arguments. Type.GetMethod returns null when no such method exists, and
      /// the Invoke call then fails.
      /// </summary>
      public FactoryArtifact GetAggregatedArtifact(string type)
      {
          FactoryArtifact agg = new FactoryArtifact();
          Type t = Assembly.GetAssembly(this.GetType()).GetType(type);
          object b = Activator.CreateInstance(t);
          MethodInfo mi = t.GetMethod("GetAggregatedArtifact");
          FactoryArtifact aggregated = (FactoryArtifact) mi.Invoke(b, null);
          
          agg.name = aggregated .name; 
          agg.artifactProps = aggregated.artifactProps; 
          agg.aggregationType = aggregated.aggregationType; 
          agg.aggregationLayout = aggregated.aggregationLayout; 
          agg.scalingType = aggregated.scalingType; 
          agg.imageFileName = aggregated.imageFileName; 
          agg.ImageName = aggregated.ImageName; 
          agg.isRelation = aggregated.isRelation;
          agg.TreeImageName = aggregated.TreeImageName ; 
          agg.aggregatedArtifact = aggregated.aggregatedArtifact; 
          agg.rules = aggregated.rules; 
          // type is set to the name passed in, which is the outer type, and is not read from the
          // returned artifact.
          agg.type = type;
          return agg;

      }

      /// <summary>
      /// Returns true unconditionally.
      /// </summary>
      public bool isLicenseRequired()
      {
          return true;
      }

      /// <summary>
      /// Returns the fixed string Enable without checking any state.
      /// </summary>
      public string TemplateCompilation()
        {
            return "Enable";
        }

      
  }
}
