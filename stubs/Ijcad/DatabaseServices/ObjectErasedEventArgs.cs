// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ObjectErasedEventArgs: erased or un-erased.
namespace Itjp.Ijcad.DatabaseServices
{
    public class ObjectErasedEventArgs : ObjectEventArgs
    {
        internal ObjectErasedEventArgs(DBObject obj, bool erased) : base(obj) { Erased = erased; }
        public bool Erased { get; }
    }
}
