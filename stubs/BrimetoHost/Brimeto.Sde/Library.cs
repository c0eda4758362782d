// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): engine-wide settings and commands; GfxDispatcher is the
// graphics thread's dispatcher, null when no viewer runs. Execute runs an engine command: "pausing" pauses the engine's
// background work and "continue" with "pausing" resumes it; other commands set the engine setting of that name.
using System;
using System.Windows.Threading;

namespace Brimeto.Sde
{
    public static class Library
    {
        public static Dispatcher GfxDispatcher { get; set; }

        public static bool Paused { get; private set; }

        public static void Execute(string command, string argument)
        {
            if (command == "pausing")
                Paused = true;
            else if (command == "continue" && argument == "pausing")
                Paused = false;
            else if (string.IsNullOrEmpty(command))
                throw new SdeException(SdeResult.SE_INVALID_ARGUMENT);
            else
                Settings[command] = argument;
        }

        /// <summary>The other engine commands run, each with the argument it was last given (engine settings and markers).</summary>
        public static System.Collections.Generic.Dictionary<string, string> Settings { get; } = new System.Collections.Generic.Dictionary<string, string>();
    }
}
