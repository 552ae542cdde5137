/*
 * Generates C# source text for one strongly typed collection per relation in the system
 * dictionary, together with a comparer class for each sortable user property of that relation. The
 * constructors build the dictionary once through FactorySystemDictionary, and both generators then
 * walk SysDic.Relations and each relation's RelationUserProps rows. Run writes each generated
 * class into its own file under a folder path. RunExe emits the same text into a single
 * EXEWorkSpace and returns that workspace's OutputCode, or an error list if anything throws. Both
 * generators filter property types with the same excluded labels, so every emitted SortBy method
 * has a matching sorter class.
 */
using System;
using System.Collections;
using CodeModifierLib;
using ProgressForms;
using SpritesLibrary.DrawingSurfaceControl;

namespace CMLTemplates
{
    /// <summary>
    /// An instance can run either generator any number of times, and each run reads the SysDic
    /// built by whichever constructor was used.
    /// </summary>
    public class CMLRelationCollectionTemplate
    {
        /// <summary>
        /// Model read by both generators: a Relations list whose items expose a Name and a
        /// RelationUserProps table. It is assigned only in the constructors.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        SpriteTreeView treeView;
        ArrayList[] factorySettingsData;

        /// <summary>
        /// The three constructors store the same two fields. They differ only in which GetSysDic
        /// overload they call, and they pass the extra arguments through unchanged.
        /// </summary>
        public CMLRelationCollectionTemplate(SpriteTreeView treeView , ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Adds template settings and a progress form to what the factory receives when building
        /// the dictionary.
        /// </summary>
        public CMLRelationCollectionTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        /// <summary>
        /// Also passes project information and executor settings on to the factory.
        /// </summary>
        public CMLRelationCollectionTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            this.SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes one file per relation into the given folder, building the whole class and its
        /// sorters in a single pass over that relation's property rows.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is appended without any check, so a path that already ends in a
            // backslash gets a second one.
            generation_path_to_go = generation_path_to_go + @"\";
            WorkSpace work;

            int i = 0;
            // With zero relations the loop body never runs, so no file is created.
            for (i = 0 ; i < SysDic.Relations.Count ; i++)
            {
                // The file name is the relation name plus "Collection.cs". For example, a relation
                // named Owns produces OwnsCollection.cs, which holds the class OwnsCollection.
                work = new WorkSpace(generation_path_to_go + SysDic.Relations[i].Name + "Collection.cs");
                
                // The fixed header puts the generated types in the CaltaVio namespace and imports
                // System.Collections for CollectionBase, IComparer and IComparable.
                work.Write("\r\n");
                work.Write("using System;\r\n");
                work.Write("using System.Collections;\r\n");
                work.Write("\r\n");
                work.Write("namespace CaltaVio\r\n");
                work.Write("{\r\n");
                work.Write("\t/// <summary>\r\n");
                work.Write("\t/// Summary description for ");
                // Values taken from SysDic go through EvaluateWrite, while literal template text
                // goes through Write, and the two alternate to build each line.
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection.\r\n");
                work.Write("\t/// </summary>\r\n");
                work.Write("\tpublic class ");
                // The generated class derives from CollectionBase. Its Add method, indexer and
                // Contains method are typed to the relation's "Interface" type, which is formed by
                // appending that suffix to the relation name.
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection : CollectionBase\r\n");
                work.Write("\t{\r\n");
                work.Write("\t\tpublic ");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection()\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic void Add(");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface Relation)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tList.Add(Relation);\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic void Remove(int index)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic ");
                // The generated indexer only has a getter, and it casts the stored object back to
                // the interface type.
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface this[int index]\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tget\r\n");
                work.Write("\t\t\t{\r\n");
                work.Write("\t\t\t\treturn (");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface) List[index];\r\n");
                work.Write("\t\t\t}\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                // The generated Contains method is a linear scan that relies on each item's Equals
                // and returns false for an empty collection.
                work.Write("\t\tpublic bool Contains(");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface Relation)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tfor (int i = 0 ; i < this.Count ; i++)\r\n");
                work.Write("\t\t\t{\r\n");
                work.Write("\t\t\t\tif (this[i].Equals(Relation))\r\n");
                work.Write("\t\t\t\t\treturn true;\r\n");
                work.Write("\t\t\t}\r\n");
                work.Write("\t\t\treturn false;\r\n");
                work.Write("\r\n");
                work.Write("\t\t}\r\n");
                
				        // Write explicit sort functions.
                      int p = 0;
                      // First pass over the property rows: it adds one SortBy method per sortable
                      // property inside the collection class.
                      for (p = 0 ; p < SysDic.Relations[i].RelationUserProps.Rows.Count ; p++)
                      {
                        
                        // Column 1 of a row holds a type label, and rows labelled Image, Media,
                        // FolderPath, Enum, Color or DiagramLink get no sort method. The sorter
                        // loop below must keep this same exclusion list, or a SortBy method would
                        // reference a class that is never generated.
                        if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Image" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Media" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "FolderPath" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Enum" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=    "Color" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "DiagramLink")
                        {
                            work.Write("\r\n");
                            work.Write("\t\t public void SortBy");
                            // Column 0 supplies the property name. It becomes the suffix of the
                            // method name and is later used as the member accessed on each item.
                            work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                            work.Write("()\r\n");
		                    work.Write("        {\r\n");
		                    // The sorter class name is built here as relation name + "Ascending" +
		                    // property name + "Sorter". It must match the name written in the
		                    // second loop, for example OwnsAscendingWeightSorter.
		                    work.Write("            IComparer Sorter = new ");
                            work.EvaluateWrite(SysDic.Relations[i].Name);
                            work.Write("Ascending");
                            work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                            work.Write("Sorter();\r\n");
		                    // The generated method sorts the collection's InnerList in place with
		                    // that comparer.
		                    work.Write("            InnerList.Sort(Sorter);\r\n");
		                    work.Write("        }\r\n");
		                 }
                      }
                work.Write("\r\n       \r\n");
                // This closes the collection class, so the sorter classes written next become
                // sibling classes inside the namespace rather than nested types.
                work.Write("\t}\r\n");

                
                // Any other new types created, this will be a new class too.
                for (p = 0 ; p < SysDic.Relations[i].RelationUserProps.Rows.Count ; p++)
                {
                  // The three integer labels get a comparer that compares the property values
                  // directly with > and <, with no IComparable cast.
                  if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "Integer" || SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "BigInteger" || SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "SmallInteger")
                  {
                    work.Write("\r\n");
                    work.Write("\tpublic class ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Ascending");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write("Sorter : IComparer\r\n");
    	            work.Write("\t\t{\r\n");
    	            work.Write("\t\t\tpublic int Compare(Object x, Object y)\r\n");
    	            work.Write("\t\t\t{\r\n");
    		        work.Write("\t\t\t\t");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p1 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)x;\r\n");
    		        work.Write("\t\t\t\t");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p2 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)y;\r\n");
    		        work.Write("\t\t\t\t\r\n");
                    // For example, with Weight values 7 and 3 the first test is true and Compare
                    // returns 1, so the larger value sorts later and the order is ascending.
                    work.Write("                if (p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(" > p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(")\r\n");
                    work.Write("                  return 1;\r\n");
                    work.Write("                 \r\n");
                    work.Write("                if (p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(" < p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(")\r\n");
                    work.Write("                  return -1;\r\n");
                    work.Write("                 \r\n");
    		        // This is reached only when neither value is greater than the other, so equal
    		        // values compare as 0.
    		        work.Write("\t\t\t\treturn 0;\r\n");
    	            work.Write("\t\t\t}\r\n");
                    work.Write("\t\t}\r\n");
                  }
            else
                if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=             "Image" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Media" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "FolderPath" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Enum" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Color" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=      "DiagramLink")
                {
                
                    // Every other type that passes the exclusion list gets a comparer that casts
                    // the property value to IComparable and delegates to its CompareTo.
                    work.Write("\r\n");
                    work.Write("\tpublic class ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Ascending");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write("Sorter : IComparer\r\n");
                    work.Write("    {\r\n");
                    work.Write("        public int Compare(Object x, Object y)\r\n");
                    work.Write("        {\r\n");
                    work.Write("            ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p1 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)x;\r\n");
                    // If the property value does not implement IComparable, the generated cast
                    // throws when sorting. If the value is null, the CompareTo call on ic1 fails.
                    work.Write("            IComparable ic1 = (IComparable)p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(";\r\n");
                    work.Write("\r\n");
                    work.Write("            ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p2 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)y;\r\n");
                    work.Write("            IComparable ic2 = (IComparable)p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(";\r\n");
                    work.Write("\r\n");
                    // The sign of CompareTo is returned unchanged, so this sort is also ascending.
                    work.Write("            return ic1.CompareTo(ic2);\r\n");
                    work.Write("        }\r\n");
                    work.Write("    }\r\n");
				}
                }
                // Closes the namespace opened in the header, after all the sorter classes have
                // been written.
                work.Write("\r\n\t\r\n");
                work.Write("}\r\n");
                // Each relation's file is closed before the next relation's workspace is created.
                work.Close();  
            }
        }


