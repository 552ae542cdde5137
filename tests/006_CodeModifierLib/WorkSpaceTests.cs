using System.IO;
using CodeModifierLib;
using Xunit;

namespace Tests.CodeModifier
{
    public class WorkSpaceTests
    {
        [Fact]
        public void WorkSpaceWritesAFileWithCrLfLines()
        {
            // A random temp name keeps runs apart, and Close must come before the file is read
            // back.
            string name = Path.Combine(Path.GetTempPath(), "ws_" + Path.GetRandomFileName() + ".txt");
            WorkSpace ws = new WorkSpace(name);
            ws.Write("class A");
            ws.WriteLine(" {}");
            ws.EvaluateWrite("  x  ");
            ws.Close();
            Assert.Equal("class A {}\r\nx", File.ReadAllText(name));
        }

        [Fact]
        public void ExeWorkSpaceCollectsNamedSections()
        {
            EXEWorkSpace ws = new EXEWorkSpace();
            ws.StartNewWorkSpace("A.cs");
            ws.Write("class A {}");
            ws.Close();
            ws.StartNewWorkSpace("B.sql");
            ws.WriteLine("select 1");
            ws.Close();
            Assert.Equal("/*#A.cs#*/class A {}", ws.OutputCode[0]);
            Assert.Equal("/*#B.sql#*/select 1\r\n", ws.OutputCode[1]);
        }
    }
}
