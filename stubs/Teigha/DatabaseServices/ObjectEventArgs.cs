// Stand-in for the CAD library's Teigha.DatabaseServices.ObjectEventArgs: the object a drawing event is about.
using System;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class ObjectEventArgs : EventArgs
    {
        internal ObjectEventArgs(DBObject obj) { DBObject = obj; }
        public DBObject DBObject { get; }
    }
}
