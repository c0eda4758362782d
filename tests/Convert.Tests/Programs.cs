using System.Diagnostics;
using System.IO;

namespace Convert.Tests
{
    /// <summary>Starts a program of the build under Mono, as the README does, and collects what it prints.</summary>
    internal static class Programs
    {
        public static (int ExitCode, string Output) Run(string exePath, string arguments, string input = "", int timeoutMs = 60000, params (string Name, string Value)[] environment)
        {
            var info = new ProcessStartInfo("mono", "\"" + exePath + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                WorkingDirectory = Path.GetDirectoryName(exePath)
            };
            foreach (var (name, value) in environment)
            {
                info.EnvironmentVariables[name] = value;
            }
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                var stderr = process.StandardError.ReadToEndAsync();
                var stdout = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    throw new System.TimeoutException(stdout);
                }
                return (process.ExitCode, stdout + stderr.Result);
            }
        }
    }
}
