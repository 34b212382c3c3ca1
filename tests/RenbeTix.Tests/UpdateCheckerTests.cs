using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace RenbeTix.Tests
{
    /// <summary>
    /// Serves the stand-in server's answer, and one with the program's own version, with
    /// python3 -m http.server on 127.0.0.1.
    /// </summary>
    public class UpdateCheckerTests : TestFolder
    {
        [Fact]
        public void OnlyAnotherVersionOnTheServerCountsAsNew()
        {
            // The version is read from Form1's assembly, the program itself, not from this test
            // assembly.
            var version = Assembly.GetAssembly(typeof(Form1)).GetName().Version;
            Directory.CreateDirectory(Path.Combine("www", "stand-in"));
            Directory.CreateDirectory(Path.Combine("www", "same"));
            Directory.CreateDirectory(Path.Combine("www", "major"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "version.php"), Path.Combine("www", "stand-in", "version.php"));
            // The four fields are filled from that Version, so this answer always equals the
            // running version.
            File.WriteAllText(Path.Combine("www", "same", "version.php"), $"<currentVersion><major>{version.Major}</major><minor>{version.Minor}</minor><revision>{version.Revision}</revision><build>{version.Build}</build></currentVersion>");
            File.WriteAllText(Path.Combine("www", "major", "version.php"), "<currentVersion><major>2</major><minor>0</minor><revision>0</revision><build>0</build></currentVersion>");

            // Listening on port 0 lets the system pick a free port, which is read and released for
            // the server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();

            using (var server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory www") { UseShellExecute = false }))
            {
                try
                {
                    var url = $"http://127.0.0.1:{port}/";
                    // Polls for up to 50 × 100 ms, about five seconds, until the server answers;
                    // after that the asserts run anyway.
                    for (var i = 0; i < 50 && !Answers(url); i++)
                        Thread.Sleep(100);

                    Environment.SetEnvironmentVariable("RENBETIX_UPDATE_URL", url + "stand-in/version.php");
                    Assert.True(new UpdateChecker().NewVersionExists());
                    Environment.SetEnvironmentVariable("RENBETIX_UPDATE_URL", url + "same/version.php");
                    Assert.False(new UpdateChecker().NewVersionExists());
                    // A new major release has minor version 0.
                    Environment.SetEnvironmentVariable("RENBETIX_UPDATE_URL", url + "major/version.php");
                    Assert.True(new UpdateChecker().NewVersionExists());
                }
                finally
                {
                    // Clearing the variable and killing the server run even when an assert fails,
                    // so no later test reads this URL or finds the server still running.
                    Environment.SetEnvironmentVariable("RENBETIX_UPDATE_URL", null);
                    server.Kill();
                }
            }
        }

        private static bool Answers(string url)
        {
            try
            {
                // Any WebException, such as a refused connection before the server listens, counts
                // as no answer yet; opening and disposing the stream is enough to show the server
                // is up.
                using (new WebClient().OpenRead(url))
                    return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
