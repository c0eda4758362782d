// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.CommandEventArgs.
using System;

namespace Itjp.Ijcad.ApplicationServices
{
    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }
        public string GlobalCommandName { get; }
    }
}
