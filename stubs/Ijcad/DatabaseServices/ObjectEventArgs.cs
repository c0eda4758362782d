// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ObjectEventArgs: the object a drawing event is about.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    public class ObjectEventArgs : EventArgs
    {
        internal ObjectEventArgs(DBObject obj) { DBObject = obj; }
        public DBObject DBObject { get; }
    }
}