        /// <summary>
        /// Builds the same generated text as Run, but into memory. It returns either the workspace
        /// output or a three-element error list.
        /// </summary>
        public ArrayList RunExe()
        {
            // A single workspace is shared by every relation, and each relation starts its own
            // section inside it through StartNewWorkSpace.
            EXEWorkSpace work = new EXEWorkSpace();                     
            try
            {
            int i = 0;
            for (i = 0 ; i < SysDic.Relations.Count ; i++)
            {
                // The section gets the same name that Run uses for the file, without any folder
                // path.
                work.StartNewWorkSpace(SysDic.Relations[i].Name + "Collection.cs");
                  
                work.Write("\r\n");
                work.Write("using System;\r\n");
                work.Write("using System.Collections;\r\n");
                work.Write("\r\n");
                work.Write("namespace CaltaVio\r\n");
                work.Write("{\r\n");
                work.Write("\t/// <summary>\r\n");
                work.Write("\t/// Summary description for ");
                // From here to the end of the loop, the emitted text is identical to Run's, so a
                // change to the template has to be made in both methods.
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection.\r\n");
                work.Write("\t/// </summary>\r\n");
                work.Write("\tpublic class ");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection : CollectionBase\r\n");
                work.Write("\t{\r\n");
                work.Write("\t\tpublic ");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Collection()\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic void Add(");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface Relation)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tList.Add(Relation);\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic void Remove(int index)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic ");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface this[int index]\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tget\r\n");
                work.Write("\t\t\t{\r\n");
                work.Write("\t\t\t\treturn (");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface) List[index];\r\n");
                work.Write("\t\t\t}\r\n");
                work.Write("\t\t}\r\n");
                work.Write("\r\n");
                work.Write("\t\tpublic bool Contains(");
                work.EvaluateWrite(SysDic.Relations[i].Name);work.Write("Interface Relation)\r\n");
                work.Write("\t\t{\r\n");
                work.Write("\t\t\tfor (int i = 0 ; i < this.Count ; i++)\r\n");
                work.Write("\t\t\t{\r\n");
                work.Write("\t\t\t\tif (this[i].Equals(Relation))\r\n");
                work.Write("\t\t\t\t\treturn true;\r\n");
                work.Write("\t\t\t}\r\n");
                work.Write("\t\t\treturn false;\r\n");
                work.Write("\r\n");
                work.Write("\t\t}\r\n");
                
				        // Write explicit sort functions.
                      int p = 0;
                      // This uses the same exclusion list as the sorter loop below, which keeps
                      // SortBy methods and sorter classes paired.
                      for (p = 0 ; p < SysDic.Relations[i].RelationUserProps.Rows.Count ; p++)
                      {
                        
                        if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Image" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Media" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "FolderPath" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Enum" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=    "Color" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "DiagramLink")
                        {
                            work.Write("\r\n");
                            work.Write("\t\t public void SortBy");
                            work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                            work.Write("()\r\n");
		                    work.Write("        {\r\n");
		                    work.Write("            IComparer Sorter = new ");
                            work.EvaluateWrite(SysDic.Relations[i].Name);
                            work.Write("Ascending");
                            work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                            work.Write("Sorter();\r\n");
		                    work.Write("            InnerList.Sort(Sorter);\r\n");
		                    work.Write("        }\r\n");
		                 }
                      }
                work.Write("\r\n       \r\n");
                work.Write("\t}\r\n");

                
                // Any other new types created, this will be a new class too.
                for (p = 0 ; p < SysDic.Relations[i].RelationUserProps.Rows.Count ; p++)
                {
                  // Integer labels get direct > and < comparisons, and all other non-excluded
                  // labels use IComparable, exactly as in Run.
                  if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "Integer" || SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "BigInteger" || SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() == "SmallInteger")
                  {
                    work.Write("\r\n");
                    work.Write("\tpublic class ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Ascending");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write("Sorter : IComparer\r\n");
    	            work.Write("\t\t{\r\n");
    	            work.Write("\t\t\tpublic int Compare(Object x, Object y)\r\n");
    	            work.Write("\t\t\t{\r\n");
    		        work.Write("\t\t\t\t");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p1 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)x;\r\n");
    		        work.Write("\t\t\t\t");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p2 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)y;\r\n");
    		        work.Write("\t\t\t\t\r\n");
                    work.Write("                if (p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(" > p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(")\r\n");
                    work.Write("                  return 1;\r\n");
                    work.Write("                 \r\n");
                    work.Write("                if (p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(" < p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(")\r\n");
                    work.Write("                  return -1;\r\n");
                    work.Write("                 \r\n");
    		        work.Write("\t\t\t\treturn 0;\r\n");
    	            work.Write("\t\t\t}\r\n");
                    work.Write("\t\t}\r\n");
                  }
            else
                if (SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=             "Image" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Media" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "FolderPath" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Enum" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() != "Color" && SysDic.Relations[i].RelationUserProps.Rows[p][1].ToString() !=      "DiagramLink")
                {
                
                    work.Write("\r\n");
                    work.Write("\tpublic class ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Ascending");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write("Sorter : IComparer\r\n");
                    work.Write("    {\r\n");
                    work.Write("        public int Compare(Object x, Object y)\r\n");
                    work.Write("        {\r\n");
                    work.Write("            ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p1 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)x;\r\n");
                    work.Write("            IComparable ic1 = (IComparable)p1.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(";\r\n");
                    work.Write("\r\n");
                    work.Write("            ");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface p2 = (");
                    work.EvaluateWrite(SysDic.Relations[i].Name);
                    work.Write("Interface)y;\r\n");
                    work.Write("            IComparable ic2 = (IComparable)p2.");
                    work.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[p][0]);
                    work.Write(";\r\n");
                    work.Write("\r\n");
                    work.Write("            return ic1.CompareTo(ic2);\r\n");
                    work.Write("        }\r\n");
                    work.Write("    }\r\n");
				}
                }
                work.Write("\r\n\t\r\n");
                work.Write("}\r\n");
                // The section is closed before the next relation starts a new one in the same
                // workspace.
                work.Close();  
            }
          }catch(Exception e)
            {
                // The first element is a fixed marker string, followed by the message and the
                // stack trace, so callers can tell this list apart from generated output. Any
                // output already produced for earlier relations is not returned in this case.
                ArrayList errors = new ArrayList();
                errors.Add("#$* Exception Occured *$#");
                errors.Add(e.Message);
                errors.Add(e.StackTrace);
                return errors;
            }
          // Returned only when every relation was generated without an exception.
          return work.OutputCode;
        } 
    }
}
