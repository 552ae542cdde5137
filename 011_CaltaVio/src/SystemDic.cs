/*
 * Builds a snapshot of a model held in a SpriteTreeView. Each constructor asks the tree for the
 * sprites of the kinds Artifact, Relation, Setting, RelationGroup, Category and Diagram, wraps
 * each in its interface type and adds it to a typed collection. The five-argument constructor also
 * keeps project information and executor settings and wraps each file container the tree returns.
 * The properties then hand out those collections, the settings lists passed in, and small objects
 * built on each read. The set of wrapped items is fixed at construction, so sprites added to the
 * tree later need a new instance.
 */
using System.Collections;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using System.Windows.Forms;
using FactoriesCommon;
  
namespace CaltaVio
{
	public class SystemDic
	{
		/// <summary>
		/// Builds the model snapshot with no project information, executor settings or files, so
		/// ProjectPath, ResourcesPath, ProjectName and DalrorenFiles cannot be used after this
		/// constructor.
		/// </summary>
		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			this.templateSettingsData=templateSettingsData;

			artifacts=new ArtifactCollection();
			// The first three kinds are cast to ArtifactAggregatorSprite and wrapped with both the
			// main sprite's data and the aggregated sprite's grid data.
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Artifact"))
			{
				ArtifactInterface artifact=new ArtifactInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				artifacts.Add(artifact);
			}

			relations=new RelationCollection();
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Relation"))
			{
				RelationInterface relation=new RelationInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				relations.Add(relation);
			}

			settings=new SettingCollection();
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Setting"))
			{
				SettingInterface setting=new SettingInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				settings.Add(setting);
			}

			relationGroups=new RelationGroupCollection();
			// These three kinds are cast to plain ArtifactSprite and wrapped from artifactData
			// alone.
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("RelationGroup"))
			{
				RelationGroupInterface relationGroup=new RelationGroupInterface(ar.artifactData);
				relationGroups.Add(relationGroup);
			}

			categorys=new CategoryCollection();
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("Category"))
			{
				CategoryInterface category=new CategoryInterface(ar.artifactData);
				categorys.Add(category);
			}

			diagrams=new DiagramCollection();
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("Diagram"))
			{
				DiagramInterface diagram=new DiagramInterface(ar.artifactData);
				diagrams.Add(diagram);
			}
		}
		
		/// <summary>
		/// Fills the same six collections as the three-argument constructor. It also keeps
		/// projectInfo and executorSettingsData and collects the tree's files.
		/// </summary>
		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ArrayList projectinfo, ArrayList executorSettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			this.templateSettingsData=templateSettingsData;
			this.projectInfo=projectinfo;
			this.executorSettingsData=executorSettingsData;

			artifacts=new ArtifactCollection();
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Artifact"))
			{
				ArtifactInterface artifact=new ArtifactInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				artifacts.Add(artifact);
			}

			relations=new RelationCollection();
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Relation"))
			{
				RelationInterface relation=new RelationInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				relations.Add(relation);
			}

			settings=new SettingCollection();
			foreach(ArtifactAggregatorSprite ar in treeView.getAllArtifacts("Setting"))
			{
				SettingInterface setting=new SettingInterface(ar.mainsprite.artifactData,ar.aggsprite.gridData);
				settings.Add(setting);
			}

			relationGroups=new RelationGroupCollection();
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("RelationGroup"))
			{
				RelationGroupInterface relationGroup=new RelationGroupInterface(ar.artifactData);
				relationGroups.Add(relationGroup);
			}

			categorys=new CategoryCollection();
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("Category"))
			{
				CategoryInterface category=new CategoryInterface(ar.artifactData);
				categorys.Add(category);
			}

			diagrams=new DiagramCollection();
			foreach(ArtifactSprite ar in treeView.getAllArtifacts("Diagram"))
			{
				DiagramInterface diagram=new DiagramInterface(ar.artifactData);
				diagrams.Add(diagram);
			}

			files=new DalrorenFileCollection();
			foreach(ContainerSprite cs in treeView.getAllFiles())
			{
				// Each file wrapper gets the tree view as well as its own container.
				DalrorenFileInterface file=new DalrorenFileInterface(cs,treeView);
				files.Add(file);
			}
		}

		private SpriteTreeView treeView;
		/// <summary>
		/// Holds one settings list per slot; slot 0 feeds FactoryDetails.
		/// </summary>
		private System.Collections.ArrayList[] factorySettingsData;
		private System.Collections.ArrayList templateSettingsData;

		private ArtifactCollection artifacts;
		private RelationCollection relations;

		private SettingCollection settings;

		private RelationGroupCollection relationGroups;
		private CategoryCollection categorys;
		private DiagramCollection diagrams;

		private ArrayList projectInfo;
		private ArrayList executorSettingsData;
		private DalrorenFileCollection files;

		//getter methods for attributes
		public ArrayList TemplateSettings
		{
			// Returns the list passed to the constructor itself, so callers share it with this
			// object.
			get{return templateSettingsData;}
		}
		public ArrayList[] FactorySettings
		{
			get{return factorySettingsData;}
		}
		public FactoryInfo Factory
		{
			// Creates a new FactoryInfo on every read with its name fixed to "CML", so changes to
			// a returned instance are not kept.
			get{FactoryInfo factory=new FactoryInfo();
				factory.Name="CML";
				return factory;}
		}
		public ArtifactCollection Artifacts
		{
			get{return artifacts;}
		}
		public RelationCollection Relations
		{
			get{return relations;}
		}

		public FactoryDetailsInterface FactoryDetails
		{
			// Wraps factorySettingsData[0] in a new object on every read, so the array must have
			// at least one element.
			get{return new FactoryDetailsInterface(factorySettingsData[0]);}
		}
		public SettingCollection Settings
		{
			get{return settings;}
		}
		public RelationGroupCollection RelationGroups
		{
			get{return relationGroups;}
		}
		public CategoryCollection Categorys
		{
			get{return categorys;}
		}
		public DiagramCollection Diagrams
		{
			get{return diagrams;}
		}
		public string ProjectPath
		{
			// Reads projectInfo by position: index 0 gives the project path, 1 the resources path
			// and 2 the project name, each through ToString. The list therefore needs at least
			// three entries.
			get{return projectInfo[0].ToString();}
		}
		public string ResourcesPath
		{
			get{return projectInfo[1].ToString();}
		}
		public string ProjectName
		{
			get{return projectInfo[2].ToString();}
		}
		public DalrorenFileCollection DalrorenFiles
		{
			get{return files;}
		}
	}
}
