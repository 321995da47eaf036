/*
 * Runs the checker executable from the test output folder under mono and reads all of its standard
 * output. It expects the checker to report the viewer as not installed and to exit with code 1.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.CRInstallationChecker
{
    public class CheckerTests
    {
        [Fact]
        public void ReportsWhetherTheViewerIsInstalled()
        {
            var exe = Path.Combine(Path.GetDirectoryName(typeof(CheckerTests).Assembly.Location), "CRInstallationChecker.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so the child cannot block on a
                // full redirected pipe.
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The stand-in viewer is not Crystal Reports 13: the checker says so and exits 1.
                Assert.Contains("Crystal Reports 2011 are not installed", output);
                Assert.Equal(1, p.ExitCode);
            }
        }
    }
}
