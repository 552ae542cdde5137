/*
 * Generates C# source for one typed collection class per artifact in a system dictionary, which
 * each constructor builds up front from the tree view and settings it is given. For every artifact
 * the emitted file holds a CollectionBase subclass with Add, an indexer, Contains, Sort and one
 * SortBy method per sortable user property. After that class come namespace-level comparer
 * classes: one per sortable property and one that orders by Name. Run writes each file to a folder
 * on disk. RunExe builds the same text in an EXEWorkSpace and returns its OutputCode, or a
 * three-item error list if anything throws.
 */
using System;
using System.Collections;

using CodeModifierLib;
using CaltaVio;

using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace CMLTemplates
{
    /// <summary>
    /// Both generators read only SysDic, so whichever constructor is used must have filled it
    /// before Run or RunExe is called.
    /// </summary>
    public class CMLArtifactCollectionTemplate
    {
        /// <summary>
        /// Artifact dictionary returned by FactorySystemDictionary.GetSysDic. Its Artifacts list
        /// sets how many files are generated, and each artifact's Name and ArtifactUserProps rows
        /// supply every name that is spliced into the output.
        /// </summary>
        private CaltaVio.SystemDic SysDic;
        /// <summary>
        /// Constructor inputs, stored alongside the dictionary built from them. Generation itself
        /// never reads them again.
        /// </summary>
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        /// <summary>
        /// Builds the dictionary from the tree view and factory settings alone.
        /// </summary>
        public CMLArtifactCollectionTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary sd = new FactorySystemDictionary();
            SysDic = sd.GetSysDic(treeView, factorySettingsData);
        }

        /// <summary>
        /// Also passes template settings and a progress form to GetSysDic, so the dictionary is
        /// built with that extra context.
        /// </summary>
        public CMLArtifactCollectionTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary sd = new FactorySystemDictionary();
            SysDic = sd.GetSysDic(treeView, factorySettingsData, templateSettingsData, (ProgressForms.ProgressFrm2)progreesFrm);
        }
        /// <summary>
        /// Fullest overload, which additionally hands project info and executor settings to
        /// GetSysDic. The generators behave the same whichever overload built SysDic.
        /// </summary>
        public CMLArtifactCollectionTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary sd = new FactorySystemDictionary();
            SysDic = sd.GetSysDic(treeView, factorySettingsData, templateSettingsData, (ProgressForms.ProgressFrm2)progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Writes one .cs file per artifact into the given folder, appending the backslash
        /// separator itself. Exceptions are not caught here; they reach the caller.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            // The separator is added unconditionally, so the caller passes the folder without a
            // trailing backslash; "out" plus artifact "Order" gives out\OrderCollection.cs.
            generation_path_to_go = generation_path_to_go + @"\";
            WorkSpace ws;
            int cdi;
            // An empty Artifacts list produces no files and no error.
            for (cdi = 0; cdi < SysDic.Artifacts.Count; cdi++)
            {

                // The file is named after the artifact plus "Collection.cs". A fresh WorkSpace is
                // opened per artifact and closed at the end of the iteration.
                ws = new WorkSpace(generation_path_to_go + SysDic.Artifacts[cdi].Name + "Collection.cs");


                // Fixed header: using directives for System and System.Collections, then the
                // CaltaVio namespace the generated types live in.
                ws.Write("\r\n");
                ws.Write("using System;\r\n");
                ws.Write("using System.Collections;\r\n");
                ws.Write("\r\n");
                ws.Write("namespace CaltaVio\r\n");
                ws.Write("{\r\n");
                ws.Write("\t/// <summary>\r\n");
                ws.Write("\t/// Summary description for ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Collection.\r\n");
                ws.Write("\t/// </summary>\r\n");
                // The collection derives from CollectionBase, so the generated members rely on its
                // List and InnerList and on its Count.
                ws.Write("\tpublic class ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Collection : CollectionBase\r\n");
                ws.Write("\t{\r\n");
                ws.Write("\t\tpublic ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Collection()\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\r\n");
                // The artifact name is used both as the type prefix and as the parameter name; for
                // "Order" this emits Add(OrderInterface Order) { List.Add(Order); }.
                ws.Write("\t\tpublic void Add(");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write(")\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\tList.Add(");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write(");\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\r\n");
                ws.Write("\t\tpublic void Remove(int index)\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\r\n");
                // The indexer only has a getter and casts the stored object back to the artifact's
                // Interface type, so an item of another type would fail the cast at read time.
                ws.Write("\t\tpublic ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface this[int index]\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\tget\r\n");
                ws.Write("\t\t\t{\r\n");
                ws.Write("\t\t\t\treturn (");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface) List[index];\r\n");
                ws.Write("\t\t\t}\r\n");
                ws.Write("\t\t}\r\n");
                ws.Write("\r\n");
                // The emitted Contains scans every item and calls Equals on it, so it costs time
                // linear in Count and uses whatever equality the stored objects define.
                ws.Write("\t\tpublic bool Contains(");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write(")\r\n");
                ws.Write("\t\t{\r\n");
                ws.Write("\t\t\tfor (int i = 0 ; i < this.Count ; i++)\r\n");
                ws.Write("\t\t\t{\r\n");
                ws.Write("\t\t\t\tif (this[i].Equals(");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("))\r\n");
                ws.Write("\t\t\t\t\treturn true;\r\n");
                ws.Write("\t\t\t}\r\n");
                ws.Write("\t\t\treturn false;\r\n");
                ws.Write("\r\n");
                ws.Write("\t\t}\r\n");
                // Sort depends on the AscendingNameSorter class that is emitted unconditionally
                // near the end of the file, so this call always has a matching comparer.
                ws.Write("\t\t public void Sort()\r\n");
                ws.Write("        {\r\n");
                ws.Write("            IComparer NameSorter = new ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("AscendingNameSorter();\r\n");
                ws.Write("            InnerList.Sort(NameSorter);\r\n");
                ws.Write("        }\r\n");
                int i = 0;
                // First pass over user properties: it emits one SortBy method per property whose
                // type is not excluded.
                for (; i < (SysDic.Artifacts[cdi].ArtifactUserProps.Rows.Count); i++)
                {
                    // Column 1 holds the property's type string, compared with case-sensitive
                    // string equality, so "image" in lower case is not excluded. This exclusion
                    // list must match the one in the second pass, because each SortBy method names
                    // a sorter class that only the second pass creates.
                    if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Image" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Media" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "FolderPath" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Enum" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Color" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "DiagramLink")
                    {
                        ws.Write("\r\n\t\t\r\n");
                        ws.Write("\t\t public void SortBy");
                        // Column 0 supplies the property name; for artifact "Order" and property
                        // "Total" this emits SortByTotal() using OrderAscendingTotalSorter.
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][0]);
                        ws.Write("()\r\n");
                        ws.Write("        {\r\n");
                        ws.Write("            IComparer Sorter = new ");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Ascending");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][0]);
                        ws.Write("Sorter();\r\n");
                        ws.Write("            InnerList.Sort(Sorter);\r\n");
                        ws.Write("        }\r\n");

                    }
                }
                // Closes the collection class before the sorters are written, so the comparer
                // classes become siblings in the namespace rather than nested types.
                ws.Write("\r\n       \r\n");
                ws.Write("\t}\r\n");

                int j = 0;
                // Second pass over the same rows, in the same order. It emits the comparer class
                // that each SortBy method from the first pass refers to.
                for (; j < (SysDic.Artifacts[cdi].ArtifactUserProps.Rows.Count); j++)
                {
                    // Integer, BigInteger and SmallInteger properties get a comparer built from
                    // the > and < operators instead of IComparable. With p1.Total = 5 and p2.Total
                    // = 3 it returns 1, with 3 and 5 it returns -1, and with equal values it
                    // returns 0.
                    if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "Integer" || SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "BigInteger" || SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "SmallInteger")
                    {
                        ws.Write("\r\n\tpublic class ");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Ascending");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write("Sorter : IComparer\r\n");
                        ws.Write("\t\t{\r\n");
                        ws.Write("\t\t\tpublic int Compare(Object x, Object y)\r\n");
                        ws.Write("\t\t\t{\r\n");
                        ws.Write("\t\t\t\t");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface p1 = (");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface)x;\r\n");
                        ws.Write("\t\t\t\t");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface p2 = (");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface)y;\r\n");
                        ws.Write("\t\t\t\t\r\n");
                        ws.Write("                if (p1.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(" > p2.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(")\r\n");
                        ws.Write("                  return 1;\r\n");
                        ws.Write("                 \r\n");
                        ws.Write("                if (p1.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(" < p2.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(")\r\n");
                        ws.Write("                  return -1;\r\n");
                        ws.Write("                 \r\n");
                        ws.Write("\t\t\t\treturn 0;\r\n");
                        ws.Write("\t\t\t}\r\n");
                        ws.Write("\t\t}\r\n");
                    }
                    else if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Image" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Media" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "FolderPath" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Enum" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Color" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "DiagramLink")
                    {
                        // Any other type not in the exclusion list gets a comparer that casts both
                        // property values to IComparable and returns ic1.CompareTo(ic2). At run
                        // time this needs a property type that implements IComparable, and a null
                        // first value would throw when CompareTo is called on it.
                        ws.Write("\r\n\tpublic class ");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Ascending");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write("Sorter : IComparer\r\n");
                        ws.Write("    {\r\n");
                        ws.Write("        public int Compare(Object x, Object y)\r\n");
                        ws.Write("        {\r\n");
                        ws.Write("            ");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface p1 = (");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface)x;\r\n");
                        // The property value is read through the Interface cast, so the generated
                        // code compiles only if the Interface type exposes a property with exactly
                        // the name taken from column 0.
                        ws.Write("            IComparable ic1 = (IComparable)p1.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(";\r\n");
                        ws.Write("\r\n");
                        ws.Write("            ");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface p2 = (");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                        ws.Write("Interface)y;\r\n");
                        ws.Write("            IComparable ic2 = (IComparable)p2.");
                        ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                        ws.Write(";\r\n");
                        ws.Write("\r\n");
                        ws.Write("            return ic1.CompareTo(ic2);\r\n");
                        ws.Write("        }\r\n");
                        ws.Write("    }\r\n");
                    }
                }
                // Emitted for every artifact regardless of its properties. It orders by the Name
                // property through IComparable and backs the generated Sort method.
                ws.Write("\r\n  public class ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("AscendingNameSorter : IComparer\r\n");
                ws.Write("    {\r\n");
                ws.Write("        public int Compare(Object x, Object y)\r\n");
                ws.Write("        {\r\n");
                ws.Write("            ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface p1 = (");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface)x;\r\n");
                ws.Write("            IComparable ic1 = (IComparable)p1.Name;\r\n");
                ws.Write("\r\n");
                ws.Write("            ");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface p2 = (");
                ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                ws.Write("Interface)y;\r\n");
                ws.Write("            IComparable ic2 = (IComparable)p2.Name;\r\n");
                ws.Write("\r\n");
                ws.Write("            return ic1.CompareTo(ic2);\r\n");
                ws.Write("        }\r\n");
                ws.Write("    }\r\n");
                // Closes the CaltaVio namespace; together with the class brace written earlier,
                // the braces in the file balance.
                ws.Write("}\r\n");
                // Ends this artifact's file before the loop opens the next WorkSpace.
                ws.Close();

            }
        }
        /// <summary>
        /// Produces the same generated text as Run, but collects it in an EXEWorkSpace instead of
        /// writing to a caller-given folder. On success it returns that workspace's OutputCode; on
        /// any exception it returns a different three-element list.
        /// </summary>
        public ArrayList RunExe()
        {
            // One EXEWorkSpace serves all artifacts and is created outside the try, so only
            // failures during generation are turned into the error list.
            EXEWorkSpace ws = new EXEWorkSpace();
            try
            {
                int cdi;
                for (cdi = 0; cdi < SysDic.Artifacts.Count; cdi++)
                {

                    // Each artifact starts a new workspace entry named only by file name, with no
                    // folder prefix as Run adds.
                    ws.StartNewWorkSpace(SysDic.Artifacts[cdi].Name + "Collection.cs");
                    ws.Write("\r\n");
                    ws.Write("using System;\r\n");
                    ws.Write("using System.Collections;\r\n");
                    ws.Write("\r\n");
                    ws.Write("namespace CaltaVio\r\n");
                    ws.Write("{\r\n");
                    ws.Write("\t/// <summary>\r\n");
                    ws.Write("\t/// Summary description for ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Collection.\r\n");
                    ws.Write("\t/// </summary>\r\n");
                    ws.Write("\tpublic class ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Collection : CollectionBase\r\n");
                    ws.Write("\t{\r\n");
                    ws.Write("\t\tpublic ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Collection()\r\n");
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\tpublic void Add(");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write(")\r\n");
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t\tList.Add(");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write(");\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\tpublic void Remove(int index)\r\n");
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\tpublic ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface this[int index]\r\n");
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t\tget\r\n");
                    ws.Write("\t\t\t{\r\n");
                    ws.Write("\t\t\t\treturn (");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface) List[index];\r\n");
                    ws.Write("\t\t\t}\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\tpublic bool Contains(");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write(")\r\n");
                    ws.Write("\t\t{\r\n");
                    ws.Write("\t\t\tfor (int i = 0 ; i < this.Count ; i++)\r\n");
                    ws.Write("\t\t\t{\r\n");
                    ws.Write("\t\t\t\tif (this[i].Equals(");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("))\r\n");
                    ws.Write("\t\t\t\t\treturn true;\r\n");
                    ws.Write("\t\t\t}\r\n");
                    ws.Write("\t\t\treturn false;\r\n");
                    ws.Write("\r\n");
                    ws.Write("\t\t}\r\n");
                    ws.Write("\t\t public void Sort()\r\n");
                    ws.Write("        {\r\n");
                    ws.Write("            IComparer NameSorter = new ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("AscendingNameSorter();\r\n");
                    ws.Write("            InnerList.Sort(NameSorter);\r\n");
                    ws.Write("        }\r\n");
                    int i = 0;
                    for (; i < (SysDic.Artifacts[cdi].ArtifactUserProps.Rows.Count); i++)
                    {
                        // Same six excluded types as the comparer pass below, keeping every
                        // emitted SortBy method paired with a sorter class.
                        if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Image" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Media" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "FolderPath" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Enum" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "Color" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][1].ToString() != "DiagramLink")
                        {
                            ws.Write("\r\n\t\t\r\n");
                            ws.Write("\t\t public void SortBy");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][0]);
                            ws.Write("()\r\n");
                            ws.Write("        {\r\n");
                            ws.Write("            IComparer Sorter = new ");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Ascending");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[i][0]);
                            ws.Write("Sorter();\r\n");
                            ws.Write("            InnerList.Sort(Sorter);\r\n");
                            ws.Write("        }\r\n");

                        }
                    }
                    ws.Write("\r\n       \r\n");
                    ws.Write("\t}\r\n");

                    int j = 0;
                    for (; j < (SysDic.Artifacts[cdi].ArtifactUserProps.Rows.Count); j++)
                    {
                        // Integer-family properties get the operator-based comparer; the branch
                        // that follows gives the remaining non-excluded types the IComparable
                        // comparer.
                        if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "Integer" || SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "BigInteger" || SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() == "SmallInteger")
                        {
                            ws.Write("\r\n\tpublic class ");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Ascending");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write("Sorter : IComparer\r\n");
                            ws.Write("\t\t{\r\n");
                            ws.Write("\t\t\tpublic int Compare(Object x, Object y)\r\n");
                            ws.Write("\t\t\t{\r\n");
                            ws.Write("\t\t\t\t");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface p1 = (");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface)x;\r\n");
                            ws.Write("\t\t\t\t");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface p2 = (");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface)y;\r\n");
                            ws.Write("\t\t\t\t\r\n");
                            ws.Write("                if (p1.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(" > p2.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(")\r\n");
                            ws.Write("                  return 1;\r\n");
                            ws.Write("                 \r\n");
                            ws.Write("                if (p1.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(" < p2.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(")\r\n");
                            ws.Write("                  return -1;\r\n");
                            ws.Write("                 \r\n");
                            ws.Write("\t\t\t\treturn 0;\r\n");
                            ws.Write("\t\t\t}\r\n");
                            ws.Write("\t\t}\r\n");
                        }
                        else if (SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Image" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Media" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "FolderPath" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Enum" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "Color" && SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][1].ToString() != "DiagramLink")
                        {
                            ws.Write("\r\n\tpublic class ");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Ascending");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write("Sorter : IComparer\r\n");
                            ws.Write("    {\r\n");
                            ws.Write("        public int Compare(Object x, Object y)\r\n");
                            ws.Write("        {\r\n");
                            ws.Write("            ");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface p1 = (");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface)x;\r\n");
                            ws.Write("            IComparable ic1 = (IComparable)p1.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(";\r\n");
                            ws.Write("\r\n");
                            ws.Write("            ");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface p2 = (");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                            ws.Write("Interface)y;\r\n");
                            ws.Write("            IComparable ic2 = (IComparable)p2.");
                            ws.EvaluateWrite(SysDic.Artifacts[cdi].ArtifactUserProps.Rows[j][0]);
                            ws.Write(";\r\n");
                            ws.Write("\r\n");
                            ws.Write("            return ic1.CompareTo(ic2);\r\n");
                            ws.Write("        }\r\n");
                            ws.Write("    }\r\n");
                        }
                    }
                    ws.Write("\r\n  public class ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("AscendingNameSorter : IComparer\r\n");
                    ws.Write("    {\r\n");
                    ws.Write("        public int Compare(Object x, Object y)\r\n");
                    ws.Write("        {\r\n");
                    ws.Write("            ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface p1 = (");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface)x;\r\n");
                    ws.Write("            IComparable ic1 = (IComparable)p1.Name;\r\n");
                    ws.Write("\r\n");
                    ws.Write("            ");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface p2 = (");
                    ws.EvaluateWrite(SysDic.Artifacts[cdi].Name);
                    ws.Write("Interface)y;\r\n");
                    ws.Write("            IComparable ic2 = (IComparable)p2.Name;\r\n");
                    ws.Write("\r\n");
                    ws.Write("            return ic1.CompareTo(ic2);\r\n");
                    ws.Write("        }\r\n");
                    ws.Write("    }\r\n");
                    ws.Write("}\r\n");
                    // Closes the current artifact's entry before StartNewWorkSpace begins the next
                    // one.
                    ws.Close();

                }
            }
            catch (Exception ex)
            {
                // The first element is a fixed marker string, followed by the exception message
                // and stack trace, so a caller can recognise a failure by that first item.
                // Whatever output had been generated before the exception is not returned.
                ArrayList ar = new ArrayList();
                ar.Add("#$* Exception Occured *$#");
                ar.Add(ex.Message);
                ar.Add(ex.StackTrace);
                return ar;
            }
            // Reached only when every artifact was generated without an exception.
            return ws.OutputCode;
        }
    }
}
