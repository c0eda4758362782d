// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.IdMappingEventArgs: the mapping of a finished copy between drawings.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    public class IdMappingEventArgs : EventArgs
    {
        public IdMappingEventArgs(IdMapping idMapping) { IdMapping = idMapping; }
        public IdMapping IdMapping { get; }
    }
}
