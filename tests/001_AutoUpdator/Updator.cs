using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Tests.AutoUpdator
{
    /// <summary>The built updater, copied into the updater folder of a product folder made for one test.</summary>
    public sealed class Product : IDisposable
    {
        public static readonly string Repo = RepoRoot();
        public static readonly string Out = Path.Combine(Repo, "out");

        public readonly string Root = Path.Combine(Path.GetTempPath(), "updator-" + Guid.NewGuid().ToString("N"));
        public string UpdatorDir { get { return Path.Combine(Root, "AutoUpdator"); } }
        public string Exe { get { return Path.Combine(UpdatorDir, "AutoUpdator.exe"); } }
        public string UpdatesDir { get { return Path.Combine(UpdatorDir, "Updates"); } }

        /// <summary>port: where the updater's service URL points (the stand-in server's port).</summary>
        public Product(int port)
        {
            Copy(Path.Combine(Out, "AutoUpdator"), UpdatorDir);
            string config = Exe + ".config";
            File.WriteAllText(config, File.ReadAllText(config).Replace("localhost:8731", "localhost:" + port));
        }

        public string Read(string name)
        {
            return File.ReadAllText(Path.Combine(UpdatorDir, name));
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        static string RepoRoot([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        /// <summary>An update package: HakUpInfo.xhakup and the product's scripts (name, sh text) in a zip, kept executable.</summary>
        public static byte[] Package(string from, string to, params string[] scripts)
        {
            MemoryStream bytes = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(bytes, ZipArchiveMode.Create))
            {
                Add(zip, "HakUpInfo.xhakup", "<?xml version=\"1.0\" encoding=\"utf-8\"?><HakUpInfo><Name>DalrorenStudio</Name><FromVer>" + from
                    + "</FromVer><ToVer>" + to + "</ToVer><CreateDate>2026-12-01T00:00:00</CreateDate></HakUpInfo>");
                for (int i = 0; i + 1 < scripts.Length; i += 2)
                    Add(zip, "DalrorenStudio/" + scripts[i], "#!/bin/sh\n" + scripts[i + 1]).ExternalAttributes = 0x81ED << 16;   // rwxr-xr-x
            }
            return bytes.ToArray();
        }

        /// <summary>The package with one script no longer executable: starting it throws.</summary>
        public static byte[] NotExecutable(byte[] package, string script)
        {
            MemoryStream bytes = new MemoryStream();
            bytes.Write(package, 0, package.Length);
            using (ZipArchive zip = new ZipArchive(bytes, ZipArchiveMode.Update, true))
                zip.GetEntry("DalrorenStudio/" + script).ExternalAttributes = 0x81A4 << 16;   // rw-r--r--
            return bytes.ToArray();
        }

        static ZipArchiveEntry Add(ZipArchive zip, string name, string text)
        {
            ZipArchiveEntry entry = zip.CreateEntry(name);
            using (StreamWriter w = new StreamWriter(entry.Open(), new UTF8Encoding(false)))
                w.Write(text);
            return entry;
        }

        public static Process Start(string file, string args, string dir = null)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, args);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = dir ?? Repo;
            return Process.Start(start);
        }
    }

    /// <summary>The update-service stand-in, started the README's way on a free loopback port, serving a folder of packages.</summary>
    public sealed class Server : IDisposable
    {
        public readonly string Packages = Path.Combine(Path.GetTempPath(), "packages-" + Guid.NewGuid().ToString("N"));
        public readonly int Port = FreePort();
        readonly Process process;

        public Server()
        {
            Directory.CreateDirectory(Packages);
            process = Product.Start("mono", Path.Combine(Product.Out, "UpdateServiceStandIn", "UpdateServiceStandIn.exe") + " " + Packages + " " + Port);
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening"))
                throw new InvalidOperationException("stand-in server did not start: " + line);
        }

        public void Add(string fileName, byte[] package)
        {
            File.WriteAllBytes(Path.Combine(Packages, fileName), package);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Packages, true);
        }
    }

    /// <summary>
    /// The updater run from its Main in an application domain of the product's updater folder, with the
    /// updater's own .config; its window is opened, driven and closed once per test. One domain and UI
    /// thread serve every test of a class: each test starts from the files as shipped (Reset) and the log as read from them.
    /// </summary>
    public sealed class Updator : IDisposable
    {
        public readonly Server Server = new Server();
        public readonly Product Product;
        readonly AppDomain domain;
        readonly Driver driver;

        public Updator()
        {
            Product = new Product(Server.Port);
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = Product.UpdatorDir + Path.DirectorySeparatorChar;   // as the program's own
            setup.ConfigurationFile = Product.Exe + ".config";
            domain = AppDomain.CreateDomain("updator", null, setup);
            driver = (Driver)domain.CreateInstanceFromAndUnwrap(typeof(Driver).Assembly.Location, typeof(Driver).FullName);
        }

        /// <summary>The shipped product info and log, no package downloaded or served.</summary>
        public void Reset()
        {
            string shipped = Path.Combine(Product.Repo, "001_AutoUpdator", "data");
            foreach (string file in new[] { "DalrorenProductUpdateInfo.xml", "UpdateTransactionsLog.xml" })
                File.Copy(Path.Combine(shipped, file), Path.Combine(Product.UpdatorDir, file), true);
            foreach (string dir in new[] { Product.UpdatesDir, Path.Combine(Product.UpdatorDir, "Unzip"), Server.Packages })
            {
                Directory.Delete(dir, true);
                Directory.CreateDirectory(dir);
            }
        }

        public void Open() { driver.Open(Product.Exe); }

        public string Status { get { return driver.Text("lblStatus"); } }
        public bool InstallShown { get { return driver.Visible("btnInstall"); } }

        public void CheckUpdates() { driver.Click("btnUpdate", "backgroundWorker1"); }
        public void InstallUpdates() { driver.Click("btnInstall", "backgroundWorker2"); }
        public void Close() { driver.Close(); }

        public void Dispose()
        {
            driver.Stop();
            Server.Dispose();
            Product.Dispose();
        }

        public class Driver : MarshalByRefObject
        {
            readonly AutoResetEvent open = new AutoResetEvent(false);
            Form form;
            volatile Form idle;   // the window whose message loop last went idle: it has loaded and is shown
            volatile Exception failed;   // thrown on the window's thread: the next call reports it
            Thread ui;
            volatile bool stop, shown;

            /// <summary>
            /// The first time, the program's Main on a thread of its own; later (and when Main ends at its
            /// single-instance check because another copy of this test host runs here) the window as Main
            /// opens it, on that thread. Waits until the window's message loop runs: its Load has run and
            /// its handle belongs to that thread (Mono creates it on that thread only after Load, and until
            /// then a control's Invoke runs on the calling thread instead).
            /// </summary>
            public void Open(string exe)
            {
                Form closed = form;
                form = null;
                if (ui == null)
                {
                    ui = new Thread(() =>
                    {
                        Application.ThreadException += (sender, e) => failed = e.Exception;   // instead of Mono's dialog, which waits for a click
                        Application.Idle += delegate
                        {
                            foreach (Form f in Application.OpenForms)
                                if (f.GetType().FullName == "AutoUpdator.frmAutoUpdator")
                                    idle = f;
                        };
                        try
                        {
                            AppDomain.CurrentDomain.ExecuteAssembly(exe);
                        }
                        catch (Exception e)   // e.g. the other copy Main found has ended meanwhile
                        {
                            failed = e;
                        }
                        Type window = Assembly.LoadFrom(exe).GetType("AutoUpdator.frmAutoUpdator");
                        for (bool wait = shown; ; wait = true)
                        {
                            if (wait)
                                open.WaitOne();
                            if (stop)
                                break;
                            // the log is a singleton read once from its file: read again, as by a new run of the program
                            window.Assembly.GetType("AutoUpdator.UpdateTransactionsLog").GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                            try
                            {
                                Application.Run((Form)Activator.CreateInstance(window));
                            }
                            catch (Exception e)
                            {
                                failed = e;
                            }
                        }
                    });
                    ui.IsBackground = true;   // a window left open does not keep the test host running
                    ui.Start();
                }
                else
                    open.Set();
                DateTime end = DateTime.Now.AddSeconds(60);
                while ((idle == null || idle == closed) && DateTime.Now < end)
                    Thread.Sleep(50);
                if (idle == null || idle == closed)
                    throw new InvalidOperationException("the updater's window did not open", failed);
                form = idle;
                shown = true;
                failed = null;   // one from Main before this window is none of this window's
            }

            object Field(string name)
            {
                return form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            }

            /// <summary>Reports an exception thrown on the window's thread since it opened.</summary>
            void Check()
            {
                if (failed != null)
                    throw new InvalidOperationException("the updater's window failed", failed);
            }

            /// <summary>Runs f on the window's thread.</summary>
            T On<T>(Func<T> f)
            {
                Check();
                T result = (T)form.Invoke(f);
                Check();
                return result;
            }

            public string Text(string control) { return On(() => ((Control)Field(control)).Text); }
            public bool Visible(string control) { return On(() => ((Control)Field(control)).Visible); }

            /// <summary>Clicks the button and, when that starts the worker, waits until its RunWorkerCompleted has run.</summary>
            public void Click(string button, string worker)
            {
                BackgroundWorker w = (BackgroundWorker)Field(worker);
                ManualResetEvent done = new ManualResetEvent(false);
                RunWorkerCompletedEventHandler completed = delegate { done.Set(); };
                bool started = On(() =>
                {
                    w.RunWorkerCompleted += completed;   // after the window's own handler
                    ((Button)Field(button)).PerformClick();
                    return w.IsBusy;
                });
                try
                {
                    if (started && !done.WaitOne(60000))
                        throw new TimeoutException(worker + " did not complete");
                }
                finally
                {
                    On(() => { w.RunWorkerCompleted -= completed; return 0; });
                }
            }

            public void Close()
            {
                if (form.IsHandleCreated)
                    form.Invoke((MethodInvoker)form.Close);
                Check();
            }

            public void Stop()
            {
                stop = true;
                open.Set();
                if (ui != null)
                    ui.Join(30000);
            }
        }
    }
}
