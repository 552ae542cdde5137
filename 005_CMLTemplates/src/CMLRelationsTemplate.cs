/*
 * Generates one C# source file for each relation held in a system dictionary, which
 * FactorySystemDictionary.GetSysDic builds from the tree view and settings passed to a
 * constructor. Run writes each file to disk under a folder through WorkSpace. RunExe writes the
 * same text through a single EXEWorkSpace and returns its OutputCode, or a three-item error list
 * if anything throws. Each generated class derives from FactoryRelation. Its constructor sets
 * ordinal flags, allowed directions, colour and property rows, and its IsCreationLegal override
 * checks endpoint types, existing confirmed relations, cardinality and optional rules. A
 * constructor must finish before either generator runs, because both read SysDic.
 */
using System;
using CodeModifierLib;
using CaltaVio;
using System.Data;
using SpritesLibrary.DrawingSurfaceControl;
using System.Collections;
using System.Drawing;
using ProgressForms;

namespace CMLTemplates
{
	/// <summary>
	/// Neither Run nor RunExe assigns SysDic, so one instance can generate output repeatedly from
	/// the dictionary built at construction.
	/// </summary>
	public class CMLRelationsTemplate
	{		

		/// <summary>
		/// Set once by whichever constructor runs. Its Relations list supplies each relation's
		/// name, ordinal flags, allowed directions, colour, user property table, Supports and
		/// BiSupports, and these are the only inputs the generators read.
		/// </summary>
		SystemDic SysDic;
		SpriteTreeView treeView;
		ArrayList [] factorySettingsData;

		/// <summary>
		/// Builds the dictionary from the tree and the factory settings only.
		/// </summary>
		public CMLRelationsTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary FSD= new FactorySystemDictionary();
		
			SysDic = FSD.GetSysDic(treeView, factorySettingsData);

		}


		/// <summary>
		/// Also forwards the template settings and the progress form to GetSysDic.
		/// </summary>
		public CMLRelationsTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary FSD= new FactorySystemDictionary();
		
			SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

		}


		/// <summary>
		/// Also forwards the template settings, progress form, project info and executor settings
		/// to GetSysDic, so the dictionary depends on every argument passed here.
		/// </summary>
		public CMLRelationsTemplate(SpriteTreeView treeView, ArrayList [] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo , ArrayList executorSettingsData)
		{

			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary FSD= new FactorySystemDictionary();
		
			SysDic = FSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

		}

	
		#region Run(string generation_path_to_go)

		/// <summary>
		/// Writes every relation's class text to a file named after the relation inside the given
		/// folder. Exceptions are not caught here, so a failure stops generation partway and leaves
		/// earlier files already written.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			
			// File names are joined to the folder by plain concatenation after this separator, so
			// folder "out" and relation "Link" give "out\Link.cs".
			generation_path_to_go = generation_path_to_go + @"\";
		

			WorkSpace ws;
			// Opens one workspace per relation and closes it at the end of the same iteration,
			// before the next one is created.
			for(int k=0; k<SysDic.Relations.Count; k++)
			{

                

                ws = new WorkSpace(generation_path_to_go + SysDic.Relations[k].Name + ".cs");

                 
				// Every chunk uses "\r\n" line endings and tab indentation, so the generated file
				// keeps Windows line breaks regardless of platform.
				ws.Write("\r\n");
				ws.Write("using System;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using System.Drawing;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("using SpritesLibrary;\r\n");
				ws.Write("\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	/// <summary>\r\n");
				ws.Write("	/// Summary description for ");
                // The relation name is emitted raw into a comment, a class name, a string literal
                // and a constructor name, so it must be a valid C# identifier for the generated
                // file to compile.
                ws.EvaluateWrite(SysDic.Relations[k].Name);
				ws.Write("\r\n	/// </summary>\r\n");
				ws.Write("	///\r\n");
				ws.Write("\r\n");
				ws.Write("	[Serializable]\r\n");
				ws.Write("	public class ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				// FactoryRelation provides the members the generated body assigns and reads:
				// hasOrdinal, typedOrdinal, allowedDirections, artifactRelationBackColor,
				// relationProps, sourceArtifactType, destArtifactType and rules.
				ws.Write(": FactoryRelation\r\n");
				ws.Write("	{\r\n");
				ws.Write("\r\n	        public override string Type\r\n");
				// The returned name is the identity of this relation kind: the generated
				// IsCreationLegal compares existing relations' Type with this.Type to count those
				// of the same kind.
				ws.Write("		{\r\n			get\r\n			{\r\n	                	return \"");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("\";\r\n			}\r\n");
				ws.Write("\r\n		}\r\n");
				ws.Write("\r\n		public ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("()\r\n");
				ws.Write("		{\r\n");
				ws.Write("\r\n			this.hasOrdinal = ");
                // bool.ToString yields "True" or "False", and lowering it produces the C# literals
                // true and false.
                ws.EvaluateWrite(SysDic.Relations[k].HasOrdinal.ToString().ToLower());

				ws.Write(";\r\n			this.typedOrdinal = ");
                ws.EvaluateWrite(SysDic.Relations[k].TypedOrdinal.ToString().ToLower());

				ws.Write(";\r\n			this.allowedDirections = AllowedDirections.");
                // The direction text becomes an enum member name, so it must match a member of
                // AllowedDirections. For example, "Both" emits AllowedDirections.Both.
                ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections);

				ws.Write(";\r\n			int A = Convert.ToInt32(\"");
                // Each ARGB byte is written as decimal text inside a string literal that the
                // generated code parses back. For example, alpha 255 emits int A =
                // Convert.ToInt32("255"), which is then passed to Color.FromArgb.
                ws.EvaluateWrite(SysDic.Relations[k].Color.A.ToString());

				ws.Write("\");\r\n			int R = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.R.ToString());

				ws.Write("\");\r\n			int G = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.G.ToString());

				ws.Write("\");\r\n			int B = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.B.ToString());

				ws.Write("\");\r\n			Color color = Color.FromArgb(A,R,G,B);\r\n			this.artifactRelationBackColor = color;\r\n");
				ws.Write("\r\n");

			
				// The generated constructor must declare dr exactly once. That happens here when
				// user rows exist, otherwise in the ordinal block when HasOrdinal is true,
				// otherwise in the direction default block.
				if ( SysDic.Relations[k].RelationUserProps.Rows.Count > 0)
				{
					ws.Write("\r\n			DataRow dr;\r\n");
				}

				// Each user property row becomes a NewRow call, one assignment per column and a
				// Rows.Add, in table order.
				foreach(DataRow drrel in SysDic.Relations[k].RelationUserProps.Rows)
				{

					ws.Write("\r\n			dr = relationProps.NewRow();\r\n");									

					// Each cell is written as a quoted string literal, with its quotes and
					// backslashes escaped.
					for(int j=0; j<SysDic.Relations[k].RelationUserProps.Columns.Count; j++)
					{
						ws.Write("\r\n			dr[");
                        // Cells are addressed by column index rather than name, so the generated
                        // rows depend on relationProps having its columns in the same order as
                        // RelationUserProps.
                        ws.EvaluateWrite(j);

						ws.Write("] = \"");
                        // Backslashes are doubled before quotes are escaped, so the backslashes
                        // added for quotes are not doubled again. For example, a"b\c is emitted as
                        // "a\"b\\c".
                        ws.EvaluateWrite(Convert.ToString(drrel[j]).Replace("\\", "\\\\").Replace("\"", "\\\""));

						ws.Write("\";\r\n");
					}

					ws.Write("\r\n			relationProps.Rows.Add(dr);\r\n");
			
                
				}

             

				ws.Write("\r\n\r\n");


				// Records that the ordinal block ran, which guarantees dr is declared by the time
				// the direction block needs it.
				bool Ordinal_add_to_RelationProps=false;

				if(SysDic.Relations[k].HasOrdinal == true)
				{
					Ordinal_add_to_RelationProps=true;

					// With user rows present, dr was already declared above, and declaring it
					// again would not compile.
					if ( SysDic.Relations[k].RelationUserProps.Rows.Count == 0)
					{
						ws.Write("\r\n			DataRow dr;\r\n");
					}
				
				
					// A fixed six-cell row appended after the user rows. Cell 3 holds the
					// semicolon-separated choices and cell 4 the initial choice "OneToOne".
					ws.Write("\r\n			dr = relationProps.NewRow();\r\n");
					ws.Write("			dr[0] = \"Ordinal\";\r\n"); 
					ws.Write("			dr[1] = \"Enum\";\r\n"); 
					ws.Write("			dr[2] = \"Ordinary\";\r\n"); 
					ws.Write("			dr[3] = \"OneToOne;OneToMane;ManyToOne;ManyToMany\";\r\n"); 
					ws.Write("			dr[4] = \"OneToOne\";\r\n"); 
					ws.Write("			dr[5] = \"SL\";\r\n"); 
					ws.Write("			relationProps.Rows.Add(dr);\r\n");
				
				}


				// The four plain values add no property row. Any other value, such as a
				// combination joined by underscores, adds a Direction row listing its parts as
				// choices.
				switch (SysDic.Relations[k].AllowedDirections)
				{
                
					case "Source":
					{
						break;
					}
					case "Destination":
					{		
                        break;
					}
					case "Both":
					{						
						break;
					}
					case "None":
					{
						break;
					}
					
					default:
					{
						// dr is declared here only when neither the user rows nor the ordinal
						// block declared it.
						if ( (SysDic.Relations[k].RelationUserProps.Rows.Count == 0) && (Ordinal_add_to_RelationProps==false))
						{
							ws.Write("\r\n			DataRow dr;\r\n");
						}
					
					
						ws.Write("\r\n			dr = relationProps.NewRow();\r\n");
						ws.Write("			dr[0] = \"Direction\";\r\n"); 
						ws.Write("			dr[1] = \"Enum\";\r\n"); 
						ws.Write("			dr[2] = \"Ordinary\";\r\n"); 
						ws.Write("			dr[3] = \"");
                        // Underscores become semicolons for the choice list. For example,
                        // "Source_Destination" gives dr[3] = "Source;Destination".
                        ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections.Replace("_", ";"));

						ws.Write("\";\r\n"); 
						ws.Write("			dr[4] = \"");
                        // The first part becomes the initial choice, so "Source_Destination" gives
                        // dr[4] = "Source". A value without underscores yields itself.
                        ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections.Replace("_", ";").Split(';')[0]);

						ws.Write("\";\r\n"); 
						ws.Write("			dr[5] = \"NONE\";\r\n"); 
						ws.Write("			relationProps.Rows.Add(dr);\r\n");
						break;
					}
				}

				ws.Write("\r\n\r\n");

				// This closes the generated constructor. Every property row has to be written
				// before this point because relationProps is filled only there.
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("\r\n");
				// The generated override returns null to reject a new relation and this.Type to
				// accept it. The checks that follow run in order, and the first failure returns.
				ws.Write("		public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			string sord=\"\";\r\n");
				ws.Write("			string dord=\"\";\r\n");
				ws.Write("			string ord=\"\";\r\n");
				ws.Write("\r\n");
				// A relation whose two ends are the same object is rejected before any type
				// checks.
				ws.Write("			if(sourceData == destData)\r\n");
				ws.Write("			{return null;}\r\n");
				ws.Write("\r\n");
                ws.Write("\r\n");
                ws.Write("			// check if the source is supported\r\n");
                // Only the source artifact types listed as cases are accepted, and each case also
                // records the full type name and the source ordinal word in sord.
                ws.Write("			switch(((ArtifactSpriteData)sourceData).artifact.Type)\r\n");
                ws.Write("			{\r\n");

				// A Supports entry whose Direction is "Destination" produces a case here, keyed on
				// its SourceArtifact name. Its Ordinal becomes sord, and "CaltaVio." plus the name
				// becomes sourceArtifactType.
				for(int j=0;j<SysDic.Relations[k].Supports.Count; j++)
				{
					if(SysDic.Relations[k].Supports[j].Direction == "Destination" )
					{
						ws.Write("\r\n					case \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\":\r\n");
						ws.Write("						this.sourceArtifactType = \"CaltaVio.");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\";\r\n");
						ws.Write("						sord = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].Ordinal);
						ws.Write("\";\r\n");
						ws.Write("						break;\r\n");
					}
				}

				// Every BiSupports entry produces a case in both the source and the destination
				// switch, using SourceOrdinal here and DestinationOrdinal there. Case labels must
				// be unique in a switch, so a name appearing in two matching entries makes the
				// generated file fail to compile.
				for(int j=0;j<SysDic.Relations[k].BiSupports.Count; j++)
				{

					ws.Write("\r\n					case \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");

					// For a conservative entry the generated case also rejects the relation unless
					// both ends have the same artifact type.
					if(SysDic.Relations[k].BiSupports[j].IsConservative == true)
					{
						ws.Write("\r\n						if(((ArtifactSpriteData)sourceData).artifact.Type != ((ArtifactSpriteData)destData).artifact.Type)\r\n");
						ws.Write("						{return null;}\r\n");
					}

					ws.Write("\r\n						this.sourceArtifactType = \"CaltaVio.");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\";\r\n");
					ws.Write("						sord = \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceOrdinal);
					ws.Write("\";\r\n");
					ws.Write("						break;\r\n");
				}

				// Any source type not listed is rejected, and if no entries match at all, every
				// source is rejected.
				ws.Write("\r\n					default:\r\n");
				ws.Write("						return null;\r\n");
				ws.Write("			}\r\n");

                ws.Write("\r\n");
                ws.Write("			// check if the destination is supported\r\n");
                ws.Write("			switch(((ArtifactSpriteData)destData).artifact.Type)\r\n");
                ws.Write("			{\r\n");
				// Mirrors the source switch: Supports entries whose Direction is "Source" become
				// destination cases, setting destArtifactType and dord.
				for(int j=0;j<SysDic.Relations[k].Supports.Count; j++)
				{
					if(SysDic.Relations[k].Supports[j].Direction == "Source" )
					{
						ws.Write("\r\n					case \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\":\r\n");
						ws.Write("						this.destArtifactType = \"CaltaVio.");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\";\r\n");
						ws.Write("						dord = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].Ordinal);
						ws.Write("\";\r\n");
						ws.Write("						break;\r\n");
					}
				}

				for(int j=0;j<SysDic.Relations[k].BiSupports.Count; j++)
				{

					ws.Write("\r\n					case \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");

					if(SysDic.Relations[k].BiSupports[j].IsConservative == true)
					{
						ws.Write("\r\n						if(((ArtifactSpriteData)sourceData).artifact.Type != ((ArtifactSpriteData)destData).artifact.Type)\r\n");
						ws.Write("						{return null;}\r\n");
					}

					ws.Write("\r\n						this.destArtifactType = \"CaltaVio.");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\";\r\n");
					ws.Write("						dord = \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].DestinationOrdinal);
					ws.Write("\";\r\n");
					ws.Write("						break;\r\n");
				}

				// Destination types not listed are rejected.
				ws.Write("\r\n				default:\r\n");
				ws.Write("					return null;\r\n");
				ws.Write("			}\r\n");



                ws.Write("\r\n");
                ws.Write("			// check if the ordinal is correct\r\n");
                // These count existing confirmed relations of this kind already attached at each
                // end, and the cardinality switch reads them afterwards.
                ws.Write("			int sourceOrdinal=0;\r\n");
                ws.Write("			int destOrdinal=0;\r\n");
                ws.Write("\r\n");
                

                ws.Write("\r\n");
                // Walks the source's relations and only considers confirmed ones of this Type
                // where this source is the source end. An identical confirmed relation to the same
                // destination is rejected outright. Otherwise it counts toward sourceOrdinal, but
                // when typedOrdinal is set only if its destination has the same type as destData.
                ws.Write("			foreach(ArtifactRelationSprite ars in ((ArtifactSpriteData) sourceData).relations)\r\n");
                ws.Write("			{\r\n");
                    ws.Write("				if(ars.relationData.relation.Type == this.Type)\r\n");
                    ws.Write("				{\r\n");
                ws.Write("					if(ars.relationData.isConfirmed == true)\r\n");
                ws.Write("					{\r\n");
                        ws.Write("						if((ArtifactSpriteData) sourceData == ars.relationData.sourceArtifactData)\r\n");
                        ws.Write("						{\r\n");
                        ws.Write("							if((ArtifactSpriteData) destData == ars.relationData.destinationArtifactData)\r\n");
                        ws.Write("							{return null;}\r\n");
		
		                ws.Write("\r\n");
                        ws.Write("							if(this.typedOrdinal)\r\n");
                        ws.Write("							{\r\n");
                        ws.Write("								if(((ArtifactSpriteData) destData).artifact.Type == ars.relationData.destinationArtifactData.artifact.Type)\r\n");
                        ws.Write("								{\r\n");
                        ws.Write("									sourceOrdinal++;\r\n");
                        ws.Write("								}\r\n");
                        ws.Write("							}\r\n");
                        ws.Write("							else\r\n");
                        ws.Write("							{sourceOrdinal++;}\r\n");
		                
                        ws.Write("\r\n");
                        ws.Write("						}\r\n");
                        ws.Write("					}\r\n");
                        ws.Write("				}\r\n");
                ws.Write("			}\r\n");

                ws.Write("\r\n");
                // The same walk from the destination side, counting confirmed relations of this
                // Type that end at destData into destOrdinal. When typedOrdinal is set, only those
                // whose source type matches sourceData's type are counted.
                ws.Write("			foreach(ArtifactRelationSprite ars in ((ArtifactSpriteData) destData).relations)\r\n");
                ws.Write("			{\r\n");
                    ws.Write("				if(ars.relationData.relation.Type == this.Type)\r\n");
                    ws.Write("				{\r\n");
                ws.Write("					if(ars.relationData.isConfirmed == true)\r\n");
                ws.Write("					{\r\n");
                        ws.Write("						if((ArtifactSpriteData) destData == ars.relationData.destinationArtifactData)\r\n");
                        ws.Write("						{\r\n");
                        ws.Write("							if((ArtifactSpriteData) sourceData == ars.relationData.sourceArtifactData)\r\n");
                        ws.Write("							{return null;}\r\n");
		                ws.Write("							\r\n");
                        ws.Write("							if(this.typedOrdinal)\r\n");
                        ws.Write("							{\r\n");
                        ws.Write("								if(((ArtifactSpriteData) sourceData).artifact.Type == ars.relationData.sourceArtifactData.artifact.Type)\r\n");
                        ws.Write("								{\r\n");
                        ws.Write("									destOrdinal++;\r\n");
                        ws.Write("								}\r\n");
                        ws.Write("							}\r\n");
                        ws.Write("							else\r\n");
                        ws.Write("							{destOrdinal++;}\r\n");
		                
                        ws.Write("\r\n");
                        ws.Write("						}\r\n");
                        ws.Write("					}\r\n");
                        ws.Write("				}\r\n");
                ws.Write("			}\r\n");

                ws.Write("\r\n");

				// The two ordinal words are joined into the cardinality. For example, sord "One"
				// and dord "Many" give "OneToMany", which rejects as soon as sourceOrdinal is 1 or
				// more.
				ws.Write("			ord = sord+\"To\"+dord;\r\n");
				ws.Write("			switch(ord)\r\n");
				ws.Write("			{\r\n");


                // Cardinality rules: OneToOne rejects if either end already has a counted
                // relation, ManyToOne checks only the destination, and ManyToMany never rejects.
                // Any other combined value matches no case and imposes no limit.
                ws.Write("				case \"OneToOne\":\r\n");
                ws.Write("					if(sourceOrdinal >= 1 || destOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"OneToMany\":\r\n");
                ws.Write("					if(sourceOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"ManyToOne\":\r\n");
                ws.Write("					if(destOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"ManyToMany\":\r\n");
                ws.Write("					break;\r\n");


				ws.Write("			}\r\n");
                

				ws.Write("\r\n");
				ws.Write("			// check if the rules are met\r\n");
				// Rules run last, only when a rule set is attached. The generated code wraps
				// relationData in a type named after the relation plus "Interface", so that type
				// must exist for the generated file to compile.
				ws.Write("			if(this.rules != null)\r\n");
				ws.Write("			{\r\n");
				ws.Write("				");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("Interface thisInterface = new ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("Interface((ArtifactRelationSpriteData) relationData, null);//(ArtifactSpriteData) relationPropsData);\r\n				if(!this.rules.IsCreationLegal(thisInterface))\r\n					return null;\r\n			}\r\n");



				ws.Write("\r\n");
				ws.Write("\r\n");
				// Reaching this point means every check passed, and the relation's Type string is
				// returned as the acceptance value.
				ws.Write("			return this.Type;\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				
				// Closing ends this relation's file before the next iteration opens a new
				// workspace.
				ws.Close();

			}



		}

		#endregion


		/// <summary>
		/// Produces exactly the same class text as Run, relation by relation, but into a single
		/// EXEWorkSpace that starts a new named unit for each relation. Unlike Run, it catches any
		/// exception and reports it through the returned list instead of throwing.
		/// </summary>
		public ArrayList RunExe()
		{

			
			// One workspace instance serves every relation, and its OutputCode is returned only
			// after the loop completes without an exception.
			EXEWorkSpace ws = new EXEWorkSpace();
			

			try
			{

            for (int k = 0; k < SysDic.Relations.Count; k++)
			{


                // Starts a unit named after the relation, matching the file name Run would create,
                // but without any folder path.
                ws.StartNewWorkSpace(SysDic.Relations[k].Name + ".cs");
               
				ws.Write("\r\n");
				ws.Write("using System;\r\n");
				ws.Write("using System.Data;\r\n");
				ws.Write("using System.Drawing;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("using SpritesLibrary;\r\n");
				ws.Write("\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	/// <summary>\r\n");
				ws.Write("	/// Summary description for ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("\r\n	/// </summary>\r\n");
				ws.Write("	///\r\n");
				ws.Write("\r\n");
				ws.Write("	[Serializable]\r\n");
				ws.Write("	public class ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write(": FactoryRelation\r\n");
				ws.Write("	{\r\n");
				ws.Write("\r\n	        public override string Type\r\n");
				ws.Write("		{\r\n			get\r\n			{\r\n	                	return \"");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("\";\r\n			}\r\n");
				ws.Write("\r\n		}\r\n");
				ws.Write("\r\n		public ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

                ws.Write("()\r\n");
				ws.Write("		{\r\n");
                
                
                // As in Run, the booleans are lowered to C# literals and the direction text
                // becomes an AllowedDirections member name.
                ws.Write("\r\n			this.hasOrdinal = ");
                ws.EvaluateWrite(SysDic.Relations[k].HasOrdinal.ToString().ToLower());

				ws.Write(";\r\n			this.typedOrdinal = ");
                ws.EvaluateWrite(SysDic.Relations[k].TypedOrdinal.ToString().ToLower());

				ws.Write(";\r\n			this.allowedDirections = AllowedDirections.");
                ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections);

				// Colour bytes are written as decimal strings that the generated code parses back
				// with Convert.ToInt32.
				ws.Write(";\r\n			int A = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.A.ToString());

				ws.Write("\");\r\n			int R = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.R.ToString());

				ws.Write("\");\r\n			int G = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.G.ToString());

				ws.Write("\");\r\n			int B = Convert.ToInt32(\"");
                ws.EvaluateWrite(SysDic.Relations[k].Color.B.ToString());

				ws.Write("\");\r\n			Color color = Color.FromArgb(A,R,G,B);\r\n			this.artifactRelationBackColor = color;\r\n");
               
				ws.Write("\r\n");

			
				// The same single-declaration rule for dr applies: user rows, then the ordinal
				// block, then the direction block, whichever comes first declares it.
				if ( SysDic.Relations[k].RelationUserProps.Rows.Count > 0)
				{
					ws.Write("\r\n			DataRow dr;\r\n");
				}

				foreach(DataRow drrel in SysDic.Relations[k].RelationUserProps.Rows)
				{

					ws.Write("\r\n			dr = relationProps.NewRow();\r\n");									
			

					for(int j=0; j<SysDic.Relations[k].RelationUserProps.Columns.Count; j++)
					{
						ws.Write("\r\n			dr[");
                        ws.EvaluateWrite(j);

						ws.Write("] = \"");
                        // Backslashes are escaped before quotes so each cell becomes a valid C#
                        // string literal.
                        ws.EvaluateWrite(Convert.ToString(drrel[j]).Replace("\\", "\\\\").Replace("\"", "\\\""));

						ws.Write("\";\r\n");
					}

					ws.Write("\r\n			relationProps.Rows.Add(dr);\r\n");
				
				}

			


				ws.Write("\r\n\r\n");


				bool Ordinal_add_to_RelationProps=false;

				// The fixed Ordinal row is appended only when HasOrdinal is true, and its flag
				// tells the direction block that dr already exists.
				if(SysDic.Relations[k].HasOrdinal == true)
				{
					Ordinal_add_to_RelationProps=true;

					if ( SysDic.Relations[k].RelationUserProps.Rows.Count == 0)
					{
						ws.Write("\r\n			DataRow dr;\r\n");
					}
				
				
					ws.Write("\r\n			dr = relationProps.NewRow();\r\n");
					ws.Write("			dr[0] = \"Ordinal\";\r\n"); 
					ws.Write("			dr[1] = \"Enum\";\r\n"); 
					ws.Write("			dr[2] = \"Ordinary\";\r\n"); 
					ws.Write("			dr[3] = \"OneToOne;OneToMane;ManyToOne;ManyToMany\";\r\n"); 
					ws.Write("			dr[4] = \"OneToOne\";\r\n"); 
					ws.Write("			dr[5] = \"SL\";\r\n"); 
					ws.Write("			relationProps.Rows.Add(dr);\r\n");
				}



				// Only values other than the four plain ones add a Direction row, with underscores
				// turned into semicolon-separated choices and the first part as the initial
				// choice.
				switch (SysDic.Relations[k].AllowedDirections)
				{
                
					case "Source":
					{
						break;
					}
					case "Destination":
					{		
                        break;
					}
					case "Both":
					{						
						break;
					}
					case "None":
					{
						break;
					}
					
					default:
					{
						if ( (SysDic.Relations[k].RelationUserProps.Rows.Count == 0) && (Ordinal_add_to_RelationProps==false))
						{
							ws.Write("\r\n			DataRow dr;\r\n");
						}
					
					
						ws.Write("\r\n			dr = relationProps.NewRow();\r\n");
						ws.Write("			dr[0] = \"Direction\";\r\n"); 
						ws.Write("			dr[1] = \"Enum\";\r\n"); 
						ws.Write("			dr[2] = \"Ordinary\";\r\n"); 
						ws.Write("			dr[3] = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections.Replace("_", ";"));

						ws.Write("\";\r\n"); 
						ws.Write("			dr[4] = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].AllowedDirections.Replace("_", ";").Split(';')[0]);

						ws.Write("\";\r\n"); 
						ws.Write("			dr[5] = \"NONE\";\r\n"); 
						ws.Write("			relationProps.Rows.Add(dr);\r\n");
						break;
					}
				}


				ws.Write("\r\n\r\n");

				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("\r\n");
				// The generated IsCreationLegal follows the same order as in Run: same-object
				// check, source type, destination type, counting of existing relations,
				// cardinality, then rules.
				ws.Write("		public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			string sord=\"\";\r\n");
				ws.Write("			string dord=\"\";\r\n");
				ws.Write("			string ord=\"\";\r\n");
				ws.Write("\r\n");
				ws.Write("			if(sourceData == destData)\r\n");
				ws.Write("			{return null;}\r\n");
				ws.Write("\r\n");
                ws.Write("\r\n");
                ws.Write("			// check if the source is supported\r\n");
                ws.Write("			switch(((ArtifactSpriteData)sourceData).artifact.Type)\r\n");
                ws.Write("			{\r\n");

				// As in Run, Supports entries with Direction "Destination" feed the source switch
				// and those with "Source" feed the destination switch, while BiSupports entries
				// feed both.
				for(int j=0;j<SysDic.Relations[k].Supports.Count; j++)
				{
					if(SysDic.Relations[k].Supports[j].Direction == "Destination" )
					{
						ws.Write("\r\n					case \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\":\r\n");
						ws.Write("						this.sourceArtifactType = \"CaltaVio.");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\";\r\n");
						ws.Write("						sord = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].Ordinal);
						ws.Write("\";\r\n");
						ws.Write("						break;\r\n");
					}
				}

				for(int j=0;j<SysDic.Relations[k].BiSupports.Count; j++)
				{

					ws.Write("\r\n					case \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");

					if(SysDic.Relations[k].BiSupports[j].IsConservative == true)
					{
						ws.Write("\r\n						if(((ArtifactSpriteData)sourceData).artifact.Type != ((ArtifactSpriteData)destData).artifact.Type)\r\n");
						ws.Write("						{return null;}\r\n");
					}

					ws.Write("\r\n						this.sourceArtifactType = \"CaltaVio.");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\";\r\n");
					ws.Write("						sord = \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceOrdinal);
					ws.Write("\";\r\n");
					ws.Write("						break;\r\n");
				}

				ws.Write("\r\n					default:\r\n");
				ws.Write("						return null;\r\n");
				ws.Write("			}\r\n");

                ws.Write("\r\n");
                ws.Write("			// check if the destination is supported\r\n");
                ws.Write("			switch(((ArtifactSpriteData)destData).artifact.Type)\r\n");
                ws.Write("			{\r\n");
				for(int j=0;j<SysDic.Relations[k].Supports.Count; j++)
				{
					if(SysDic.Relations[k].Supports[j].Direction == "Source" )
					{
						ws.Write("\r\n					case \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\":\r\n");
						ws.Write("						this.destArtifactType = \"CaltaVio.");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].SourceArtifact.Name);
						ws.Write("\";\r\n");
						ws.Write("						dord = \"");
                        ws.EvaluateWrite(SysDic.Relations[k].Supports[j].Ordinal);
						ws.Write("\";\r\n");
						ws.Write("						break;\r\n");
					}
				}

				for(int j=0;j<SysDic.Relations[k].BiSupports.Count; j++)
				{

					ws.Write("\r\n					case \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\":\r\n");

					if(SysDic.Relations[k].BiSupports[j].IsConservative == true)
					{
						ws.Write("\r\n						if(((ArtifactSpriteData)sourceData).artifact.Type != ((ArtifactSpriteData)destData).artifact.Type)\r\n");
						ws.Write("						{return null;}\r\n");
					}

					ws.Write("\r\n						this.destArtifactType = \"CaltaVio.");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].SourceArtifact.Name);
					ws.Write("\";\r\n");
					ws.Write("						dord = \"");
                    ws.EvaluateWrite(SysDic.Relations[k].BiSupports[j].DestinationOrdinal);
					ws.Write("\";\r\n");
					ws.Write("						break;\r\n");
				}

				ws.Write("\r\n				default:\r\n");
				ws.Write("					return null;\r\n");
				ws.Write("			}\r\n");



                ws.Write("\r\n");
                ws.Write("			// check if the ordinal is correct\r\n");
                ws.Write("			int sourceOrdinal=0;\r\n");
                ws.Write("			int destOrdinal=0;\r\n");
                ws.Write("\r\n");
                

                ws.Write("\r\n");
                // Counting works as in Run: an identical confirmed relation rejects immediately,
                // and typedOrdinal restricts counting to relations whose other end has the same
                // type.
                ws.Write("			foreach(ArtifactRelationSprite ars in ((ArtifactSpriteData) sourceData).relations)\r\n");
                ws.Write("			{\r\n");
                    ws.Write("				if(ars.relationData.relation.Type == this.Type)\r\n");
                    ws.Write("				{\r\n");
                ws.Write("					if(ars.relationData.isConfirmed == true)\r\n");
                ws.Write("					{\r\n");
                        ws.Write("						if((ArtifactSpriteData) sourceData == ars.relationData.sourceArtifactData)\r\n");
                        ws.Write("						{\r\n");
                        ws.Write("							if((ArtifactSpriteData) destData == ars.relationData.destinationArtifactData)\r\n");
                        ws.Write("							{return null;}\r\n");
		
		                ws.Write("\r\n");
                        ws.Write("							if(this.typedOrdinal)\r\n");
                        ws.Write("							{\r\n");
                        ws.Write("								if(((ArtifactSpriteData) destData).artifact.Type == ars.relationData.destinationArtifactData.artifact.Type)\r\n");
                        ws.Write("								{\r\n");
                        ws.Write("									sourceOrdinal++;\r\n");
                        ws.Write("								}\r\n");
                        ws.Write("							}\r\n");
                        ws.Write("							else\r\n");
                        ws.Write("							{sourceOrdinal++;}\r\n");
		                
                        ws.Write("\r\n");
                        ws.Write("						}\r\n");
                        ws.Write("					}\r\n");
                        ws.Write("				}\r\n");
                ws.Write("			}\r\n");

                ws.Write("\r\n");
                ws.Write("			foreach(ArtifactRelationSprite ars in ((ArtifactSpriteData) destData).relations)\r\n");
                ws.Write("			{\r\n");
                    ws.Write("				if(ars.relationData.relation.Type == this.Type)\r\n");
                    ws.Write("				{\r\n");
                ws.Write("					if(ars.relationData.isConfirmed == true)\r\n");
                ws.Write("					{\r\n");
                        ws.Write("						if((ArtifactSpriteData) destData == ars.relationData.destinationArtifactData)\r\n");
                        ws.Write("						{\r\n");
                        ws.Write("							if((ArtifactSpriteData) sourceData == ars.relationData.sourceArtifactData)\r\n");
                        ws.Write("							{return null;}\r\n");
		                ws.Write("							\r\n");
                        ws.Write("							if(this.typedOrdinal)\r\n");
                        ws.Write("							{\r\n");
                        ws.Write("								if(((ArtifactSpriteData) sourceData).artifact.Type == ars.relationData.sourceArtifactData.artifact.Type)\r\n");
                        ws.Write("								{\r\n");
                        ws.Write("									destOrdinal++;\r\n");
                        ws.Write("								}\r\n");
                        ws.Write("							}\r\n");
                        ws.Write("							else\r\n");
                        ws.Write("							{destOrdinal++;}\r\n");
		                
                        ws.Write("\r\n");
                        ws.Write("						}\r\n");
                        ws.Write("					}\r\n");
                        ws.Write("				}\r\n");
                ws.Write("			}\r\n");

                ws.Write("\r\n");

				// Cardinality is the two ordinal words joined with "To", checked against the
				// counts gathered above.
				ws.Write("			ord = sord+\"To\"+dord;\r\n");
				ws.Write("			switch(ord)\r\n");
				ws.Write("			{\r\n");


                ws.Write("				case \"OneToOne\":\r\n");
                ws.Write("					if(sourceOrdinal >= 1 || destOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"OneToMany\":\r\n");
                ws.Write("					if(sourceOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"ManyToOne\":\r\n");
                ws.Write("					if(destOrdinal >= 1)\r\n");
                ws.Write("						return null;\r\n");
                ws.Write("					break;\r\n");

                ws.Write("				case \"ManyToMany\":\r\n");
                ws.Write("					break;\r\n");


				ws.Write("			}\r\n");
                

				ws.Write("\r\n");
				ws.Write("			// check if the rules are met\r\n");
				ws.Write("			if(this.rules != null)\r\n");
				ws.Write("			{\r\n");
				ws.Write("				");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("Interface thisInterface = new ");
                ws.EvaluateWrite(SysDic.Relations[k].Name);

				ws.Write("Interface((ArtifactRelationSpriteData) relationData, null);//(ArtifactSpriteData) relationPropsData);\r\n				if(!this.rules.IsCreationLegal(thisInterface))\r\n					return null;\r\n			}\r\n");



				ws.Write("\r\n");
				ws.Write("\r\n");
				ws.Write("			return this.Type;\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				
				// Closing ends this relation's unit in the shared workspace before the next one
				// starts.
				ws.Close();

			}

			}
			catch (Exception ex)
			{
				// On any exception the partial output is discarded and a list is returned instead.
				// It holds a marker string, then the message, then the stack trace, and callers
				// can tell it apart from generated code by that first element.
				ArrayList errorInfo = new ArrayList();
				errorInfo.Add("#$* Exception Occured *$#");
				errorInfo.Add(ex.Message);
				errorInfo.Add(ex.StackTrace);
				return errorInfo;
			}


            // Reached only when every relation was generated, and returns whatever the workspace
            // collected across all the units.
            return ws.OutputCode;

		}

	}
}
