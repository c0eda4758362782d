using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Monitoring.Tests
{
    // The monitoring server stand-in started as the README says, its input at its end (< /dev/null): it keeps serving
    // until it is stopped.
    public class ServerStartTests
    {
        [Fact]
        public void WithItsInputAtItsEndTheServerRunsUntilStopped()
        {
            // Port 0 lets the system pick a free loopback port. The probe is stopped at once so
            // the server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var start = new ProcessStartInfo("mono", $"\"{typeof(MonitoringServer.MonitoringServer).Assembly.Location}\" http://127.0.0.1:{port}/")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (var server = Process.Start(start))
            {
                try
                {
                    // Closing the redirected input gives the server end of input straight away, as
                    // `< /dev/null` would.
                    server.StandardInput.Close();
                    Assert.Contains("Monitoring service stand-in on", server.StandardOutput.ReadLine());
                    // WaitForExit returns false after 2000 ms only if the process is still
                    // running, so a server that quits on end of input fails here.
                    Assert.False(server.WaitForExit(2000));
                    using (var client = new WebClient())
                        Assert.Equal("[]", client.DownloadString($"http://127.0.0.1:{port}/api/clientlib/versions"));
                }
                finally
                {
                    // Kill is called only when the process is still running, whether or not the
                    // asserts passed.
                    if (!server.HasExited)
                        server.Kill();
                }
            }
        }
    }
}
