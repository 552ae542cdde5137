using System;
using System.Collections;
using SystemDictionary;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace CaltaVio
{
	/// <summary>
	/// This factory class returns an object of factory forge enabled <see cref="SystemDic">SystemDic</see> 
	/// which contains the system's dictionary. This class is the starting point of the factory forge process.
	/// </summary>
	public class SystemDic
	{
		/// <summary>
		/// Static, so every SystemDic instance shares one dictionary. The first constructor to run
		/// loads it, and later instances reuse it whatever arguments they pass, until SetSysDicNull
		/// clears it.
		/// </summary>
		private static SystemDictionary.SystemDic sysDic = null;
		private ArrayList[] factorySettingsData;
		private ArrayList templateSettingsData;
		private ArrayList ProjectInfo;
		private ArrayList executorSettings;

		/// <summary>
		/// Returns the system dictionary.
		/// </summary>
		public SystemDictionary.SystemDic GetSysDic
		{
			get
			{
				return sysDic;		
			}		
		}
		
		/// <summary>
		/// Constructor function for the object <c>SystemDic</c>.
		/// </summary>
		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.factorySettingsData = factorySettingsData;

			// The load happens only when nothing is cached, so a later instance never reloads and
			// never reports through its progress form.
			if(sysDic == null)
			{
				AccessSystemDicReader accessSystemDicReader = new AccessSystemDicReader();
				sysDic = accessSystemDicReader.SysDicHierarchyBuilder();
			}
		}

		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.templateSettingsData = templateSettingsData;

			if(sysDic == null)
			{
				AccessSystemDicReader accessSystemDicReader = new AccessSystemDicReader();
				sysDic = accessSystemDicReader.SysDicHierarchyBuilder(progreesFrm);
			}
		}

		/// <summary>
		/// Keeps the project info needed by Executor and ProjectName. The factory settings are not
		/// stored here.
		/// </summary>
		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList projectInfo)
		{
			this.templateSettingsData = templateSettingsData;

			ProjectInfo = projectInfo;

			if(sysDic == null)
			{
				AccessSystemDicReader accessSystemDicReader = new AccessSystemDicReader();
				sysDic = accessSystemDicReader.SysDicHierarchyBuilder(progreesFrm);
			}
		}

		/// <summary>
		/// The only constructor that stores every setting, so Path, ExecutorSettings and
		/// ReportSettings depend on it.
		/// </summary>
		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList projectInfo, ArrayList executorSettings)
		{
			this.templateSettingsData = templateSettingsData;
			ProjectInfo = projectInfo;	
			this.executorSettings = executorSettings;
			this.factorySettingsData = factorySettingsData;

			if(sysDic == null)
			{
				AccessSystemDicReader accessSystemDicReader = new AccessSystemDicReader();
				sysDic = accessSystemDicReader.SysDicHierarchyBuilder(progreesFrm);
			}
		}
		
		/// <summary>
		/// Returns the template settings.
		/// </summary>
		public System.Collections.ArrayList TemplateSettings
		{
			get
			{
				return templateSettingsData;
			}
		}
		
		/// <summary>
		/// Returns the factory settings.
		/// </summary>
		public System.Collections.ArrayList[] FactorySettings
		{
			get
			{
				return factorySettingsData;
			}
		}
		
		/// <summary>
		/// Returns the <c>screens</c> information.
		/// </summary>
		public FormsCollection Forms
		{
			get
			{
				return sysDic.Forms;
			}
			// Writes to the shared static dictionary, so the change is seen by every SystemDic
			// instance.
			set
			{
				sysDic.Forms = value;
			}
		}
		
		/// <summary>
		/// Returns the <c>entity</c> information.
		/// </summary>
		public BizEntityCollection BizEntities
		{
			get
			{
				return sysDic.BizEntities;
			}
			set
			{
				sysDic.BizEntities = value;
			}
		}
		
		/// <summary>
		/// Returns the <c>invoke activities </c> information.
		/// </summary>
		public InvokeActivitiesCollection InvokeActivities
		{
			get
			{
				return sysDic.InvokeActivities;
			}
			set
			{
				sysDic.InvokeActivities = value;
			}
		}

		/// <summary>
		/// Returns the <c>menus</c> information.
		/// </summary>
		public MenuCollections Menus
		{
			get
			{
				return sysDic.Menus;
			}
			set
			{
				sysDic.Menus = value;
			}
		}

		public ReportsCollection Reports
		{
			get
			{
				return sysDic.Reports;
			}
			set
			{
				sysDic.Reports = value;
			}
		}

		public System.Collections.ArrayList ExecutorSettings
		{
			get
			{
				return executorSettings;
			}
		}

		/// <summary>
		/// Reads executorSettings, which only the six-argument constructor sets: the first setting
		/// that is a path (with a drive, or rooted).
		/// </summary>
		public string Path
		{
			get
			{
				for(int i=0; i<executorSettings.Count; i++)
				{
					if(executorSettings[i].ToString().IndexOf(":")!= -1 || System.IO.Path.IsPathRooted(executorSettings[i].ToString()))
					{
						return executorSettings[i].ToString();
					}
				}
				return "C://";
			}
		}

		public string Executor
		{
			get
			{
				// Index 3 of the project info holds the executor name that ProjectName also tests.
				return ProjectInfo[3].ToString();
			}
		}

		public string ProjectName
		{
			get
			{
				// For the two solution-generation executors the name comes from the first executor
				// setting. Every other executor takes it from ProjectInfo[2]. ProjectInfo must
				// hold at least four entries.
				if(ProjectInfo[3].ToString() == "Vs2005SolutionGeneration" || ProjectInfo[3].ToString()== "Vs2003SolutionGeneration")
					return executorSettings[0].ToString();
				else
					return ProjectInfo[2].ToString();
			}
		}

		/// <summary>
		/// This method sets the system dictionary object to void..
		/// </summary>
		public static void SetSysDicNull()
		{
			// Clearing the cache makes the next constructor read the dictionary again.
			sysDic = null;
		}

		public System.Collections.ArrayList ReportSettings
		{
			get
			{
				// The report settings are the first list in the factory settings array.
				return factorySettingsData[0];
			}
		}
		

	}
	
	/// <summary>
	/// This class contains methods for obtaining the system dictionary of the project.
	/// </summary>
	public class FactorySystemDictionary
	{
		/// <summary>
		/// Constructor function to construct a <c>FactorySystemDictionary</c> object.
		/// </summary>
		public FactorySystemDictionary()
		{}
		
		/// <summary>
		/// This method returns a system dictionary.
		/// </summary>
		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			return new SystemDic(treeView, factorySettingsData);
		}

		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
		}
		
		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList projectInfo)
		{
			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, projectInfo);
		}
		
		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList projectInfo, ArrayList executorSettings)
		{
			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, projectInfo, executorSettings);
		}

		public bool isLicenseRequired() 
		{
			return true;
		}

		public string TemplateCompilation()
		{
			return "Enable";
		}
	}
}
