/*
 * Generates the C# source of a SystemDic class from a system dictionary that
 * FactorySystemDictionary builds out of a sprite tree view and settings lists. A constructor
 * builds and stores that dictionary. Run then writes the generated text to a SystemDic.cs file
 * under a given folder, while RunExe writes the same text into an in-memory EXEWorkSpace and
 * returns its output. Both methods walk the dictionary's Artifacts list several times in the same
 * order. For each artifact they emit a collection field, a fill loop in each generated constructor
 * and a read-only property, and they read the factory name once.
 */
using System;
using System.IO;
using System.Collections;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
using ProgressForms;
using CodeModifierLib;

namespace CMLTemplates
{
	/// <summary>
	/// Holds one system dictionary per instance; construct it first, then call Run or RunExe, which
	/// both read only that dictionary.
	/// </summary>
	public class CMLSystemDicTemplate
	{
		/// <summary>
		/// Built once by the constructor; Run and RunExe read its Artifacts (each with a Name and
		/// Containments flagged IsSource or IsDestination) and Factory.Name, and do not rebuild it.
		/// </summary>
		CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Tree view passed to the constructor and kept as given; the two emit methods do not read
		/// it.
		/// </summary>
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData; // Contains export settings related to the factory
		

		/// <summary>
		/// Builds the dictionary from the tree view and factory settings only; this overload passes
		/// no template settings, progress form, project info or executor settings to GetSysDic.
		/// </summary>
		public CMLSystemDicTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary fsd = new FactorySystemDictionary();
			this.SysDic = fsd.GetSysDic(treeView,factorySettingsData);
			
			

		}


		/// <summary>
		/// Adds template settings and a progress form to the GetSysDic call; neither is stored on
		/// this object, they are only forwarded.
		/// </summary>
		public CMLSystemDicTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary fsd = new FactorySystemDictionary();
			
