/*
 * Generates C# source for one class per artifact in SysDic, named after the artifact plus
 * "Interface" and implementing IFactoryArtifactInterface. Each generated class gets a Name getter
 * reading data slot 0 and an ArtifactType getter returning the artifact name. It also gets one
 * typed getter per user-property row reading slots from 1 up, two DataTable getters, and one
 * collection field and getter for each entry in Supports and BiSupports. Run writes each class to
 * its own file under a given folder, while RunExe writes the same text into one EXEWorkSpace and
 * returns its collected OutputCode. Both only read SysDic, so a constructor must have built it
 * through GetSysDic first, and both share ReplaceOurTypeWithCSharpType to turn a property's type
 * name into a C# type.
 */
using System;
using System.Collections;
using CodeModifierLib;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;

namespace CMLTemplates
{
	/// <summary>
	/// Neither Run nor RunExe assigns any field, so every call reads the model that the constructor
	/// built.
	/// </summary>
	public class CMLArtifactInterfaceTemplate
	{
		/// <summary>
		/// Artifact model that every generated line is read from: Artifacts, each with Name,
		/// Supports, BiSupports and ArtifactUserProps. It is assigned only in the constructors.
		/// </summary>
		CaltaVio.SystemDic SysDic;
        /// <summary>
        /// treeView and factorySettingsData are stored from the constructor arguments; within this
        /// class they are only passed on to GetSysDic.
        /// </summary>
        SpriteTreeView treeView;
		private System.Collections.ArrayList[ ] factorySettingsData;

		/// <summary>
		/// Builds SysDic from the tree view and the factory settings alone; the longer overloads
		/// pass more settings to the matching GetSysDic overloads.
		/// </summary>
		public CMLArtifactInterfaceTemplate(SpriteTreeView treeView ,System.Collections.ArrayList[ ] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // The FactorySystemDictionary instance is used only to build SysDic and is not kept.
            CaltaVio.FactorySystemDictionary factoryDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factoryDic.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also passes template settings and a progress form to GetSysDic; whatever the form shows
        /// is decided inside that call.
        /// </summary>
        public CMLArtifactInterfaceTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factoryDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factoryDic.GetSysDic(treeView , factorySettingsData, templateSettingsData, progreesFrm);
        }
        /// <summary>
        /// Widest overload, adding project info and executor settings. All three constructors store
        /// the same two fields and differ only in which GetSysDic overload they call.
        /// </summary>
        public CMLArtifactInterfaceTemplate(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm,ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factoryDic = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factoryDic.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo ,executorSettingsData);
        }
        /// <summary>
        /// Writes one file per artifact into generation_path_to_go and returns nothing. An
        /// exception from the model or a workspace propagates out, so artifacts after the failing
        /// one get no file.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is added once before the loop so each file name can be appended
            // directly: folder "gen" and artifact "Task" give gen\TaskInterface.cs.
            generation_path_to_go += "\\";
            WorkSpace ws;
            // i is reused by every inner loop below and each for resets it to zero, so those loops
            // must stay one after another rather than nested.
            int i=0;
            int Metaj=0;
            // Runs once per artifact; with an empty Artifacts list no file is created.
            for(Metaj=0; Metaj < (SysDic.Artifacts.Count) ; Metaj++) // for Artifact in Artifacts
            {
            // A new workspace is opened for each artifact and closed at the end of the same
            // iteration, before the next one is opened.
            ws = new WorkSpace(generation_path_to_go + SysDic.Artifacts[ Metaj ].Name +  @"Interface.cs");
			ws.Write("\r\n");
            
			ws.Write("using System;\r\n");
			ws.Write("using System.Collections;\r\n");
			ws.Write("using FactoriesCommon;\r\n");
			ws.Write("using System.Data;\r\n");
			ws.Write("using SpritesLibrary;\r\n");
			ws.Write("using System.Windows.Forms;\r\n");
			ws.Write("using System.Drawing;\r\n");
			ws.Write("\r\n");
			ws.Write("namespace CaltaVio\r\n");
			ws.Write("{\r\n");
			ws.Write("\t/// <summary>\r\n");
			ws.Write("\t/// Summary description for ");
			// Model values go through EvaluateWrite and fixed text through Write; the artifact
			// name plus the Interface suffix becomes the class name, so together they must form a
			// valid C# identifier.
			ws.EvaluateWrite(SysDic.Artifacts[ Metaj ].Name );
			ws.Write("Interface.\r\n");
			ws.Write("\t/// </summary>\r\n");
			ws.Write("\tpublic class ");
			ws.EvaluateWrite(SysDic.Artifacts[ Metaj ].Name );
			ws.Write("Interface : IFactoryArtifactInterface\r\n");
			ws.Write("\t{\r\n");
			// Every generated class declares these two fields; the two-argument generated
			// constructor sets both, the one-argument constructor sets only artifactData.
			ws.Write("\t\tArtifactSpriteData artifactData;\r\n");
			ws.Write("\t\tGridSpriteData aggArtifactData;\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 // One private collection field per Supports entry, named only from the destination
			 // artifact: destination Task gives TaskCollection _Tasks. This class does not emit
			 // the TaskCollection type itself.
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].Supports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Collection _");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s  ;\r\n");
			ws.Write("\t\t\t\t\r\n");
			ws.Write("\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 // BiSupports add fields the same way; because names come only from the destination, a
			 // destination that appears twice across Supports and BiSupports of one artifact
			 // yields the same field name twice.
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].BiSupports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Collection _");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s  ;\r\n");
			ws.Write("\t\t\t\t\r\n");
			ws.Write("\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t\r\n");
