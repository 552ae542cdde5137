/*
 * Generates the DalrorenFileInterface class, whose constructor gathers the sprites of a
 * ContainerSprite into one typed collection per artifact name and per relation name held in a
 * SystemDic. The constructors build that dictionary from the tree view and settings, and Run or
 * RunExe pass WriteFile two delegates bound to their own workspace. WriteFile is the one place
 * that produces text: literal fragments go through the write delegate and each name goes through
 * the evaluate delegate. The generated file holds, in order, the fields, the constructor, a Name
 * property and one read-only property per collection.
 */
using System;
using System.Collections;
using ProgressForms;
using CaltaVio;

namespace CMLTemplates
{
    /// <summary>
    /// Writes the DalrorenFileInterface source file.
    /// </summary>
    public class CMLDalrorenFileInterfaceTemplate
    {
        private SystemDic SysDic;
        private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;

        public CMLDalrorenFileInterfaceTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData);
        }

        public CMLDalrorenFileInterfaceTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        public CMLDalrorenFileInterfaceTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            FactorySystemDictionary dictionary = new FactorySystemDictionary();
            SysDic = dictionary.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        /// <summary>
        /// Exceptions from the workspace or from WriteFile propagate to the caller; only RunExe
        /// converts them into a list.
        /// </summary>
        public void Run(string generation_path_to_go)
        {
            generation_path_to_go += "\\";
            CodeModifierLib.WorkSpace workSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + "DalrorenFileInterface.cs");
            // The lambdas capture this local workspace, so literal text and evaluated names land
            // in the file in the exact order WriteFile calls them.
            WriteFile(s => workSpace.Write(s), o => workSpace.EvaluateWrite(o));
            workSpace.Close();
        }

        /// <summary>
        /// Returns OutputCode on success. On any exception, including one thrown while WriteFile
        /// reads SysDic, it returns a three-item list of a marker string, the message and the stack
        /// trace.
        /// </summary>
        public ArrayList RunExe()
        {
            CodeModifierLib.EXEWorkSpace workSpace = new CodeModifierLib.EXEWorkSpace();
            try
            {
                workSpace.StartNewWorkSpace("DalrorenFileInterface.cs");
                WriteFile(s => workSpace.Write(s), o => workSpace.EvaluateWrite(o));
                workSpace.Close();
            }
            catch (Exception ex)
            {
                ArrayList error = new ArrayList();
                error.Add("#$* Exception Occured *$#");
                error.Add(ex.Message);
                error.Add(ex.StackTrace);
                return error;
            }
            return workSpace.OutputCode;
        }

        /// <summary>
        /// Text and names must be emitted strictly in sequence, because each name is passed between
        /// two literal fragments. For an artifact whose name evaluates to Order, the first loop
        /// yields the line OrderCollection  _Orders;. The same underscore prefix and s suffix
        /// appear in the fields, in the constructor assignments and in WriteCollectionProperty, and
        /// they must stay in step or the generated class will not compile. With no artifacts and no
        /// relations, the generated constructor only stores containerData.
        /// </summary>
        private void WriteFile(Action<string> write, Action<object> evaluate)
        {
            write("using System;\r\n");
            write("using System.Collections;\r\n");
            write("using FactoriesCommon;\r\n");
            write("using System.Data;\r\n");
            write("using SpritesLibrary;\r\n");
            write("\r\n");
            write("namespace CaltaVio\r\n");
            write("{\r\n");
            write("    /// <summary>\r\n");
            write("    /// Summary description for DalrorenFileInterface.\r\n");
            write("\t/// </summary>\r\n");
            write("\tpublic class DalrorenFileInterface\r\n");
            write("\t{\r\n");
            write("              \r\n");
            write("        ContainerSprite containerData;\r\n");

            // One field is declared per artifact name, before the relation fields. A name that
            // appears in both Artifacts and Relations gives the generated class two fields with
            // the same name.
            for (int i = 0; i < SysDic.Artifacts.Count; i++)
            {
                object name = SysDic.Artifacts[i].Name;
                write("\t\t\r\n");
                write("\t\t");
                evaluate(name);
                write("Collection  _");
                evaluate(name);
                write("s;\r\n");
            }

            for (int i = 0; i < SysDic.Relations.Count; i++)
            {
                object name = SysDic.Relations[i].Name;
                write("\r\n\t\t");
                evaluate(name);
                write("Collection  _");
                evaluate(name);
                write("s;\r\n");
                write("\r\n");
            }

            write("\r\n\r\n");
            write("        public DalrorenFileInterface(ContainerSprite containerData)\r\n");
            write("\t\t{\r\n");
            write("            this.containerData = containerData;\r\n");
            write("\r\n");

            // Each artifact name gets its own pass over all container sprites, so with n sprites
            // and k artifact names the generated constructor scans n sprites k times. The
            // generated check compares the exact runtime type name, so sprites of a class derived
            // from ArtifactSprite are skipped. A matching sprite is kept only when its
            // artifactData.artifact.Type equals the name.
            for (int i = 0; i < SysDic.Artifacts.Count; i++)
            {
                object name = SysDic.Artifacts[i].Name;
                write("\r\n\t\t\t\t\r\n");
                write("             _");
                evaluate(name);
                write("s = new ");
                evaluate(name);
                write("Collection();\r\n");
                write("            foreach (Sprite  sp in this.containerData.sprites )\r\n");
                write("\t\t\t{\r\n");
                write("\t\t\tif (sp.GetType().ToString().Equals(\"SpritesLibrary.ArtifactSprite\"))\r\n");
                write("\t\t\t{\r\n");
                write("\t\t\t   if(((ArtifactSprite) sp).artifactData.artifact.Type == \"");
                evaluate(name);
                write("\")\r\n");
                write("\t\t\t   {\r\n");
                write("               ");
                evaluate(name);
                write("Interface ai = new ");
                evaluate(name);
                write("Interface(((ArtifactSprite)sp).artifactData );\r\n");
                write("\t\t\t\t_");
                evaluate(name);
                write("s.Add(ai);\r\n");
                write("\t\t\t\t}\r\n");
                write("\t\t\t\t}\r\n");
                write("\t\t\t}\r\n");
                write("\r\n");
            }

            write("\r\n\r\n");

            // Relations follow the same pattern, but they test for ArtifactRelationSprite, read
            // Type from the sprite itself, and wrap relationData instead of artifactData.
            for (int i = 0; i < SysDic.Relations.Count; i++)
            {
                object name = SysDic.Relations[i].Name;
                write("\r\n\t\t\t\t\r\n");
                write("             _");
                evaluate(name);
                write("s = new ");
                evaluate(name);
                write("Collection();\r\n");
                write("            foreach (Sprite  ts in this.containerData.sprites )\r\n");
                write("\t\t\t{\r\n");
                write("\t\t             \r\n");
                write("\t\t\tif(ts.GetType().ToString().Equals(\"SpritesLibrary.ArtifactRelationSprite\") )\r\n");
                write("\t\t\t{\r\n");
                write("\t\t\t   if(((ArtifactRelationSprite) ts).Type == \"");
                evaluate(name);
                write("\")\r\n");
                write("\t\t\t   {\r\n");
                write("                 ");
                evaluate(name);
                write("Interface ai = new ");
                evaluate(name);
                write("Interface(((ArtifactRelationSprite)ts).relationData );\r\n");
                write("\t\t\t\t_");
                evaluate(name);
                write("s.Add(ai);\r\n");
                write("\t\t\t\t}\r\n");
                write("\t\t\t}\r\n");
                write("\t\t\t\r\n");
                write("\t\t\t}\r\n");
                write("\r\n");
            }

            write("\r\n\r\n");
            write("\r\n");
            // Closes the generated constructor. The Name property written after it forwards
            // containerData.Name.
            write("\t\t}\r\n");
            write("\t\t\t\t\r\n");
            write("\r\n");
            write("\t\tpublic string Name\r\n");
            write("\t\t{\r\n");
            write("\t\t\tget\r\n");
            write("\t\t\t{\r\n");
            write("                return containerData.Name ;\r\n");
            write("\t\t\t}\r\n");
            write("\t\t}\r\n");
            write("\t\r\n");
            write(" ");

            // Properties come out in the same artifact-then-relation order as the fields, and each
            // one returns its matching underscore field.
            for (int i = 0; i < SysDic.Artifacts.Count; i++)
                WriteCollectionProperty(write, evaluate, SysDic.Artifacts[i].Name);

            for (int i = 0; i < SysDic.Relations.Count; i++)
                WriteCollectionProperty(write, evaluate, SysDic.Relations[i].Name);

            // Closes the generated class and then its namespace.
            write("\r\n\t}\r\n");
            write("}\r\n");
        }

        /// <summary>
        /// Emits a get-only property named after the evaluated name plus s, with the name plus
        /// Collection as its type. For example, Orders of type OrderCollection returns _Orders.
        /// </summary>
        private static void WriteCollectionProperty(Action<string> write, Action<object> evaluate, object name)
        {
            write("\r\n\t\tpublic ");
            evaluate(name);
            write("Collection ");
            evaluate(name);
            write("s\r\n");
            write("\t\t{\r\n");
            write("\t\t\tget\r\n");
            write("\t\t\t{\r\n");
            write("\r\n");
            write("\t\t\t\treturn _");
            evaluate(name);
            write("s;\r\n");
            write("\t\t\t}\r\n");
            write("\t\t}\r\n");
        }
    }
}
