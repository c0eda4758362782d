// Stand-in for the host application's start: the runner of the host stand-in.
using System;

namespace Brimeto.Host.Runner
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            return new HostRunner(Console.Out).Run(args);
        }
    }
}