ws.Write("\r\n");
			// Two-argument generated constructor: it stores both data objects, then fills every
			// support and bi-support collection.
			ws.Write("\t\tpublic ");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].Name );
			ws.Write("Interface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tthis.artifactData = artifactData;\r\n");
			ws.Write("\t\t\tthis.aggArtifactData = aggArtifactData;\r\n");
			ws.Write("\t\t\t\r\n");
			ws.Write("\t\t\t");
			 // For each support the generated code creates the collection and scans
			 // artifactData.relations, keeping relations whose Type string equals the destination
			 // name exactly. Each match is wrapped in the destination's own Interface class with
			 // its relationData and this artifact's data. With Type values Task, Note, Task and
			 // destination Task, _Tasks ends with two entries.
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].Supports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\t\t\t\r\n");
			ws.Write("\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s = new  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Collection();\r\n");
			ws.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			ws.Write("\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\tif(ars.Type == \"");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("\")\r\n");
			ws.Write("\t\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Interface ri = new ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Interface(ars.relationData, this.artifactData);\r\n");
			ws.Write("\t\t\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s.Add(ri);\r\n");
			ws.Write("\t\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\t\r\n");
			ws.Write("\t\t\t");
			 // BiSupports fill their collections by the same exact Type match and the same
			 // wrapping as Supports.
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].BiSupports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\t\t\t\r\n");
			ws.Write("\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s = new  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Collection();\r\n");
			ws.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			ws.Write("\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\tif(ars.Type == \"");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("\")\r\n");
			ws.Write("\t\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Interface ri = new ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Interface(ars.relationData, this.artifactData);\r\n");
			ws.Write("\t\t\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s.Add(ri);\r\n");
			ws.Write("\t\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\t\r\n");
			ws.Write("\t\t\t\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\r\n");
			// One-argument generated constructor repeats the collection filling; it differs from
			// the two-argument form only in not assigning aggArtifactData and in two extra blank
			// lines written per support.
			ws.Write("\t\tpublic ");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].Name );
			ws.Write("Interface(ArtifactSpriteData artifactData)\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tthis.artifactData = artifactData;\r\n");
			ws.Write("\t\t\t");
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].Supports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\t\t\t\r\n");
			ws.Write("\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s = new  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Collection();\r\n");
			ws.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			ws.Write("\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\tif(ars.Type == \"");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("\")\r\n");
			ws.Write("\t\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Interface ri = new ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Interface(ars.relationData, this.artifactData);\r\n");
			ws.Write("\t\t\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s.Add(ri);\r\n");
			ws.Write("\t\t\t\t\t\t\t\r\n");
			ws.Write("\r\n");
			ws.Write("\t\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\t\r\n");
			ws.Write("\t\t\t");
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].BiSupports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\t\t\t\r\n");
			ws.Write("\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s = new  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Collection();\r\n");
			ws.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			ws.Write("\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\tif(ars.Type == \"");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("\")\r\n");
			ws.Write("\t\t\t\t\t\t{\r\n");
			ws.Write("\t\t\t\t\t\t\t");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Interface ri = new ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Interface(ars.relationData, this.artifactData);\r\n");
			ws.Write("\t\t\t\t\t\t\t_");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s.Add(ri);\r\n");
			ws.Write("\t\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t\t\t}\r\n");
			ws.Write("\t\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\r\n");
			// Generated Name reads data slot 0, which is why the user-property getters below start
			// at slot 1.
			ws.Write("\t\tpublic string Name\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn (string) artifactData.data[0];\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\r\n");
			// ArtifactType is written as a string literal holding the artifact name, so its value
			// is fixed when the file is generated and does not depend on artifactData.
			ws.Write("               public string ArtifactType\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn \"");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].Name );
			ws.Write("\";\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\r\n");
			ws.Write("\r\n");
 // One read-only property per ArtifactUserProps row: column 0 gives the property name and column 1
 // the type name, converted twice, once for the declaration and once for the cast. Row k reads
 // data slot k+1, so rows 0, 1, 2 read slots 1, 2, 3; the row order must match the order of values
 // in artifactData.data.
 for (int artifactUserPropsIndex = 0; artifactUserPropsIndex < SysDic.Artifacts[ Metaj ].ArtifactUserProps.Rows.Count ; artifactUserPropsIndex++ )
		 {
ws.Write("\r\n");
			ws.Write("\t\tpublic ");
ReplaceOurTypeWithCSharpType(SysDic.Artifacts[ Metaj ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 1 ].ToString() ,ws);
			ws.Write("  ");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 0 ] );
			ws.Write("\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn (");
