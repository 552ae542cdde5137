/*
 * Runs the WriteFiles executor through ExecutorHost and checks the files it writes into the folder
 * held in its first setting, one file per section name.
 */
using System.IO;
using System.Text;
using Tests.Executors;
using Xunit;

namespace Tests.WriteFiles
{
    public class WriteFilesTests
    {
        [Fact]
        public void ExecuteWritesEachSectionIntoThePathFolder()
        {
            string dir = ExecutorHost.NewFolder() + Path.DirectorySeparatorChar;
            // A stale DataBase.sql is expected to be replaced, not appended to.
            File.WriteAllText(dir + "DataBase.sql", "text of an earlier run");
            ExecutorHost host = new ExecutorHost("WriteFiles");
            host.Settings[0] = dir;

            var errors = host.Execute(ExecutorHost.Code("Form1.cs", "class Form1 {}\r\n",
                "DataBase.sql", "create table A (ID int)\r\n", "DataBase.sql", "GO\r\n"), "");

            Assert.Empty(errors);
            // Files are read back as UTF-16 (Encoding.Unicode).
            Assert.Equal("class Form1 {}\r\n", File.ReadAllText(dir + "Form1.cs", Encoding.Unicode));
            // Sections naming the same file are joined in order, and nothing of an earlier run is left.
            Assert.Equal("create table A (ID int)\r\nGO\r\n", File.ReadAllText(dir + "DataBase.sql", Encoding.Unicode));
        }
    }
}
