using System;
using System.IO;
using Xunit;

namespace Tests.AutoUpdator
{
    [Collection("AutoUpdator windows")]   // one at a time on the display, told apart by their titles
    public class UpdatorTests : IClassFixture<Updator>
    {
        readonly Updator updator;
        readonly Product product;
        readonly Server server;

        public UpdatorTests(Updator updator)
        {
            this.updator = updator;
            product = updator.Product;
            server = updator.Server;
            // The fixture, its domain and its files are shared by every test of the class, so each
            // test starts from the shipped files.
            updator.Reset();
        }

        [Fact]
        public void StartOffersAnAlreadyDownloadedPackage()
        {
            File.WriteAllBytes(Path.Combine(product.UpdatesDir, "DalrorenStudio_0.zhakup"), Product.Package("0.9.0.0", "1.0.0.0"));
            updator.Open();
            try
            {
                Assert.False(updator.InstallShown);   // not from the installed version 1.0.0.0
                Assert.StartsWith("Click the (Check Updates) button", updator.Status);
            }
            finally
            {
                updator.Close();
            }
            // This one starts from the installed version, so the next window offers it.
            File.WriteAllBytes(Path.Combine(product.UpdatesDir, "DalrorenStudio_1.zhakup"), Product.Package("1.0.0.0", "1.0.0.1"));
            updator.Open();
            try
            {
                Assert.True(updator.InstallShown);
                Assert.StartsWith("Having updates did not installed", updator.Status);
            }
            finally
            {
                updator.Close();
            }
        }

        [Fact]
        public void CheckUpdatesDownloadsTheNewerPackage()
        {
            byte[] package = Product.Package("1.0.0.0", "1.0.0.1");
            updator.Open();
            try
            {
                // Reset emptied the served folder. This package is the only one the check can
                // find.
                server.Add("DalrorenStudio_1.0.0.1.zhakup", package);
                updator.CheckUpdates();
                Assert.Equal("Updates saved successfully. Click on (Install Updates) button to Install.", updator.Status);
                Assert.True(updator.InstallShown);
                // The download is stored byte for byte as DalrorenStudio_0.zhakup, whatever name
                // the server gives it.
                Assert.Equal(package, File.ReadAllBytes(Path.Combine(product.UpdatesDir, "DalrorenStudio_0.zhakup")));
            }
            finally
            {
                updator.Close();
            }
        }

        [Fact]
        public void CheckUpdatesTellsWhenNothingIsNewer()
        {
            updator.Open();
            try
            {
                server.Add("DalrorenStudio_1.0.0.0.zhakup", Product.Package("0.9.0.0", "1.0.0.0"));
                updator.CheckUpdates();
                Assert.Equal("You already have the latest version", updator.Status);
                Assert.False(updator.InstallShown);
                Assert.Empty(Directory.GetFiles(product.UpdatesDir));
            }
            finally
            {
                updator.Close();
            }
        }

        [Fact]
        public void InstallUpdatesRunsThePackageAndRecordsIt()
        {
            string ran = Path.Combine(product.Root, "ran.txt");
            // File.Delete does not throw on a missing file. The scripts only append, so the file
            // must start absent.
            File.Delete(ran);
            // the product's own config, where the updater reads the database connection for appDB.bat
            File.WriteAllText(Path.Combine(product.Root, "DalrorenStudio.exe.config"), "<configuration><appSettings>"
                + "<add key=\"ConnectionString\" value=\"Data Source=db1;User ID=sa;Password=pw\" /></appSettings></configuration>");
            updator.Open();
            try
            {
                // Each script appends its name and arguments to `ran`, so the line order is the
                // order the steps ran in.
                server.Add("DalrorenStudio_1.0.0.1.zhakup", Product.Package("1.0.0.0", "1.0.0.1",
                    "appFiles.bat", "echo appFiles \"$@\" >> '" + ran + "'\n",
                    "appDB.bat", "echo appDB \"$@\" >> '" + ran + "'\n",
                    "appReg.bat", "echo appReg >> '" + ran + "'\n"));
                updator.CheckUpdates();
                updator.InstallUpdates();
                Assert.Equal("Update Process Completed Successfully .", updator.Status);
            }
            finally
            {
                updator.Close();
            }
            // Taken after the run. The folder is EF plus year, month and day without padding, e.g.
            // 5 March 2026 gives EF202635. A run across midnight would not match.
            DateTime now = DateTime.Now;
            string[] lines = File.ReadAllLines(ran);
            Assert.Equal(3, lines.Length);
            Assert.Equal("appFiles " + product.UpdatorDir + "/Unzip/EF" + now.Year + now.Month + now.Day + "/DalrorenStudio/," + product.Root + "/", lines[0]);
            // appDB gets Data Source, User ID and Password from the product's config, in that
            // order, before the unzip folder.
            Assert.StartsWith("appDB db1,sa,pw," + product.UpdatorDir + "/Unzip/EF" + now.Year + now.Month + now.Day + "/DalrorenStudio/,", lines[1]);
            Assert.Equal("appReg", lines[2]);
            string log = product.Read("UpdateTransactionsLog.xml");
            Assert.Contains("<ID>0</ID>", log);
            Assert.Contains("<FromVersion>1.0.0.0</FromVersion>", log);
            Assert.Contains("<ToVersion>1.0.0.1</ToVersion>", log);
            Assert.Contains("<Completed>true</Completed>", log);
            string info = product.Read("DalrorenProductUpdateInfo.xml");
            Assert.Contains("<LastVer>1.0.0.1</LastVer>", info);
            Assert.Contains("<PreLastVer>1.0.0.0</PreLastVer>", info);
            // The unzip folder of a successful install is removed.
            Assert.Empty(Directory.GetDirectories(Path.Combine(product.UpdatorDir, "Unzip"), "EF*"));
        }

        [Fact]
        public void AFailedStepKeepsTheVersionAndOffersThePackageAgain()
        {
            string ran = Path.Combine(product.Root, "ran.txt");
            File.Delete(ran);
            updator.Open();
            try
            {
                // appFiles.bat has no execute bit, so starting it throws. appReg.bat keeps its
                // bit.
                server.Add("DalrorenStudio_1.0.0.1.zhakup", Product.NotExecutable(Product.Package("1.0.0.0", "1.0.0.1",
                    "appFiles.bat", "echo appFiles >> '" + ran + "'\n",
                    "appReg.bat", "echo appReg >> '" + ran + "'\n"), "appFiles.bat"));
                updator.CheckUpdates();
                updator.InstallUpdates();
                Assert.Equal("Update Process Failed", updator.Status);
            }
            finally
            {
                updator.Close();
            }
            Assert.Equal(new[] { "appReg" }, File.ReadAllLines(ran));   // the steps after the failed one still run
            Assert.Contains("<Completed>false</Completed>", product.Read("UpdateTransactionsLog.xml"));
            Assert.Contains("<LastVer>1.0.0.0</LastVer>", product.Read("DalrorenProductUpdateInfo.xml"));
            // A new window reads the log again. The incomplete transaction makes the package
            // offered once more.
            updator.Open();
            try
            {
                Assert.True(updator.InstallShown);
                Assert.StartsWith("Having updates did not installed", updator.Status);
            }
            finally
            {
                updator.Close();
            }
        }
    }
}