ReplaceOurTypeWithCSharpType(SysDic.Artifacts[ Metaj ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 1 ].ToString() ,ws);
			ws.Write(") artifactData.data[");
ws.EvaluateWrite (artifactUserPropsIndex+1 );
			ws.Write("];\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
 }
ws.Write("\r\n");
			ws.Write("\r\n");
			// Props returns the artifact's artifactProps table and UserProps the grid's dataTable;
			// both names start with the artifact name, for example TaskProps and TaskUserProps.
			ws.Write("\t\tpublic DataTable ");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].Name );
			ws.Write("Props\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn artifactData.artifact.artifactProps;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\r\n");
			ws.Write("\t\tpublic DataTable ");
ws.EvaluateWrite (SysDic.Artifacts[ Metaj ].Name );
			ws.Write("UserProps\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn aggArtifactData.dataTable;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 // Public getters expose each collection filled by the generated constructors,
			 // dropping the underscore: _Tasks is read through Tasks.
			 for(i=0; i< ( SysDic.Artifacts[ Metaj ].Supports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\tpublic ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("Collection  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn _");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].Supports[ i ].DestinationArtifact.Name );
			ws.Write("s;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 // Same getters for BiSupports, with the same naming from the destination artifact.
			 for(i=0; i< (SysDic.Artifacts[ Metaj ].BiSupports.Count) ; i++) 
			{
			ws.Write("\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\tpublic ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("Collection  ");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s\r\n");
			ws.Write("\t\t{\r\n");
			ws.Write("\t\t\tget\r\n");
			ws.Write("\t\t\t{\r\n");
			ws.Write("\t\t\t\treturn _");
ws.EvaluateWrite ( SysDic.Artifacts[ Metaj ].BiSupports[ i ].DestinationArtifact.Name );
			ws.Write("s;\r\n");
			ws.Write("\t\t\t}\r\n");
			ws.Write("\t\t}\r\n");
			ws.Write("\t\t\r\n");
			ws.Write("\t\t");
			 }
			ws.Write("\r\n");
			ws.Write("\r\n");
			// Closes the generated class and namespace; every brace opened for this artifact's
			// text is closed by this point.
			ws.Write("\t}\r\n");
			ws.Write("}\r\n");
			// Called once per iteration, for the workspace opened at the start of that iteration.
			ws.Close();
            }
		}
        /// <summary>
        /// Writes the C# type for one model type name, matching exactly and case-sensitively, so
        /// Image and image need separate cases. Several names share a target: Integer and
        /// SmallInteger give int, DateTime and Time give DateTime, and String, Image, image,
        /// FolderPath and Media give string. Color relies on the System.Drawing using written at
        /// the top of every generated file. A name with no case writes nothing, leaving the
        /// declaration and the cast without a type.
        /// </summary>
        private void ReplaceOurTypeWithCSharpType(string ourType,CodeModifierLib.TemplateWorkSpace ws)
        {
            switch (ourType)
            {
                case "String": ws.Write("string"); break;
                case "Bit": ws.Write("bool"); break;
                case "Integer": ws.Write("int"); break;
                case "BigInteger": ws.Write("long"); break;
                case "SmallInteger": ws.Write("int"); break;
                case "DateTime": ws.Write("DateTime"); break;
                case "Time": ws.Write("DateTime"); break;
                case "Float": ws.Write("double"); break;
                case "Image": ws.Write("string"); break;
                case "image": ws.Write("string"); break;
                case "Color": ws.Write("Color"); break;
                case "Enum": ws.Write("object"); break;
                case "FolderPath": ws.Write("string"); break;
                case "DiagramLink": ws.Write("object"); break;
                case "Media": ws.Write("string"); break;
            }
        }

     /// <summary>
     /// Produces the same class text as Run, but into one EXEWorkSpace with a named workspace per
     /// artifact, and returns exe.OutputCode. If anything throws, the code collected so far is not
     /// returned; a three-element list takes its place: a fixed marker string, the exception
     /// message and its stack trace.
     /// </summary>
     public ArrayList RunExe()
		{
            // Created outside the try so OutputCode can still be read after the loop; this single
            // instance collects the output for every artifact.
            EXEWorkSpace exe = new EXEWorkSpace();
            try 
            {
            int i=0;
            int j=0;
            // j plays the role Metaj has in Run, and i is again reused by every inner loop.
            for(j=0; j< (SysDic.Artifacts.Count) ; j++) // for Artifact in Artifacts
            {
                // Each artifact starts a workspace named like the file Run would create, but
                // without a folder in front of it.
                exe.StartNewWorkSpace(SysDic.Artifacts[ j ].Name +  "Interface.cs");
                exe.Write("\r\n");
			// From here to the end of the loop the written text matches Run exactly; a change to
			// one template must be made in both methods to keep their output equal.
			exe.Write("using System;\r\n");
			exe.Write("using System.Collections;\r\n");
			exe.Write("using FactoriesCommon;\r\n");
			exe.Write("using System.Data;\r\n");
			exe.Write("using SpritesLibrary;\r\n");
			exe.Write("using System.Windows.Forms;\r\n");
			exe.Write("using System.Drawing;\r\n");
			exe.Write("\r\n");
			exe.Write("namespace CaltaVio\r\n");
			exe.Write("{\r\n");
			exe.Write("\t/// <summary>\r\n");
			exe.Write("\t/// Summary description for ");
			exe.EvaluateWrite(SysDic.Artifacts[ j ].Name );
			exe.Write("Interface.\r\n");
			exe.Write("\t/// </summary>\r\n");
			exe.Write("\tpublic class ");
			exe.EvaluateWrite(SysDic.Artifacts[ j ].Name );
			exe.Write("Interface : IFactoryArtifactInterface\r\n");
			exe.Write("\t{\r\n");
			exe.Write("\t\tArtifactSpriteData artifactData;\r\n");
			exe.Write("\t\tGridSpriteData aggArtifactData;\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 for(i=0; i< (SysDic.Artifacts[ j ].Supports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Collection _");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s  ;\r\n");
			exe.Write("\t\t\t\t\r\n");
			exe.Write("\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 for(i=0; i< (SysDic.Artifacts[ j ].BiSupports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Collection _");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s  ;\r\n");
			exe.Write("\t\t\t\t\r\n");
			exe.Write("\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\r\n");
			exe.Write("\t\tpublic ");
			exe.EvaluateWrite(SysDic.Artifacts[ j ].Name );
			exe.Write("Interface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tthis.artifactData = artifactData;\r\n");
			exe.Write("\t\t\tthis.aggArtifactData = aggArtifactData;\r\n");
			exe.Write("\t\t\t\r\n");
			exe.Write("\t\t\t");
			 // Collection filling in the generated two-argument constructor, using the same exact
			 // Type match as in Run.
			 for(i=0; i< (SysDic.Artifacts[ j ].Supports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\t\t\t\r\n");
			exe.Write("\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s = new  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Collection();\r\n");
			exe.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			exe.Write("\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\tif(ars.Type == \"");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("\")\r\n");
			exe.Write("\t\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Interface ri = new ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Interface(ars.relationData, this.artifactData);\r\n");
			exe.Write("\t\t\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s.Add(ri);\r\n");
			exe.Write("\t\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\t\r\n");
			exe.Write("\t\t\t");
			 for(i=0; i< (SysDic.Artifacts[ j ].BiSupports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\t\t\t\r\n");
			exe.Write("\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s = new  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Collection();\r\n");
			exe.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			exe.Write("\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\tif(ars.Type == \"");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("\")\r\n");
			exe.Write("\t\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Interface ri = new ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Interface(ars.relationData, this.artifactData);\r\n");
			exe.Write("\t\t\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s.Add(ri);\r\n");
			exe.Write("\t\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\t\r\n");
			exe.Write("\t\t\t\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\r\n");
			exe.Write("\t\tpublic ");
			exe.EvaluateWrite(SysDic.Artifacts[ j ].Name );
			exe.Write("Interface(ArtifactSpriteData artifactData)\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tthis.artifactData = artifactData;\r\n");
			exe.Write("\t\t\t");
			 // One-argument generated constructor, again leaving aggArtifactData unassigned and
			 // writing the two extra blank lines per support, as Run does.
			 for(i=0; i< (SysDic.Artifacts[ j ].Supports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\t\t\t\r\n");
			exe.Write("\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s = new  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Collection();\r\n");
			exe.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			exe.Write("\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\tif(ars.Type == \"");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("\")\r\n");
			exe.Write("\t\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Interface ri = new ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Interface(ars.relationData, this.artifactData);\r\n");
			exe.Write("\t\t\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s.Add(ri);\r\n");
			exe.Write("\t\t\t\t\t\t\t\r\n");
			exe.Write("\r\n");
			exe.Write("\t\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\t\r\n");
			exe.Write("\t\t\t");
			 for(i=0; i< (SysDic.Artifacts[ j ].BiSupports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\t\t\t\r\n");
			exe.Write("\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s = new  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Collection();\r\n");
			exe.Write("\t\t\t\t\tforeach(ArtifactRelationSprite ars in this.artifactData.relations)\r\n");
			exe.Write("\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\tif(ars.Type == \"");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("\")\r\n");
			exe.Write("\t\t\t\t\t\t{\r\n");
			exe.Write("\t\t\t\t\t\t\t");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Interface ri = new ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Interface(ars.relationData, this.artifactData);\r\n");
			exe.Write("\t\t\t\t\t\t\t_");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s.Add(ri);\r\n");
			exe.Write("\t\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t\t\t}\r\n");
			exe.Write("\t\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\r\n");
			exe.Write("\t\tpublic string Name\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn (string) artifactData.data[0];\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\r\n");
			exe.Write("               public string ArtifactType\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn \"");
			exe.EvaluateWrite (SysDic.Artifacts[ j ].Name );
			exe.Write("\";\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\r\n");
			exe.Write("\r\n");
   // User-property rows again map row k to data slot k+1; here the type helper writes to exe, the
   // same helper Run calls with its file workspace.
   for (int artifactUserPropsIndex = 0; artifactUserPropsIndex < SysDic.Artifacts[ j ].ArtifactUserProps.Rows.Count ; artifactUserPropsIndex++ )
   {
			exe.Write("\r\n");
			exe.Write("\t\tpublic ");
			ReplaceOurTypeWithCSharpType(SysDic.Artifacts[ j ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 1 ].ToString() ,exe);
			exe.Write("  ");
			exe.EvaluateWrite (SysDic.Artifacts[ j ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 0 ] );
			exe.Write("\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn (");
			ReplaceOurTypeWithCSharpType(SysDic.Artifacts[ j ].ArtifactUserProps.Rows[ artifactUserPropsIndex ][ 1 ].ToString() ,exe);
			exe.Write(") artifactData.data[");
			exe.EvaluateWrite (artifactUserPropsIndex+1 );
			exe.Write("];\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
   }
			exe.Write("\r\n");
			exe.Write("\r\n");
			exe.Write("\t\tpublic DataTable ");
			exe.EvaluateWrite(SysDic.Artifacts[ j ].Name );
			exe.Write("Props\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn artifactData.artifact.artifactProps;\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\r\n");
			exe.Write("\t\tpublic DataTable ");
			exe.EvaluateWrite (SysDic.Artifacts[ j ].Name );
			exe.Write("UserProps\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn aggArtifactData.dataTable;\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 // Public collection getters, named as in Run from the destination artifact without
			 // the leading underscore.
			 for(i=0; i< (SysDic.Artifacts[ j ].Supports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\tpublic ");
			exe.EvaluateWrite (  SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("Collection  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn _");
			exe.EvaluateWrite (  SysDic.Artifacts[ j ].Supports[ i ].DestinationArtifact.Name );
			exe.Write("s;\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 for(i=0; i< (SysDic.Artifacts[ j ].BiSupports.Count) ; i++) 
			{
			exe.Write("\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\tpublic ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("Collection  ");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s\r\n");
			exe.Write("\t\t{\r\n");
			exe.Write("\t\t\tget\r\n");
			exe.Write("\t\t\t{\r\n");
			exe.Write("\t\t\t\treturn _");
			exe.EvaluateWrite ( SysDic.Artifacts[ j ].BiSupports[ i ].DestinationArtifact.Name );
			exe.Write("s;\r\n");
			exe.Write("\t\t\t}\r\n");
			exe.Write("\t\t}\r\n");
			exe.Write("\t\t\r\n");
			exe.Write("\t\t");
			 }
			exe.Write("\r\n");
			exe.Write("\r\n");
			exe.Write("\t}\r\n");
			exe.Write("}\r\n");
			// Closes this artifact's workspace before the next StartNewWorkSpace call.
			exe.Close();
                }

			}
			catch(Exception ex)
			{
				// Built only on failure and the exception is not rethrown, so the caller receives
				// an ArrayList either way; an error result carries the marker in element 0.
				ArrayList trace = new ArrayList();
				trace.Add("#$* Exception Occured *$#");
				trace.Add(ex.Message);
				trace.Add(ex.StackTrace);
				return trace;
			}
            // Reached only when every artifact was written without an exception.
            return exe.OutputCode;
		}

    }
}
