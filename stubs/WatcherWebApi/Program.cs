// Stands in for the watcher's web servers (monitoring API and runtime ping): runs MonitoringApiServer until
// Enter or Ctrl+C. Usage: WatcherWebApi.exe [prefix], default http://127.0.0.1:5080/
using System;
using System.Threading;

namespace WatcherWebApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            using (var server = new MonitoringApiServer(prefix))
            {
                server.Start();
                Console.WriteLine("WatcherWebApi listening on " + prefix);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                if (Console.IsInputRedirected)
                {
                    stop.WaitOne();
                }
                else
                {
                    Console.ReadLine();
                }
            }
        }
    }
}
