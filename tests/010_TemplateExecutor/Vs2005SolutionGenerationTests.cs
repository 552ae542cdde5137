using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Tests.Executors;
using Xunit;

namespace Tests.Vs2005SolutionGeneration
{
    public class Vs2005SolutionGenerationTests
    {
        private static readonly string Templates = Path.Combine(ExecutorHost.Root, "010_TemplateExecutor", "TemplateData");
        private const string Form1 = "using System;\r\nnamespace Shop\r\n{\r\n\tpublic class Form1\r\n\t{\r\n\t\tint a;\r\n\t}\r\n}\r\n";

        /// <summary>
        /// Name and text pairs for the four sections; only Form1.cs varies between runs.
        /// </summary>
        private static ArrayList Code(string form1 = Form1)
        {
            return ExecutorHost.Code("Form1.cs", form1,
                "BLOrders.cs", "namespace Shop { public class BLOrders {} }\r\n",
                "Resources.resx", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root />\r\n",
                "Resources.Designer.cs", "namespace Shop.Properties { class Resources {} }\r\n");
        }

        /// <summary>
        /// Settings[0] names the solution and the project (Shop/Shop.sln, Shop/Shop/Shop.csproj),
        /// and Settings[2] is the folder they are written under.
        /// </summary>
        private static ExecutorHost Host(string dir)
        {
            ExecutorHost host = new ExecutorHost("Vs2005SolutionGeneration");
            host.Settings[0] = "Shop";
            host.Settings[2] = dir;
            return host;
        }

        [Fact]
        public void ExecuteGeneratesTheSolutionFromTheTemplate()
        {
            string dir = ExecutorHost.NewFolder();

            Assert.Empty(Host(dir).Execute(Code(), Templates));

            string project = Path.Combine(dir, "Shop", "Shop");
            byte[] sln = File.ReadAllBytes(Path.Combine(dir, "Shop", "Shop.sln"));
            Assert.Equal(new byte[] { 239, 187, 191 }, new[] { sln[0], sln[1], sln[2] });
            Assert.Contains("\"Shop\", \"Shop\\Shop.csproj\"", File.ReadAllText(Path.Combine(dir, "Shop", "Shop.sln")));
            // Form1.cs is written as its section, marker first, with its text unchanged.
            Assert.Equal("/*#Form1.cs#*/" + Form1, File.ReadAllText(Path.Combine(project, "Form1.cs")));
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root />\r\n", File.ReadAllText(Path.Combine(project, "Properties", "Resources.resx")));
            // The resx section goes only into Properties, not beside the form.
            Assert.False(File.Exists(Path.Combine(project, "Resources.resx")));
            string csproj = File.ReadAllText(Path.Combine(project, "Shop.csproj"));
            Assert.Matches("<Compile Include=\"Form1.cs\">\\s*<SubType>Form</SubType>", csproj);
            Assert.Contains("<Compile Include=\"BLOrders.cs\" />", csproj);
        }

        [Fact]
        public void SecondRunKeepsALineTheUserAddedAndTakesTheModelsNewLine()
        {
            string dir = ExecutorHost.NewFolder();
            Assert.Empty(Host(dir).Execute(Code(), Templates));
            string form1 = Path.Combine(dir, "Shop", "Shop", "Form1.cs");
            // Only the class brace is tab-indented, so the user's field lands as the first line of
            // the class body.
            string edited = File.ReadAllText(form1).Replace("\t{\r\n", "\t{\r\n\t\tint userField;\r\n");
            File.WriteAllText(form1, edited);

            // The model gained a member: the generated code has a line more (lines as they are, tabs kept).
            ExecutorHost host = Host(dir);
            host.Settings[1] = "true";
            Assert.Empty(host.Execute(Code(Form1.Replace("int a;\r\n", "int a;\r\n\t\tint b;\r\n")), Templates));

            // Expected result: the user's field is kept and the model's new field follows int a,
            // with nothing else changed.
            string merged = edited.Replace("int a;\r\n", "int a;\r\n\t\tint b;\r\n");
            Assert.Equal(merged, File.ReadAllText(form1));
            // The merged text is also the merge copy the next run compares with.
            Assert.Equal(merged, File.ReadAllText(Path.Combine(dir, "Shop", "Shop", "merge", "Form1.cs")));
            string csproj = File.ReadAllText(Path.Combine(dir, "Shop", "Shop", "Shop.csproj"));
            // The second run must not list Form1.cs twice in the project.
            Assert.Single(Regex.Matches(csproj, "Include=\"Form1.cs\""));
        }

        [Fact]
        public void SecondRunMergesWhenTheUserAddedLinesAndTheModelChangedTheLastLine()
        {
            string dir = ExecutorHost.NewFolder();
            Assert.Empty(Host(dir).Execute(Code(), Templates));
            string form1 = Path.Combine(dir, "Shop", "Shop", "Form1.cs");
            string edited = File.ReadAllText(form1).Replace("\t{\r\n", "\t{\r\n\t\tint userField;\r\n\t\tint userCount;\r\n");
            File.WriteAllText(form1, edited);

            ExecutorHost host = Host(dir);
            host.Settings[1] = "true";
            // Besides the new field, the model's last line gains a trailing comment, so the
            // closing lines differ too.
            Assert.Empty(host.Execute(Code(Form1.Replace("int a;\r\n", "int a;\r\n\t\tint b;\r\n").Replace("\r\n}\r\n", "\r\n} // Shop\r\n")), Templates));

            string merged = File.ReadAllText(form1);
            // The user's two fields stay just ahead of the model's fields, in their order.
            Assert.Contains("\t\tint userCount;\r\n\t\tint a;\r\n\t\tint b;\r\n", merged);
        }
    }
}
