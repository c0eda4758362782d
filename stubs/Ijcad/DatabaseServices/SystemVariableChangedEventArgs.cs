// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.SystemVariableChangedEventArgs: a system variable was set.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed) { Name = name; Changed = changed; }

        public string Name { get; }
        public bool Changed { get; }
    }
}