			this.SysDic = fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
			

		}

		/// <summary>
		/// Widest overload: also forwards project info and executor settings to GetSysDic, yet like
		/// the others it keeps only the tree view, the factory settings and the resulting
		/// dictionary.
		/// </summary>
		public CMLSystemDicTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary fsd = new FactorySystemDictionary();
			
			
			this.SysDic = fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
			

		}



		/// <summary>
		/// Writes the full SystemDic source to a file in the given folder; any exception from the
		/// workspace or the dictionary reaches the caller, unlike RunExe, which traps it.
		/// </summary>
		public void Run(string generation_path_to_go )
		{
			
			
			
			CodeModifierLib.WorkSpace myCode;
			
			// The folder is joined by appending a backslash, so a value such as out gives the file
			// out\SystemDic.cs below.
			generation_path_to_go+="\\";
			myCode = new WorkSpace(generation_path_to_go+"SystemDic.cs"); //Generated File
			
// Artifact index j and containment index i are shared by all the loops below and reset to zero
// before each one.
int i=0;
int j=0;
	
			// Fixed header of the generated file: the usings, namespace CaltaVio and the shared
			// fields of SystemDic; its open braces are closed by the two lines written at the very
			// end.
			myCode.Write("	\r\n");
myCode.Write("\r\n");
myCode.Write("using System;\r\n");
myCode.Write("using FactoriesCommon;\r\n");
myCode.Write("using SpritesLibrary;\r\n");
myCode.Write("using SpritesLibrary.DrawingSurfaceControl;\r\n");
myCode.Write("using System.Collections;\r\n");
myCode.Write("using ProgressForms;\r\n");
myCode.Write("\r\n");
myCode.Write("namespace CaltaVio\r\n");
myCode.Write("{\r\n");
myCode.Write("	/// <summary>\r\n");
myCode.Write("	/// Summary description for SystemDic.\r\n");
myCode.Write("	/// </summary>\r\n");
myCode.Write("	public class SystemDic\r\n");
myCode.Write("	{\r\n");
myCode.Write("\r\n");
myCode.Write("		SpriteTreeView treeView;\r\n");
myCode.Write("		ArrayList[] factorySettingsData;\r\n");
myCode.Write("		ArrayList templateSettingsData;\r\n");
myCode.Write("		ArrayList projectInfo;\r\n");
myCode.Write("		ArrayList executorSettingsData;\r\n");
myCode.Write("        DalrorenFileCollection files;\r\n");
myCode.Write("\r\n");
myCode.Write("		");
// Emits one collection field per artifact; an artifact named Order yields OrderCollection _Orders
// ; and every later reference in the generated code uses the same underscore, Name and trailing s
// spelling.
j=0;
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n		");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection _");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s ;\r\n");
myCode.Write("		"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("		\r\n");
myCode.Write("\r\n");
// First generated constructor: it sets only the tree view and the two settings fields, so
// projectInfo, executorSettingsData and files stay unassigned in objects built through it.
myCode.Write("		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)\r\n");
myCode.Write("		{\r\n");
myCode.Write("			this.treeView = treeView;\r\n");
myCode.Write("			this.factorySettingsData = factorySettingsData;\r\n");
myCode.Write("			this.templateSettingsData = templateSettingsData;\r\n");
myCode.Write("			\r\n");
myCode.Write("			");
j=0;
 // For each artifact, emits code that creates its collection and then fills it with one Interface
 // object per sprite that the tree view returns for the artifact's name.
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n			\r\n");
myCode.Write("				_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection();\r\n");
myCode.Write("				");
i=0;
 // Picks the foreach header from the first containment that is a source or a destination; each
 // branch breaks after emitting, so later containments are not looked at. With containments
 // [destination, source], i=0 already takes the destination branch and the source header is never
 // written.
 for(;i<SysDic.Artifacts[j].Containments.Count;i++){ 
myCode.Write("\r\n				");
// A source containment iterates aggregator sprites and passes both the main sprite's artifact data
// and the aggregated sprite's grid data to the Interface constructor.
if (SysDic.Artifacts[j].Containments[i].IsSource == true){ 
myCode.Write("\r\n							foreach(ArtifactAggregatorSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("							{\r\n");
myCode.Write("								");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.mainsprite.artifactData, ts.aggsprite.gridData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				");
// A destination containment reads a plain artifact sprite and passes only its artifact data. This
// check runs only when the source check did not match, and only one header is emitted per artifact.
if (SysDic.Artifacts[j].Containments[i].IsDestination == true){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				"); 
} 
myCode.Write("\r\n				");
// An artifact with no containments gets the plain ArtifactSprite header, the same shape as the
// destination case.
if (SysDic.Artifacts[j].Containments.Count==0){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");} 
// Written for every artifact whatever header was chosen above: adds ai to that artifact's
// collection and closes the foreach body the header opened.
myCode.Write("\r\n\r\n");
myCode.Write("									_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s.Add(ai);\r\n");
myCode.Write("								}\r\n");
myCode.Write("			"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("			\r\n");
myCode.Write("		}\r\n");
// Second generated constructor: besides the settings it stores the project info and executor
// settings and builds the file collection before filling the artifact collections.
myCode.Write("         public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList projectinfo ,ArrayList executorSettingsData)\r\n");
myCode.Write("		{\r\n");
myCode.Write("			this.treeView = treeView;\r\n");
myCode.Write("			this.factorySettingsData = factorySettingsData;\r\n");
myCode.Write("			this.templateSettingsData = templateSettingsData;\r\n");
myCode.Write("			this.projectInfo = projectinfo;\r\n");
myCode.Write("			this.executorSettingsData = executorSettingsData;\r\n");
// In the generated code, files is created before the loop, so it exists as an empty collection
// even when getAllFiles yields nothing.
myCode.Write("			files  = new DalrorenFileCollection();\r\n");
myCode.Write("\r\n");
// Generated code wraps every container sprite from getAllFiles in a DalrorenFileInterface and adds
// it to files.
myCode.Write("            foreach ( ContainerSprite ts  in treeView.getAllFiles())\r\n");
myCode.Write("            {\r\n");
myCode.Write("                DalrorenFileInterface  f = new DalrorenFileInterface(ts);\r\n");
myCode.Write("                files.Add(f);\r\n");
myCode.Write("            }\r\n");
myCode.Write("\r\n");
myCode.Write("			");
j=0;
 // Same per-artifact emission as in the first generated constructor; both copies must stay
 // identical, or the two constructors would fill the collections differently.
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n			\r\n");
myCode.Write("				_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection();\r\n");
myCode.Write("				");
i=0;
 for(;i<SysDic.Artifacts[j].Containments.Count;i++){ 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsSource == true){ 
myCode.Write("\r\n							foreach(ArtifactAggregatorSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("							{\r\n");
myCode.Write("								");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.mainsprite.artifactData, ts.aggsprite.gridData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsDestination == true){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				"); 
} 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments.Count==0){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");} 
myCode.Write("\r\n\r\n");
myCode.Write("									_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s.Add(ai);\r\n");
myCode.Write("								}\r\n");
myCode.Write("			"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("			\r\n");
myCode.Write("		}\r\n");
// Generated read-only properties that return the stored settings lists themselves.
myCode.Write("		public ArrayList TemplateSettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.templateSettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("\r\n");
myCode.Write("		public ArrayList[] FactorySettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.factorySettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("        public ArrayList ExecutorSettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.executorSettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("\r\n");
// The factory name is read here, at generation time, and written between quotes, so the generated
// Factory property returns a fixed string literal instead of looking the name up when it runs.
myCode.Write("		public FactoryInfo Factory\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				FactoryInfo fi = new FactoryInfo();\r\n");
myCode.Write("				fi.Name = \"");
myCode.EvaluateWrite(SysDic.Factory.Name); 
myCode.Write("\";\r\n");
myCode.Write("				return fi;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("   		\r\n");
// The three project properties index projectInfo by position: 0 is the project path, 1 the
// resources path, 2 the project name. They need a list of at least three items given to the
// six-argument constructor, or the getter throws.
myCode.Write("		public string ResourcesPath\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[1].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("		\r\n");
myCode.Write("		public string ProjectPath\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[0].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("		\r\n");
myCode.Write("		public string ProjectName\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[2].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
// Returns the file collection, which only the six-argument constructor fills.
myCode.Write("                public DalrorenFileCollection DalrorenFiles\r\n");
myCode.Write("               {\r\n");
myCode.Write("            get\r\n");
myCode.Write("            {\r\n");
myCode.Write("                return files ;\r\n");
myCode.Write("            }\r\n");
myCode.Write("        }\r\n");
myCode.Write("\r\n");
j=0;
 // Emits one public property per artifact, named Name plus s, returning the matching underscore
 // field; for Order this is OrderCollection Orders returning _Orders.
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n		public ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("\r\n");
myCode.Write("				return _");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
}
// Closes the generated class and namespace opened in the fixed header.
myCode.Write("\r\n	}\r\n");
myCode.Write("}\r\n");

			// Reached only when every write above succeeded.
			myCode.Close();
		}




		/// <summary>
		/// Produces the same SystemDic text as Run but in memory. On success it returns the
		/// workspace's OutputCode; on any exception it returns a three-item list instead.
		/// </summary>
		public ArrayList RunExe()
		{
			// Declared outside the try so that its OutputCode can be returned after the block.
			CodeModifierLib.EXEWorkSpace myCode = new EXEWorkSpace();
			
			
			try
			{
			
			
 			
			// Only the bare file name is given here, with no folder, in contrast to Run.
			myCode.StartNewWorkSpace("SystemDic.cs"); //Generated File
			
int i=0;
int j=0;
			
			
			
			
			
			
			// From here to Close the emitted text matches Run fragment for fragment, including the
			// loops over Artifacts and Containments; a change to one method's output needs the
			// same change in the other.
			myCode.Write("	\r\n");
myCode.Write("\r\n");
myCode.Write("using System;\r\n");
myCode.Write("using FactoriesCommon;\r\n");
myCode.Write("using SpritesLibrary;\r\n");
myCode.Write("using SpritesLibrary.DrawingSurfaceControl;\r\n");
myCode.Write("using System.Collections;\r\n");
myCode.Write("using ProgressForms;\r\n");
myCode.Write("\r\n");
myCode.Write("namespace CaltaVio\r\n");
myCode.Write("{\r\n");
myCode.Write("	/// <summary>\r\n");
myCode.Write("	/// Summary description for SystemDic.\r\n");
myCode.Write("	/// </summary>\r\n");
myCode.Write("	public class SystemDic\r\n");
myCode.Write("	{\r\n");
myCode.Write("\r\n");
myCode.Write("		SpriteTreeView treeView;\r\n");
myCode.Write("		ArrayList[] factorySettingsData;\r\n");
myCode.Write("		ArrayList templateSettingsData;\r\n");
myCode.Write("		ArrayList projectInfo;\r\n");
myCode.Write("		ArrayList executorSettingsData;\r\n");
myCode.Write("        DalrorenFileCollection files;\r\n");
myCode.Write("\r\n");
myCode.Write("		");
j=0;
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n		");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection _");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s ;\r\n");
myCode.Write("		"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("		\r\n");
myCode.Write("\r\n");
myCode.Write("		public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)\r\n");
myCode.Write("		{\r\n");
myCode.Write("			this.treeView = treeView;\r\n");
myCode.Write("			this.factorySettingsData = factorySettingsData;\r\n");
myCode.Write("			this.templateSettingsData = templateSettingsData;\r\n");
myCode.Write("			\r\n");
myCode.Write("			");
j=0;
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n			\r\n");
myCode.Write("				_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection();\r\n");
myCode.Write("				");
i=0;
 // Same first-match rule as in Run: the first source or destination containment decides the
 // foreach header, and break stops the scan.
 for(;i<SysDic.Artifacts[j].Containments.Count;i++){ 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsSource == true){ 
myCode.Write("\r\n							foreach(ArtifactAggregatorSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("							{\r\n");
myCode.Write("								");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.mainsprite.artifactData, ts.aggsprite.gridData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsDestination == true){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				"); 
} 
myCode.Write("\r\n				");
// No containments: plain ArtifactSprite header, as in Run.
if (SysDic.Artifacts[j].Containments.Count==0){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");} 
myCode.Write("\r\n\r\n");
myCode.Write("									_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s.Add(ai);\r\n");
myCode.Write("								}\r\n");
myCode.Write("			"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("			\r\n");
myCode.Write("		}\r\n");
// Six-argument generated constructor, identical to the one Run writes, including the file
// collection built from getAllFiles.
myCode.Write("         public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm,ArrayList projectinfo ,ArrayList executorSettingsData)\r\n");
myCode.Write("		{\r\n");
myCode.Write("			this.treeView = treeView;\r\n");
myCode.Write("			this.factorySettingsData = factorySettingsData;\r\n");
myCode.Write("			this.templateSettingsData = templateSettingsData;\r\n");
myCode.Write("			this.projectInfo = projectinfo;\r\n");
myCode.Write("			this.executorSettingsData = executorSettingsData;\r\n");
myCode.Write("			files  = new DalrorenFileCollection();\r\n");
myCode.Write("\r\n");
myCode.Write("            foreach ( ContainerSprite ts  in treeView.getAllFiles())\r\n");
myCode.Write("            {\r\n");
myCode.Write("                DalrorenFileInterface  f = new DalrorenFileInterface(ts);\r\n");
myCode.Write("                files.Add(f);\r\n");
myCode.Write("            }\r\n");
myCode.Write("\r\n");
myCode.Write("			");
j=0;
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n			\r\n");
myCode.Write("				_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection();\r\n");
myCode.Write("				");
i=0;
 for(;i<SysDic.Artifacts[j].Containments.Count;i++){ 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsSource == true){ 
myCode.Write("\r\n							foreach(ArtifactAggregatorSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("							{\r\n");
myCode.Write("								");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.mainsprite.artifactData, ts.aggsprite.gridData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments[i].IsDestination == true){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");break;} 
myCode.Write("\r\n				"); 
} 
myCode.Write("\r\n				");
if (SysDic.Artifacts[j].Containments.Count==0){ 
myCode.Write("\r\n								foreach(ArtifactSprite ts in treeView.getAllArtifacts(\"");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("\"))\r\n");
myCode.Write("								{\r\n");
myCode.Write("									");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface ai = new ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Interface(ts.artifactData);\r\n");
myCode.Write("				");} 
myCode.Write("\r\n\r\n");
myCode.Write("									_");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s.Add(ai);\r\n");
myCode.Write("								}\r\n");
myCode.Write("			"); 
} 
myCode.Write("\r\n		\r\n");
myCode.Write("			\r\n");
myCode.Write("		}\r\n");
myCode.Write("		public ArrayList TemplateSettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.templateSettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("\r\n");
myCode.Write("		public ArrayList[] FactorySettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.factorySettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("        public ArrayList ExecutorSettings\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.executorSettingsData;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("\r\n");
myCode.Write("		public FactoryInfo Factory\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				FactoryInfo fi = new FactoryInfo();\r\n");
// The factory name is embedded as a literal here too, so both outputs carry the same fixed name.
myCode.Write("				fi.Name = \"");
myCode.EvaluateWrite(SysDic.Factory.Name); 
myCode.Write("\";\r\n");
myCode.Write("				return fi;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("   		\r\n");
myCode.Write("		public string ResourcesPath\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[1].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("		\r\n");
myCode.Write("		public string ProjectPath\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[0].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("		\r\n");
myCode.Write("		public string ProjectName\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("				return this.projectInfo[2].ToString();\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
myCode.Write("                public DalrorenFileCollection DalrorenFiles\r\n");
myCode.Write("               {\r\n");
myCode.Write("            get\r\n");
myCode.Write("            {\r\n");
myCode.Write("                return files ;\r\n");
myCode.Write("            }\r\n");
myCode.Write("        }\r\n");
myCode.Write("\r\n");
j=0;
 // Per-artifact collection properties, emitted in the same artifact order as the fields declared
 // near the top.
 for(;j<SysDic.Artifacts.Count;j++){ 
myCode.Write("\r\n		public ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("Collection ");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s\r\n");
myCode.Write("		{\r\n");
myCode.Write("			get\r\n");
myCode.Write("			{\r\n");
myCode.Write("\r\n");
myCode.Write("				return _");
myCode.EvaluateWrite(SysDic.Artifacts[j].Name); 
myCode.Write("s;\r\n");
myCode.Write("			}\r\n");
myCode.Write("		}\r\n");
}
myCode.Write("\r\n	}\r\n");
myCode.Write("}\r\n");
			
			// Close runs inside the try, so a failure while closing is also turned into the error
			// list.
			myCode.Close();
			}catch (System.Exception exc)
			{
				// Error result: item 0 is the fixed marker string, item 1 the exception message
				// and item 2 its stack trace. A caller checking item 0 for the marker can tell it
				// apart from generated output.
				ArrayList al = new ArrayList();
				al.Add("#$* Exception Occured *$#");
				al.Add(exc.Message);
				al.Add(exc.StackTrace);
				return al;
			}
			// Reached only when no exception occurred; returns whatever the workspace collected as
			// its output.
			return myCode.OutputCode;
		}




		
	}
}
