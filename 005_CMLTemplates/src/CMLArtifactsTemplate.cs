/*
 * Generates C# source text for every artifact held in a factory's system dictionary: one class per
 * artifact, deriving from FactoryArtifact, that sets its type name, image path, aggregation and
 * scaling settings and property rows. Each constructor builds that dictionary once from the tree
 * view and settings through FactorySystemDictionary. Run and RunExe then walk SysDic.Artifacts in
 * order. Run writes each class to a file in a target directory, while RunExe writes the same text
 * into an EXEWorkSpace and returns its output. Both methods emit the same template text, so a
 * change to the generated class must be made in both places.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Drawing2D;
using CaltaVio;
using FactoriesCommon;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using SpritesLibrary.DrawingSurfaceControl;
using System.CodeDom;
using System.CodeDom.Compiler;
using CodeModifierLib;
using ProgressForms;
namespace CMLTemplates
{
	/// <summary>
	/// Holds the dictionary built at construction; every later generation call reads from it and
	/// does not rebuild it.
	/// </summary>
	public class CMLArtifactsTemplate
	{
		/// <summary>
		/// Source of all generated content: the artifact list, each artifact's containments,
		/// scaling type and user property table, and the factory name used in image paths.
		/// </summary>
		SystemDic SysDic;
		/// <summary>
		/// Kept together with the settings array, though the shown methods only use them inside the
		/// constructors to build SysDic.
		/// </summary>
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;
		/// <summary>
		/// The overloads differ only in which GetSysDic overload they call and how many settings
		/// they pass on.
		/// </summary>
		public CMLArtifactsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView, factorySettingsData);

		}
		/// <summary>
		/// Passes template settings and a progress form through to GetSysDic.
		/// </summary>
		public CMLArtifactsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

		}

			/// <summary>
			/// The widest overload, which also forwards project info and executor settings to
			/// GetSysDic.
			/// </summary>
			public CMLArtifactsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)

		{
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;

			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

		}


		/// <summary>
		/// Writes one file per artifact, named after the artifact, into generation_path_to_go; for
		/// an artifact "Task" this is "&lt;path&gt;\Task.cs".
		/// </summary>
		public void Run(string generation_path_to_go)
		{
		// The separator is appended once here because every file path below is formed by plain
		// concatenation of this prefix and the artifact name.
		generation_path_to_go +="\\";

WorkSpace classcode;
int i=0;
int j=0;

	j=0;
	// An empty artifact list produces no files and no error.
	while(j < SysDic.Artifacts.Count)
	{
		// Each artifact gets its own WorkSpace, which is closed at the end of the loop body before
		// the next one is opened.
		classcode = new WorkSpace(generation_path_to_go+SysDic.Artifacts[j].Name+".cs");
		classcode.Write("using System;\r\n");
		classcode.Write("using System.Data;\r\n");
		classcode.Write("using FactoriesCommon;\r\n");
		classcode.Write("namespace CaltaVio\r\n");
		classcode.Write("{\r\n");
		classcode.Write("	[Serializable]\r\n");
		classcode.Write("	public class ");
		// The artifact name is used unchanged as the class name, the Type string and the
		// constructor name, so it must already be a valid C# identifier.
		classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
		classcode.Write(" : FactoryArtifact\r\n");
		classcode.Write("	{\r\n");
		classcode.Write("		public override string Type\r\n");
		classcode.Write("		{\r\n");
		classcode.Write("			get\r\n");
		classcode.Write("			{\r\n");
		classcode.Write("				return \"");
		classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
		classcode.Write("\";\r\n");
		classcode.Write("			}\r\n");
		classcode.Write("		}\r\n");
		classcode.Write("		public ");
		classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
		classcode.Write("()\r\n");
		classcode.Write("		{\r\n");
		// The doubled backslashes become single ones in the generated literal: for factory "Flow"
		// and type "Task" the generated class builds StartupPath +
		// "\Factories\Flow\Images\Task.emf" at run time.
		classcode.Write("			imageFileName = System.Windows.Forms.Application.StartupPath+\"\\\\Factories\\\\");
		classcode.EvaluateWrite(SysDic.FactoryDetails.FactoryName);
		classcode.Write("\\\\Images\\\\\"+ this.Type + \".emf\";\r\n");
		classcode.Write("			");
		// One assignment is emitted for each containment the artifact takes part in. When there
		// are several, the generated constructor runs them in order, so the last one written
		// decides the aggregation type.
		i = 0;
		while(i < SysDic.Artifacts[j].Containments.Count)
		{
		if(SysDic.Artifacts[j].Containments[i].IsSource == true)
		{
		classcode.Write("\r\n");
		classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.Aggregator;\r\n");
		}
		if(SysDic.Artifacts[j].Containments[i].IsDestination == true)
		{
		classcode.Write("\r\n");
		classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.Aggregated;\r\n");
		}
		i++;
		}
		// Only an artifact with no containments at all gets AggregationType.None.
		if(SysDic.Artifacts[j].Containments.Count == 0)
		{
		classcode.Write("\r\n");
		classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.None;\r\n");
		}
		// Any ScalingType string other than these four cases writes no assignment, and scalingType
		// keeps whatever default FactoryArtifact gives it.
		switch(SysDic.Artifacts[j].ScalingType)
		{
		case "None":{
		classcode.Write("\r\n");
		classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.None;\r\n");
		break; }
		case "BothDimentions":{
		classcode.Write("\r\n");
		classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.BothDimentions;\r\n");
		break; }
		case "Width":{
		classcode.Write("\r\n");
		classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.Width;\r\n");
		break; }
		case "Height":{
		classcode.Write("\r\n");
		classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.Height;\r\n");
		break; }
		}
		// Every generated class starts its property table with a "Name" row whose fifth cell is
		// the artifact name; the user rows below reuse the same dr variable.
		classcode.Write("		DataRow dr = artifactProps.NewRow();\r\n");
		classcode.Write("		dr[0] = \"Name\";\r\n");
		classcode.Write("		dr[1] = \"String\";\r\n");
		classcode.Write("		dr[2] = \"Ordinary\";\r\n");
		classcode.Write("		dr[3] = \"20\";\r\n");
		classcode.Write("		dr[4] = \"");
		classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
		classcode.Write("\";\r\n");
		classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
		// The "Link" row is written inside a block comment, so it appears in the generated file
		// but is not compiled.
		classcode.Write("/*\r\n");
		classcode.Write("		dr = artifactProps.NewRow();\r\n");
		classcode.Write("		dr[0] = \"Link\";\r\n");
		classcode.Write("		dr[1] = \"LinkToDiagram\";\r\n");
		classcode.Write("		dr[2] = \"Ordinary\";\r\n");
		classcode.Write("		dr[3] = \"\";\r\n");
		classcode.Write("		dr[4] = \"None\";\r\n");
		classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
		classcode.Write("*/\r\n");
		// Each user property row becomes a new generated row, with one dr[i] assignment per column
		// in column order. For example, a table with 5 columns writes dr[0] through dr[4].
		foreach(DataRow row in SysDic.Artifacts[j].ArtifactUserProps.Rows)
		{
		classcode.Write("\r\n");
		classcode.Write("		dr = artifactProps.NewRow();\r\n");
		i = 0;
		while(i < SysDic.Artifacts[j].ArtifactUserProps.Columns.Count)
		{
		classcode.Write("\r\n");
		classcode.Write("		dr[");
		classcode.EvaluateWrite(i);
		classcode.Write("] = \"");
		// Cell values are escaped and written between quotes, so the generated literal holds
		// whatever text the cell has.
		classcode.EvaluateWrite(Convert.ToString(row[i]).Replace("\\", "\\\\").Replace("\"", "\\\""));
		classcode.Write("\";\r\n");
		i = i + 1;
		};
		classcode.Write("\r\n");
		classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
		}
		classcode.Write("\r\n");
		classcode.Write("		}\r\n");
		// The generated IsCreationLegal always returns an empty string.
		classcode.Write("		public override string IsCreationLegal()\r\n");
		classcode.Write("		{\r\n");
		classcode.Write("			return \"\";\r\n");
		classcode.Write("		}\r\n");
		classcode.Write("		public override FactoryArtifact GetAggregatedArtifact()\r\n");
		classcode.Write("		{\r\n");
		// For each containment where this artifact is the source, the generated method creates the
		// destination artifact's class, stores it and returns it. Where it is the destination, the
		// generated method returns null. Since a return ends the generated method, only the first
		// containment in list order takes effect at run time.
		i = 0;
		while(i < SysDic.Artifacts[j].Containments.Count)
		{
		if(SysDic.Artifacts[j].Containments[i].IsSource == true)
		{
		classcode.Write("\r\n");
		classcode.Write("			this.aggregatedArtifact = new ");
		classcode.EvaluateWrite(SysDic.Artifacts[j].Containments[i].DestinationArtifact.Name);
		classcode.Write("();\r\n");
		classcode.Write("			return this.aggregatedArtifact;\r\n");
		}
		if(SysDic.Artifacts[j].Containments[i].IsDestination == true)
		{
		classcode.Write("\r\n");
		classcode.Write("			return null;\r\n");
		}
		i = i + 1;
		}
		// Artifacts with no containments get a plain return null.
		if(SysDic.Artifacts[j].Containments.Count == 0)
		{
		classcode.Write("\r\n");
		classcode.Write("			return null;\r\n");
		}
		classcode.Write("\r\n");
		classcode.Write("		}\r\n");
		classcode.Write("		public override FactoriesCommon.ScalingType GetScalingType()\r\n");
		classcode.Write("		{\r\n");
		classcode.Write("			return this.scalingType;\r\n");
		classcode.Write("		}\r\n");
		classcode.Write("	}\r\n");
		classcode.Write("}\r\n");
		classcode.Close();
		j++;
	}
		}


		/// <summary>
		/// Builds the same classes as Run without a target directory. It returns the workspace
		/// output on success. If any step throws, it instead returns a three-element list of a
		/// marker string, the exception message and the stack trace, so callers must check the
		/// first element before treating the result as code.
		/// </summary>
		public ArrayList RunExe()
		{
			// Declared outside the try so that its OutputCode can be returned after the loop.
			EXEWorkSpace classcode = new EXEWorkSpace();
			try
			{
				int i=0;
				int j=0;

					j=0;
					while(j < SysDic.Artifacts.Count)
					{
						// Each artifact starts a new named workspace entry holding only the file
						// name, with no directory part.
						classcode.StartNewWorkSpace(SysDic.Artifacts[j].Name+".cs");
						classcode.Write("using System;\r\n");
						classcode.Write("using System.Data;\r\n");
						classcode.Write("using FactoriesCommon;\r\n");
						classcode.Write("namespace CaltaVio\r\n");
						classcode.Write("{\r\n");
						classcode.Write("	[Serializable]\r\n");
						classcode.Write("	public class ");
						classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
						classcode.Write(" : FactoryArtifact\r\n");
						classcode.Write("	{\r\n");
						classcode.Write("		public override string Type\r\n");
						classcode.Write("		{\r\n");
						classcode.Write("			get\r\n");
						classcode.Write("			{\r\n");
						classcode.Write("				return \"");
						classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
						classcode.Write("\";\r\n");
						classcode.Write("			}\r\n");
						classcode.Write("		}\r\n");
						classcode.Write("		public ");
						classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
						classcode.Write("()\r\n");
						classcode.Write("		{\r\n");
						classcode.Write("			imageFileName = System.Windows.Forms.Application.StartupPath+\"\\\\Factories\\\\");
						classcode.EvaluateWrite(SysDic.FactoryDetails.FactoryName);
						classcode.Write("\\\\Images\\\\\"+ this.Type + \".emf\";\r\n");
						classcode.Write("			");
						i = 0;
						while(i < SysDic.Artifacts[j].Containments.Count)
						{
						if(SysDic.Artifacts[j].Containments[i].IsSource == true)
						{
						classcode.Write("\r\n");
						classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.Aggregator;\r\n");
						}
						if(SysDic.Artifacts[j].Containments[i].IsDestination == true)
						{
						classcode.Write("\r\n");
						classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.Aggregated;\r\n");
						}
						i++;
						}
						if(SysDic.Artifacts[j].Containments.Count == 0)
						{
						classcode.Write("\r\n");
						classcode.Write("			this.aggregationType = FactoriesCommon.AggregationType.None;\r\n");
						}
						switch(SysDic.Artifacts[j].ScalingType)
						{
						case "None":{
						classcode.Write("\r\n");
						classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.None;\r\n");
						break; }
						case "BothDimentions":{
						classcode.Write("\r\n");
						classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.BothDimentions;\r\n");
						break; }
						case "Width":{
						classcode.Write("\r\n");
						classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.Width;\r\n");
						break; }
						case "Height":{
						classcode.Write("\r\n");
						classcode.Write("		this.scalingType = FactoriesCommon.ScalingType.Height;\r\n");
						break; }
						}
						classcode.Write("		DataRow dr = artifactProps.NewRow();\r\n");
						classcode.Write("		dr[0] = \"Name\";\r\n");
						classcode.Write("		dr[1] = \"String\";\r\n");
						classcode.Write("		dr[2] = \"Ordinary\";\r\n");
						classcode.Write("		dr[3] = \"20\";\r\n");
						classcode.Write("		dr[4] = \"");
						classcode.EvaluateWrite(SysDic.Artifacts[j].Name);
						classcode.Write("\";\r\n");
						classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
						classcode.Write("/*\r\n");
						classcode.Write("		dr = artifactProps.NewRow();\r\n");
						classcode.Write("		dr[0] = \"Link\";\r\n");
						classcode.Write("		dr[1] = \"LinkToDiagram\";\r\n");
						classcode.Write("		dr[2] = \"Ordinary\";\r\n");
						classcode.Write("		dr[3] = \"\";\r\n");
						classcode.Write("		dr[4] = \"None\";\r\n");
						classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
						classcode.Write("*/\r\n");
						foreach(DataRow row in SysDic.Artifacts[j].ArtifactUserProps.Rows)
						{
						classcode.Write("\r\n");
						classcode.Write("		dr = artifactProps.NewRow();\r\n");
						i = 0;
						while(i < SysDic.Artifacts[j].ArtifactUserProps.Columns.Count)
						{
						classcode.Write("\r\n");
						classcode.Write("		dr[");
						classcode.EvaluateWrite(i);
						classcode.Write("] = \"");
						// Cell text has backslashes and quotes escaped as in Run, so it stays
						// inside the generated string literal.
						classcode.EvaluateWrite(Convert.ToString(row[i]).Replace("\\", "\\\\").Replace("\"", "\\\""));
						classcode.Write("\";\r\n");
						i = i + 1;
						};
						classcode.Write("\r\n");
						classcode.Write("		artifactProps.Rows.Add(dr);\r\n");
						}
						classcode.Write("\r\n");
						classcode.Write("		}\r\n");
						classcode.Write("		public override string IsCreationLegal()\r\n");
						classcode.Write("		{\r\n");
						classcode.Write("			return \"\";\r\n");
						classcode.Write("		}\r\n");
						classcode.Write("		public override FactoryArtifact GetAggregatedArtifact()\r\n");
						classcode.Write("		{\r\n");
						i = 0;
						while(i < SysDic.Artifacts[j].Containments.Count)
						{
						if(SysDic.Artifacts[j].Containments[i].IsSource == true)
						{
						classcode.Write("\r\n");
						classcode.Write("			this.aggregatedArtifact = new ");
						classcode.EvaluateWrite(SysDic.Artifacts[j].Containments[i].DestinationArtifact.Name);
						classcode.Write("();\r\n");
						classcode.Write("			return this.aggregatedArtifact;\r\n");
						}
						if(SysDic.Artifacts[j].Containments[i].IsDestination == true)
						{
						classcode.Write("\r\n");
						classcode.Write("			return null;\r\n");
						}
						i = i + 1;
						}
						if(SysDic.Artifacts[j].Containments.Count == 0)
						{
						classcode.Write("\r\n");
						classcode.Write("			return null;\r\n");
						}
						classcode.Write("\r\n");
						classcode.Write("		}\r\n");
						classcode.Write("		public override FactoriesCommon.ScalingType GetScalingType()\r\n");
						classcode.Write("		{\r\n");
						classcode.Write("			return this.scalingType;\r\n");
						classcode.Write("		}\r\n");
						classcode.Write("	}\r\n");
						classcode.Write("}\r\n");
						// Closed before the next StartNewWorkSpace, keeping the same
						// one-entry-per-artifact order that Run uses for its files.
						classcode.Close();
						j++;
					}
			}
			catch (Exception exception)
			{
				// An exception partway through stops generation, and the artifacts already written
				// are not returned; only the error list is.
				ArrayList node = new ArrayList();
				node.Add("#$* Exception Occured *$#");
				node.Add(exception.Message);
				node.Add(exception.StackTrace);
				return node;
			}
		return classcode.OutputCode;
		}
	}
}
