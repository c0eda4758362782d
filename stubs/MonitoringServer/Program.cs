// Stand-in for the monitoring cloud service that 047's client talks to: a small HTTP server on
// 127.0.0.1 that keeps projects, points (sensors) and coordinate observations in memory.
// Usage: MonitoringServer [URL] [--project CONNECTID=TENANT:ID ...] [--clientlib VERSION=STATUS ...]
// (default URL http://127.0.0.1:5090/; the client library versions it lists, e.g. 1.0.0=OK)
using System;

namespace MonitoringServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var url = "http://127.0.0.1:5090/";
            var server = new MonitoringServer();
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--project" && i + 1 < args.Length)
                {
                    var parts = args[++i].Split('=', ':');
                    server.AddProject(parts[0], parts[1], int.Parse(parts[2]));
                }
                else if (args[i] == "--clientlib" && i + 1 < args.Length)
                {
                    var parts = args[++i].Split('=');
                    server.ClientLibVersions[parts[0]] = parts[1];
                }
                else
                {
                    url = args[i];
                }
            }
            server.Start(url);
            Console.WriteLine($"Monitoring service stand-in on {server.BaseUrl}; Enter stops it.");
            // Without a console (input at its end, as with < /dev/null) it runs until the process is stopped.
            if (Console.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            server.Dispose();
        }
    }
}
