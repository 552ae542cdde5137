/***********************************************************
 *															*
 * --------------- CML METAMODELS AND SYNTAX ---------------*
 *															*
 ***********************************************************/

using System;
using System.Collections;
using ProgressForms;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using CMLTemplates;
using CaltaVio;


namespace CMLTemplates 
{	public class CMLRelationGroupsTemplate
	{		
		/// <summary>
		/// Model dictionary built once by the constructor; both Run and RunExe walk its
		/// RelationGroups, so every generated file reflects the settings given when the object was
		/// created.
		/// </summary>
		private SystemDic SysDic;
		private SpriteTreeView treeView;
		private ArrayList[] factorySettingsData;

		/// <summary>
		/// Builds the model dictionary from the tree view and factory settings alone; the other two
		/// overloads store the same fields and differ only in the extra data they pass on to
		/// GetSysDic.
		/// </summary>
		public CMLRelationGroupsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			this.SysDic = fsd.GetSysDic(treeView, factorySettingsData);
	

		}
		/// <summary>
		/// Also passes the template settings and the progress form through to GetSysDic.
		/// </summary>
		public CMLRelationGroupsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			this.SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
	

		}

		/// <summary>
		/// Widest overload: project information and executor settings are passed to GetSysDic as
		/// well.
		/// </summary>
		public CMLRelationGroupsTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			this.SysDic = fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
	

		}

		/**The paths that are given have a \ char in the end **/
		public void Run(string generation_path_to_go)
		{
			// Appending a separator keeps the group name from running into the folder name: a path
			// of out becomes out\, so group Rel1 is written to out\Rel1.cs.
			generation_path_to_go = generation_path_to_go + "\\";   //Just to be sure!!!!
			WorkSpace ws = null;
			
			// One output file per relation group: a group named Rel1 becomes Rel1.cs holding a
			// class Rel1 derived from FactoryRelation, so the group name has to be a valid C#
			// identifier for the emitted file to compile.
			for (int i = 0; i < SysDic.RelationGroups.Count; i++)
			{
				// A fresh WorkSpace is opened for each file and closed at the end of the
				// iteration; Run catches nothing, so an exception from any write reaches the
				// caller and stops the remaining groups.
				ws = new CodeModifierLib.WorkSpace(generation_path_to_go + SysDic.RelationGroups[i].Name + ".cs");
				ws.Write("\r\n");


				ws.Write("using System;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using System.Drawing;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("using SpritesLibrary;\r\n");
				ws.Write("\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n\t/// <summary>\r\n");
				ws.Write("\t/// Summary description for ");
				ws.EvaluateWrite(SysDic.RelationGroups[i].Name);
				ws.Write("\r\n\t/// </summary>\r\n\t///\r\n\r\n");
				ws.Write("\t[Serializable]\r\n");
				ws.Write("\tpublic class ");
				ws.EvaluateWrite(SysDic.RelationGroups[i].Name);
				ws.Write(": FactoryRelation\r\n");
				ws.Write("\t{\r\n\t\tFactoryRelation activeRelation;\r\n\r\n");

				ws.Write("\t        public override string Type\r\n\t\t{\r\n");
				ws.Write("\t\t\tget\r\n\t\t\t{\r\n");
				// The generated Type property returns the group name as a string literal, so group
				// Rel1 yields return "Rel1";.
				ws.Write("\t                \treturn \"");
				ws.EvaluateWrite(SysDic.RelationGroups[i].Name);
				ws.Write("\";\r\n\t\t\t}\r\n\r\n\t\t}\r\n\r\n");

				//constructor
				ws.Write("\t\tpublic ");
				ws.EvaluateWrite(SysDic.RelationGroups[i].Name);
				ws.Write("()\r\n\t\t{\r\n");

				ws.Write("\t\t}\r\n\r\n");


				// The generated IsCreationLegal returns null when creation is allowed and
				// otherwise the name of the first associated relation that rejects it;
				// associations are checked in list order, so with A then B both rejecting, the
				// result is "A".
				ws.Write("\t\tpublic override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)\r\n\t\t{\r\n");
				// Each association contributes one guarded check, so a group with three
				// associations gets three blocks in that same order.
				for (int j = 0; j < SysDic.RelationGroups[i].AssociateToRelationGroups.Count; j++)
				{

					// For each associated relation the generated code creates an instance named
					// after the source artifact's type, with the same identifier as the type. Two
					// associations whose source artifacts share a name each get their own block,
					// so the locals do not clash in the generated method.
					ws.Write("\r\n\t\t\t{\r\n\t\t\t");
					// The source artifact's name serves as type, variable and returned string
					// alike, so it must also be a valid identifier.
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(" ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(" = new ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write("();\r\n");
					// Before each delegated check the generated code points relationData's
					// relation at the candidate instance, so the nested IsCreationLegal runs with
					// that relation set; on an early return the relation is left pointing at the
					// rejecting instance.
					ws.Write("\t\t\t((ArtifactRelationSpriteData)relationData).relation = ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(";\r\n");
					ws.Write("\t\t\tif(");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(".IsCreationLegal(relationData, sourceData, destData) != null)\r\n");
					ws.Write("\t\t\t{\r\n\t\t\t\treturn \"");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write("\";\r\n");
					ws.Write("\t\t\t}\r\n\t\t\t}\r\n");
				}
				ws.Write("\r\n\r\n");
				// Reached in the generated code only when every association accepted; it clears
				// the relation again, and with no associations at all the method does nothing but
				// this and return null.
				ws.Write("\t\t\t((ArtifactRelationSpriteData)relationData).relation = null;\r\n");
				ws.Write("\t\t\treturn null;\r\n\t\t}\r\n\r\n");

				ws.Write("\r\n\r\n/*\r\n\t\tpublic bool IsEndArtifactOfType(string type, bool isSource)\r\n\t\t{\r\n\r\n");
				for (int j = 0; j < SysDic.RelationGroups[i].AssociateToRelationGroups.Count; j++)
				{
					ws.Write("\r\n\t\t\t");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(" ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(" = new ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write("();\r\n");
					ws.Write("\t\t\tif(");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(".IsEndArtifactOfType(type, isSource))\r\n");
					ws.Write("\t\t\t{\r\n");
					ws.Write("\t\t\t\tthis.activeRelation = ");
					ws.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
					ws.Write(";\r\n");
					ws.Write("\t\t\t\treturn true;\r\n");
					ws.Write("\t\t\t}\r\n\r\n");
				}
				ws.Write("\r\n\t\t\treturn false;\r\n\t\t}*/\r\n\r\n");

				// Closes the class and the CaltaVio namespace; every brace opened in the text
				// above has to be matched here for the emitted file to compile.
				ws.Write("\t}\r\n}\r\n");
				// Close finishes this file before the next group's WorkSpace is created.
				ws.Close();
			}
		}


		/**This function outputs an ArrayList with all the  files that were produced. 
		 * Each file is an ArrayList where
		 * The first element in this ArrayList is the file name and the second is the content
		 * 
		 * If an exception occures then the result is an ArrayList with the first element "#$* Exception Occured *$#"
		 * the second element is the Exception Message and the third element is the StackTrace **/
		public ArrayList RunExe()
		{
			// A single EXEWorkSpace collects every file: StartNewWorkSpace begins an entry and
			// Close finishes it, and OutputCode afterwards holds the list described above.
			EXEWorkSpace ews = new EXEWorkSpace();
			try
			{
				// Emits exactly the same text as Run, group by group; any change to the generated
				// code must be made in both methods or the two outputs will differ.
				for (int i = 0; i < SysDic.RelationGroups.Count; i++)
				{
					// The entry is named Name + ".cs", the same file name Run would write for this
					// group.
					ews.StartNewWorkSpace(SysDic.RelationGroups[i].Name + ".cs");
					
					ews.Write("\r\n");


					ews.Write("using System;\r\n");
					ews.Write("using System.Data;\r\n");
					ews.Write("using System.Drawing;\r\n");
					ews.Write("using FactoriesCommon;\r\n");
					ews.Write("using SpritesLibrary;\r\n");
					ews.Write("\r\n");
					ews.Write("namespace CaltaVio\r\n");
					ews.Write("{\r\n\t/// <summary>\r\n");
					ews.Write("\t/// Summary description for ");
					ews.EvaluateWrite(SysDic.RelationGroups[i].Name);
					ews.Write("\r\n\t/// </summary>\r\n\t///\r\n\r\n");
					ews.Write("\t[Serializable]\r\n");
					ews.Write("\tpublic class ");
					ews.EvaluateWrite(SysDic.RelationGroups[i].Name);
					ews.Write(": FactoryRelation\r\n");
					ews.Write("\t{\r\n\t\tFactoryRelation activeRelation;\r\n\r\n");

					ews.Write("\t        public override string Type\r\n\t\t{\r\n");
					ews.Write("\t\t\tget\r\n\t\t\t{\r\n");
					ews.Write("\t                \treturn \"");
					ews.EvaluateWrite(SysDic.RelationGroups[i].Name);
					ews.Write("\";\r\n\t\t\t}\r\n\r\n\t\t}\r\n\r\n");

					//constructor
					ews.Write("\t\tpublic ");
					ews.EvaluateWrite(SysDic.RelationGroups[i].Name);
					ews.Write("()\r\n\t\t{\r\n");

					ews.Write("\t\t}\r\n\r\n");


					ews.Write("\t\tpublic override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)\r\n\t\t{\r\n");
					// Same ordering rule as in Run: the generated method reports the name of the
					// first association whose check returns non-null.
					for (int j = 0; j < SysDic.RelationGroups[i].AssociateToRelationGroups.Count; j++)
					{

						ews.Write("\r\n\t\t\t{\r\n\t\t\t");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(" ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(" = new ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write("();\r\n");
						ews.Write("\t\t\t((ArtifactRelationSpriteData)relationData).relation = ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(";\r\n");
						ews.Write("\t\t\tif(");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(".IsCreationLegal(relationData, sourceData, destData) != null)\r\n");
						ews.Write("\t\t\t{\r\n\t\t\t\treturn \"");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write("\";\r\n");
						ews.Write("\t\t\t}\r\n\t\t\t}\r\n");
					}
					ews.Write("\r\n\r\n");
					// As in Run, the generated code clears the relation only on the path where all
					// associations accepted.
					ews.Write("\t\t\t((ArtifactRelationSpriteData)relationData).relation = null;\r\n");
					ews.Write("\t\t\treturn null;\r\n\t\t}\r\n\r\n");

					ews.Write("\r\n\r\n/*\r\n\t\tpublic bool IsEndArtifactOfType(string type, bool isSource)\r\n\t\t{\r\n\r\n");
					for (int j = 0; j < SysDic.RelationGroups[i].AssociateToRelationGroups.Count; j++)
					{
						ews.Write("\r\n\t\t\t");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(" ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(" = new ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write("();\r\n");
						ews.Write("\t\t\tif(");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(".IsEndArtifactOfType(type, isSource))\r\n");
						ews.Write("\t\t\t{\r\n");
						ews.Write("\t\t\t\tthis.activeRelation = ");
						ews.EvaluateWrite(SysDic.RelationGroups[i].AssociateToRelationGroups[j].SourceArtifact.Name);
						ews.Write(";\r\n");
						ews.Write("\t\t\t\treturn true;\r\n");
						ews.Write("\t\t\t}\r\n\r\n");
					}
					ews.Write("\r\n\t\t\treturn false;\r\n\t\t}*/\r\n\r\n");

					ews.Write("\t}\r\n}\r\n");
					ews.Close();
				}
			}
			catch (Exception e)
			{
				// Any failure drops whatever was produced so far and returns a fresh three-element
				// list instead, so callers must compare the first element with the marker string
				// before reading the result as files.
				ArrayList ret = new ArrayList();
				ret.Add("#$* Exception Occured *$#");
				ret.Add(e.Message);
				ret.Add(e.StackTrace);
				return ret;
			}
			// Reached only when every group was written without an exception; with zero relation
			// groups no entry is started and OutputCode is returned as the workspace holds it.
			return ews.OutputCode;
		}
	}
}
