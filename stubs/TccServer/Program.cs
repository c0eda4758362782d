// Stand-in for the connected file service: starts the replacement on 127.0.0.1.
// Usage: TccServer [PORT [ROOT [USER ORG PASSWORD]]]   (defaults 8085, ./tcc-root, user/org/password)
using System;
using System.IO;

namespace Brimeto.TccServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string root = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "tcc-root");
            using (var service = new TccFileService(root, port))
            {
                service.AddAccount(args.Length > 4 ? new TccAccount(args[2], args[3], args[4]) : new TccAccount("user", "org", "password"));
                if (Directory.GetDirectories(service.Root).Length == 0)
                    service.AddFileSpace("Projects");
                Console.WriteLine("serving " + service.Root + " at " + service.Address + "; Enter stops");
                // Without a console (input at its end, as with < /dev/null) it runs until the process is stopped.
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
