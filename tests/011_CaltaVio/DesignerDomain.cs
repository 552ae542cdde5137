using System;
using System.IO;

namespace Tests.Factories
{
    /// <summary>
    /// Runs a factory job the way the designer does: FactoryLoader loads
    /// BaseDirectory + "Factories//&lt;name&gt;//&lt;name&gt;.dll", and the designer's base directory ends in a
    /// separator. The test host's does not, so each job runs in a domain based on the test folder
    /// with the separator (the test project copies out/Factories there).
    /// </summary>
    public static class DesignerDomain
    {
        static readonly Runner runner = Create();

        static Runner Create()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            AppDomain domain = AppDomain.CreateDomain("Designer", null, setup);
            return (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
        }

        static readonly object oneAtATime = new object();

        // One job at a time: drawing from several threads at once upsets fontconfig under Mono.
        public static void Run(CrossAppDomainDelegate job)
        {
            string failure;
            lock (oneAtATime)
                failure = runner.Run(job);
            if (failure != null)
                throw new Exception(failure);
        }

        // Assert's exceptions do not cross domains, so a failure comes back as its text.
        class Runner : MarshalByRefObject
        {
            public string Run(CrossAppDomainDelegate job)
            {
                try
                {
                    job();
                    return null;
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
        }
    }
}
