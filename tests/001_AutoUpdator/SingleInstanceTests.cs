/*
 * Runs the built updater as separate Mono processes and reads the X display's window tree with
 * xwininfo to check what happens when another copy is already running. Updator starts a copy from
 * the folder of a Product made for the test, Windows returns the window tree as text, and WaitFor
 * polls a condition. One test checks that a second copy of the same user exits with code 0 while
 * the first keeps running. The other runs a differently built program under the AutoUpdator.exe
 * name as user nobody, then checks the window titles that this user's copy shows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests.AutoUpdator
{
    /// <summary>The check at the start of the program, with copies of it run the README's way.</summary>
    [Collection("AutoUpdator windows")]
    public class SingleInstanceTests
    {
        static Process Updator(Product product)
        {
            // The working directory is the updater folder of that product, so each copy runs
            // beside its own config and data files.
            return Product.Start("mono", product.Exe, product.UpdatorDir);
        }

        /// <summary>The titles of the windows on the X display (xwininfo, x11-utils).</summary>
        static string Windows()
        {
            using (Process p = Product.Start("xwininfo", "-root -tree"))
                return p.StandardOutput.ReadToEnd();
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Polls every 200 ms for up to 30 seconds; it returns false on timeout, so the
            // Assert.True around it fails instead of hanging.
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(200))
                if (condition())
                    return true;
            return false;
        }

        [Fact]
        public void SecondCopyOfTheSameUserEndsAtStart()
        {
            using (Product product = new Product(Server.FreePort()))
            using (Process first = Updator(product))
            {
                try
                {
                    // The second copy starts only once the first copy's window is listed, so the
                    // first is already past its start when the second checks.
                    Assert.True(WaitFor(() => Windows().Contains("Updator .. DalrorenStudio")));
                    using (Process second = Updator(product))
                    {
                        // The wait is bounded at 30 seconds, so a second copy that keeps running
                        // fails the test instead of blocking it.
                        Assert.True(second.WaitForExit(30000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Killing in finally ensures the first copy never outlives the test, even when
                    // an assertion above throws.
                    first.Kill();
                    first.WaitForExit();
                }
            }
        }

        [Fact]
        public void CopyOfAnotherUserIsReported()
        {
            // a Mono program AutoUpdator.exe run by the user nobody (018's console program, waiting for its input)
            string other = Path.Combine(Path.GetTempPath(), "other-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(other);
            // The copy gets the updater's file name, so its process looks like an updater copy
            // although it is another program.
            File.Copy(Path.Combine(Product.Out, "GetShortPathName.exe"), Path.Combine(other, "AutoUpdator.exe"));
            using (Product product = new Product(Server.FreePort()))
            using (Process nobody = Product.Start("setpriv", "--reuid=nobody --regid=nogroup --clear-groups mono " + Path.Combine(other, "AutoUpdator.exe"), other))
            {
                try
                {
                    // Reading its prompt line makes sure the nobody process is running before this
                    // user's copy starts.
                    Assert.Equal("Please enter the path that you wish to convert", nobody.StandardOutput.ReadLine());
                    using (Process mine = Updator(product))
                    {
                        try
                        {
                            // The listed window is checked by its quoted title, and the next
                            // assertion requires that the other title is absent.
                            Assert.True(WaitFor(() => Windows().Contains("\"Dalroren Updator\"")));
                            Assert.DoesNotContain("Veldania AutoUpdator", Windows());
                        }
                        finally
                        {
                            mine.Kill();
                            mine.WaitForExit();
                        }
                    }
                }
                finally
                {
                    // Closing its input ends the program waiting for a line; only then is its
                    // folder deleted.
                    nobody.StandardInput.Close();
                    nobody.WaitForExit();
                    Directory.Delete(other, true);
                }
            }
        }
    }
}
