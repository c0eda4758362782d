// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BeginInsertEventArgs: raised before objects are copied into a drawing.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    public class BeginInsertEventArgs : EventArgs
    {
        public BeginInsertEventArgs(Database from, string blockName) { From = from; BlockName = blockName; }
        public Database From { get; }
        public string BlockName { get; }
    }
}
