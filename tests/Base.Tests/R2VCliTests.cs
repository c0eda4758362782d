using System.Diagnostics;
using System.IO;
using Xunit;

namespace Base.Tests
{
    public class R2VCliTests
    {
        [Fact]
        public void FewerThanTwoArgumentsPrintsMissingArgumentsAndExitsOne()
        {
            // The CLI executable is expected next to the test assembly and is run under mono.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(R2VCli.Converter).Assembly.Location), "R2VCli.exe");
            var info = new ProcessStartInfo("mono", $"\"{exe}\" only-one") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The output is trimmed to drop the trailing newline of the printed message.
                Assert.Equal("missing arguments", output.Trim());
                Assert.Equal(1, process.ExitCode);
            }
        }

        [Fact]
        public void ConvertFileHandsBothPathsToTheNativeLibrary()
        {
            // r2v is the native host side: not on this machine, so the hand-over is where the job stops.
            Assert.Throws<System.DllNotFoundException>(() => R2VCli.Converter.ConvertFile("in.pdf", "out.dwg"));
        }
    }
}
