/*
 * Generates C# source text for one "Interface" class per relation in SysDic, which a
 * FactorySystemDictionary builds from the tree view and the settings lists when the object is
 * constructed. Run writes each class to its own file under a given folder through a WorkSpace.
 * RunExe emits the same text through one EXEWorkSpace and returns its collected OutputCode, or an
 * error list if an exception occurs. Both walk SysDic in the same order and call
 * ReplaceOurTypeWithCSharpType to turn each property's type name into a C# type. The three
 * constructors differ only in which GetSysDic overload receives the extra settings.
 */
using System;
using SpritesLibrary.DrawingSurfaceControl;
using CodeModifierLib;
using System.Collections;
using ProgressForms;
using CaltaVio;
using System.Windows.Forms;

namespace CMLTemplates
{
	/// <summary>
	/// Summary description for CMLRelationInterfaceTemplate.
	/// </summary>
	public class CMLRelationInterfaceTemplate
	{
		/// <summary>
		/// Relation dictionary assigned once by whichever constructor runs, and read by Run and
		/// RunExe; nothing else in this class changes it.
		/// </summary>
		private SystemDic SysDic = null;
		private SpriteTreeView treeView = null;
		private ArrayList[] factorySettingsData = null;
		/// <summary>
		/// Builds SysDic from the tree view and factory settings alone, using the shortest
		/// GetSysDic overload.
		/// </summary>
		public CMLRelationInterfaceTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
			SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData);
		}

		/// <summary>
		/// Same as the first constructor, but template settings and the progress form are also
		/// handed to GetSysDic.
		/// </summary>
		public CMLRelationInterfaceTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
			SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm);
		}
		/// <summary>
		/// Passes every argument, including project info and executor settings, through to the
		/// fullest GetSysDic overload.
		/// </summary>
		public CMLRelationInterfaceTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary FSD = new FactorySystemDictionary();
			SysDic = FSD.GetSysDic(this.treeView, this.factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}
		/// <summary>
		/// For each relation, creates a file named after the relation plus "Interface.cs" in the
		/// given folder, writes a complete class into it, and closes it before moving to the next
		/// relation. For example, a folder "out" and a relation named "Uses" give the file
		/// "out\UsesInterface.cs".
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// A backslash is appended so that the relation file name joins the folder as a child
			// rather than being concatenated onto the folder name.
			generation_path_to_go += @"\";
			WorkSpace ws;
			for(int i = 0; i < SysDic.Relations.Count; i++)
			{
				// A fresh WorkSpace is opened per relation; it is closed only at the end of the
				// same iteration.
				ws = new WorkSpace(generation_path_to_go + SysDic.Relations[i].Name + "Interface.cs");
				
				//++++++++++++++++++++++++++ Namespace i.e. using ...
				
				ws.Write("\r\n");
				// These using lines form the header of every generated file.
				ws.Write("using System;\r\n");
				ws.Write("using System.Collections;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using SpritesLibrary;\r\n");
				ws.Write("using System.Windows.Forms;\r\n");
				ws.Write("\r\n");


				//++++++++++++++++++++++++++ Namespace i.e. namespace (for one artifact factory same)
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	/// <summary>\r\n");
				ws.Write("	/// Summary description for ");
				// Values taken from SysDic and loop indexes go through EvaluateWrite, while fixed
				// template text goes through Write.
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				ws.Write("Interface.\r\n");
				ws.Write("	/// </summary>\r\n");
				ws.Write("	public class ");
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				// Each generated class implements IFactoryInterface, so the class name and the
				// name of the interface it implements are joined here.
				ws.Write("Interface : IFactoryInterface\r\n");
				ws.Write("	{\r\n");
				ws.Write("		ArtifactRelationSpriteData relationData;\r\n");
				ws.Write("		ArtifactSpriteData artifactData;\r\n");
				ws.Write("\r\n");
				ws.Write("		public ");
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				ws.Write("Interface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			this.relationData = relationData;\r\n");
				ws.Write("			this.artifactData = artifactData;\r\n");
				ws.Write("		}\r\n");
				// The second generated constructor stores only the relation data; artifactData is
				// left unassigned in that generated object.
				ws.Write("        public ");
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				ws.Write("Interface(ArtifactRelationSpriteData artifactData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("             this.relationData = artifactData;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("\r\n");

				// Each row of RelationUserProps becomes one read-only property: column 0 gives its
				// name and column 1 its type name. Property j reads slot j of relationData.data,
				// so row order must match the layout of that data array. For example, row 0
				// ("Weight", "Float") yields "public double Weight" returning (double)
				// relationData.data[0].
				for(int j = 0; j < SysDic.Relations[i].RelationUserProps.Rows.Count; j++)
				{					
					ws.Write("\r\n       public ");

					// The mapped type is written twice for each property, once here for the
					// declaration and once below for the cast.
					ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[j][1].ToString(), ws);
					ws.Write("  ");

					ws.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[j][0]);
					ws.Write("\r\n		{\r\n");
					ws.Write("			get\r\n");
					ws.Write("			{\r\n");

					ws.Write("				return (");
					ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[j][1].ToString(), ws);
					ws.Write(") relationData.data[");
					ws.EvaluateWrite(j);
					ws.Write("];\r\n");

					ws.Write("			}\r\n");
					ws.Write("		}\r\n");

					ws.Write("		/*public string ");
					ws.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[j][0]);
					ws.Write("\r\n		{\r\n");
					ws.Write("			get\r\n");
					ws.Write("			{\r\n");
					ws.Write("				return (string) relationData.data[");
					ws.EvaluateWrite(j);
					ws.Write("];\r\n");
					ws.Write("			}\r\n");
					ws.Write("		}*/\r\n");
				}

				// RelationType returns the relation's own name as a string literal.
				ws.Write("\r\n        public string RelationType\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				ws.Write("				return \"");
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				ws.Write("\";\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("		public bool IsSource\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				// IsSource and IsDestination decide by comparing element 0 of the artifact's data
				// with element 0 of the source or destination artifact's data.
				ws.Write("				if(artifactData.data[0] == this.relationData.sourceArtifactData.data[0])\r\n");
				ws.Write("				{return true;}\r\n");
				ws.Write("				return false;\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public bool IsDestination\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				ws.Write("				if(artifactData.data[0] == this.relationData.destinationArtifactData.data[0])\r\n");
				ws.Write("				{return true;}\r\n");
				ws.Write("				return false;\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("\r\n");
				ws.Write("		public IFactoryArtifactInterface DestinationArtifact\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				ws.Write("				IFactoryArtifactInterface ai = null;\r\n");
				ws.Write("				\r\n");
				ws.Write("				switch(relationData.destinationArtifactData.artifact.Type)\r\n");
				ws.Write("				{\r\n");

				// One case label is emitted for each Supports entry and then one for each
				// BiSupports entry, keyed on the source artifact's name. Each case builds that
				// artifact's own "Interface" class from the destination data. Names must be
				// distinct across both lists, because C# rejects duplicate case labels in the
				// generated switch.
				for(int j = 0; j < SysDic.Relations[i].Supports.Count; j++)
				{
					ws.Write("\r\n					case \"");
					ws.EvaluateWrite(SysDic.Relations[i].Supports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");
					ws.Write("						ai = new ");
					ws.EvaluateWrite(SysDic.Relations[i].Supports[j].SourceArtifact.Name);
					ws.Write("Interface(relationData.destinationArtifactData);\r\n");
					ws.Write("						break;\r\n");
				}
				for(int j = 0; j < SysDic.Relations[i].BiSupports.Count; j++)
				{
					ws.Write("\r\n					case \"");
					ws.EvaluateWrite(SysDic.Relations[i].BiSupports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");
					ws.Write("						ai = new ");
					ws.EvaluateWrite(SysDic.Relations[i].BiSupports[j].SourceArtifact.Name);
					ws.Write("Interface(relationData.destinationArtifactData);\r\n");
					ws.Write("						break;\r\n");
				}
				// Any destination type with no case falls to default and leaves ai null, so
				// DestinationArtifact returns null for it.
				ws.Write("\r\n					default:\r\n");
				ws.Write("						break;\r\n");
				ws.Write("				}\r\n");
				ws.Write("				return ai;\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("		\r\n");


				ws.Write("\r\n");
				ws.Write("\r\n");
				// The generated property is named after the relation plus "Props" and returns the
				// relation's relationProps table.
				ws.Write("		public DataTable ");
				ws.EvaluateWrite(SysDic.Relations[i].Name);
				ws.Write("Props\r\n");
				ws.Write("		{\r\n");
				ws.Write("			get\r\n");
				ws.Write("			{\r\n");
				ws.Write("				return this.relationData.relation.relationProps;\r\n");
				ws.Write("			}\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");

				// The file is closed before the next relation starts, so each relation ends up in
				// a separate file.
				ws.Close();				
			}			
		}

		/// <summary>
		/// Writes the C# type for a property type name straight into ws. Matching is exact and
		/// case-sensitive, which is why both "Image" and "image" are listed. Several names share a
		/// type: "Integer" and "SmallInteger" both give int, "DateTime" and "Time" both give
		/// DateTime, and "Enum" and "DiagramLink" both give object. Both WorkSpace and EXEWorkSpace
		/// instances are passed in here as the ws argument.
		/// </summary>
		void  ReplaceOurTypeWithCSharpType(String ourType, TemplateWorkSpace ws)
		{
			switch(ourType)
			{
				case "String":
					ws.Write("string");			//Write to ws
					break;

				case "Bit":
					ws.Write("bool");			//Write to ws
					break;

				case "Integer":
					ws.Write("int");
					break;

				case "BigInteger":
					ws.Write("long");			//Write to ws
					break;

				case "SmallInteger":
					ws.Write("int");			//Write to ws
					break;

				case "DateTime":
					ws.Write("DateTime");		//Write to ws
					break;

				case "Time":
					ws.Write("DateTime");
					break;

				case "Float":
					ws.Write("double");			//Write to ws
					break;

				case "Image":
					ws.Write("string");				//Write to ws
					break;

				case "image":
					ws.Write("string");				//Write to ws
					break;

				case "Color":
					ws.Write("System.Drawing.Color");				//Write to ws
					break;

				case "Enum":
					ws.Write("object");				//Write to ws
					break;

				case "FolderPath":
					ws.Write("string");				//Write to ws
					break;

				case "DiagramLink":
					ws.Write("object");				//Write to ws
					break;

				case "Media":
					ws.Write("string");				//Write to ws
					break;

				// A name that matches no case writes nothing, so the type text is simply missing
				// from the output at that spot.
				default:
					break;
			}
		}

		/// <summary>
		/// Produces the same class text as Run for every relation, but collects it in a single
		/// EXEWorkSpace instead of writing files to a folder. The workspace's OutputCode is
		/// returned when all relations succeed.
		/// </summary>
		public ArrayList RunExe()
		{
			EXEWorkSpace	ews	=	new EXEWorkSpace();
			try
			{
			for(int i = 0; i < SysDic.Relations.Count; i++)
			{
				// Each relation gets its own named workspace entry; the name has no folder part,
				// only the relation name plus "Interface.cs".
				ews.StartNewWorkSpace(SysDic.Relations[i].Name + "Interface.cs");

				ews.Write("\r\n");
				ews.Write("using System;\r\n");
				ews.Write("using System.Collections;\r\n");
				ews.Write("using FactoriesCommon;\r\n");
				ews.Write("using System.Data;\r\n");
				ews.Write("using SpritesLibrary;\r\n");
				ews.Write("using System.Windows.Forms;\r\n");
				ews.Write("\r\n");


				//++++++++++++++++++++++++++ Namespace i.e. namespace (for one artifact factory same)
				ews.Write("namespace CaltaVio\r\n");
				ews.Write("{\r\n");
				ews.Write("	/// <summary>\r\n");
				ews.Write("	/// Summary description for ");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("Interface.\r\n");
				ews.Write("	/// </summary>\r\n");
				ews.Write("	public class ");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("Interface : IFactoryInterface\r\n");
				ews.Write("	{\r\n");
				ews.Write("		ArtifactRelationSpriteData relationData;\r\n");
				ews.Write("		ArtifactSpriteData artifactData;\r\n");
				ews.Write("\r\n");
				ews.Write("		public ");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("Interface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)\r\n");
				ews.Write("		{\r\n");
				ews.Write("			this.relationData = relationData;\r\n");
				ews.Write("			this.artifactData = artifactData;\r\n");
				ews.Write("		}\r\n");
				ews.Write("        public ");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("Interface(ArtifactRelationSpriteData artifactData)\r\n");
				ews.Write("		{\r\n");
				ews.Write("             this.relationData = artifactData;\r\n");
				ews.Write("		}\r\n");
				ews.Write("\r\n");
				ews.Write("\r\n");
				// The property loop follows the same row-to-slot rule as in Run: row j's name and
				// type read slot j of relationData.data.
				for(int j = 0; j < SysDic.Relations[i].RelationUserProps.Rows.Count; j++)
				{					
					ews.Write("\r\n       public ");

					ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[j][1].ToString(), ews);
					ews.Write("  ");

					ews.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[j][0]);
					ews.Write("\r\n		{\r\n");
					ews.Write("			get\r\n");
					ews.Write("			{\r\n");

					ews.Write("				return (");
					ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[j][1].ToString(), ews);
					ews.Write(") relationData.data[");
					ews.EvaluateWrite(j);
					ews.Write("];\r\n");

					ews.Write("			}\r\n");
					ews.Write("		}\r\n");

					ews.Write("		/*public string ");
					ews.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[j][0]);
					ews.Write("\r\n		{\r\n");
					ews.Write("			get\r\n");
					ews.Write("			{\r\n");
					ews.Write("				return (string) relationData.data[");
					ews.EvaluateWrite(j);
					ews.Write("];\r\n");
					ews.Write("			}\r\n");
					ews.Write("		}*/\r\n");
				}
				ews.Write("\r\n        public string RelationType\r\n");
				ews.Write("		{\r\n");
				ews.Write("			get\r\n");
				ews.Write("			{\r\n");
				ews.Write("				return \"");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("\";\r\n");
				ews.Write("			}\r\n");
				ews.Write("		}\r\n");
				ews.Write("		public bool IsSource\r\n");
				ews.Write("		{\r\n");
				ews.Write("			get\r\n");
				ews.Write("			{\r\n");
				ews.Write("				if(artifactData.data[0] == this.relationData.sourceArtifactData.data[0])\r\n");
				ews.Write("				{return true;}\r\n");
				ews.Write("				return false;\r\n");
				ews.Write("			}\r\n");
				ews.Write("		}\r\n");
				ews.Write("\r\n");
				ews.Write("		public bool IsDestination\r\n");
				ews.Write("		{\r\n");
				ews.Write("			get\r\n");
				ews.Write("			{\r\n");
				ews.Write("				if(artifactData.data[0] == this.relationData.destinationArtifactData.data[0])\r\n");
				ews.Write("				{return true;}\r\n");
				ews.Write("				return false;\r\n");
				ews.Write("			}\r\n");
				ews.Write("		}\r\n");
				ews.Write("\r\n");
				ews.Write("\r\n");
				ews.Write("		public IFactoryArtifactInterface DestinationArtifact\r\n");
				ews.Write("		{\r\n");
				ews.Write("			get\r\n");
				ews.Write("			{\r\n");
				ews.Write("				IFactoryArtifactInterface ai = null;\r\n");
				ews.Write("				\r\n");
				ews.Write("				switch(relationData.destinationArtifactData.artifact.Type)\r\n");
				ews.Write("				{\r\n");

				// Case labels come from Supports first and then BiSupports, in the same order as
				// in Run.
				for(int j = 0; j < SysDic.Relations[i].Supports.Count; j++)
				{
					ews.Write("\r\n					case \"");
					ews.EvaluateWrite(SysDic.Relations[i].Supports[j].SourceArtifact.Name);
					ews.Write("\":\r\n");
					ews.Write("						ai = new ");
					ews.EvaluateWrite(SysDic.Relations[i].Supports[j].SourceArtifact.Name);
					ews.Write("Interface(relationData.destinationArtifactData);\r\n");
					ews.Write("						break;\r\n");
				}
				for(int j = 0; j < SysDic.Relations[i].BiSupports.Count; j++)
				{
					ews.Write("\r\n					case \"");
					ews.EvaluateWrite(SysDic.Relations[i].BiSupports[j].SourceArtifact.Name);
					ews.Write("\":\r\n");
					ews.Write("						ai = new ");
					ews.EvaluateWrite(SysDic.Relations[i].BiSupports[j].SourceArtifact.Name);
					ews.Write("Interface(relationData.destinationArtifactData);\r\n");
					ews.Write("						break;\r\n");
				}
				ews.Write("\r\n					default:\r\n");
				ews.Write("						break;\r\n");
				ews.Write("				}\r\n");
				ews.Write("				return ai;\r\n");
				ews.Write("			}\r\n");
				ews.Write("		}\r\n");
				ews.Write("		\r\n");


				ews.Write("\r\n");
				ews.Write("\r\n");
				ews.Write("		public DataTable ");
				ews.EvaluateWrite(SysDic.Relations[i].Name);
				ews.Write("Props\r\n");
				ews.Write("		{\r\n");
				ews.Write("			get\r\n");
				ews.Write("			{\r\n");
				ews.Write("				return this.relationData.relation.relationProps;\r\n");
				ews.Write("			}\r\n");
				ews.Write("		}\r\n");
				ews.Write("	}\r\n");
				ews.Write("}\r\n");
				
				// Closes the entry for this relation before the loop starts the next one.
				ews.Close();

			}
			}
			catch(Exception e)
			{
				// Any exception stops the loop and discards the collected output. The returned
				// list then holds a fixed marker string first, followed by the exception message
				// and the stack trace, so a caller can check element 0 to tell this list apart
				// from generated code.
				ArrayList oc = new ArrayList();
				oc.Add("#$* Exception Occured *$#");
				oc.Add(e.Message);
				oc.Add(e.StackTrace);
				return oc;
			}
			// Reached only when every relation was generated without an exception.
			return ews.OutputCode;
		}
	}
}
