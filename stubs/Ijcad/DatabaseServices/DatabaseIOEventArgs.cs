// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DatabaseIOEventArgs: the file a save is about.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    public class DatabaseIOEventArgs : EventArgs
    {
        internal DatabaseIOEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }
}
