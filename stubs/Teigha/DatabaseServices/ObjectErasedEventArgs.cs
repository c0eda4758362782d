// Stand-in for the CAD library's Teigha.DatabaseServices.ObjectErasedEventArgs: erased or un-erased.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class ObjectErasedEventArgs : ObjectEventArgs
    {
        internal ObjectErasedEventArgs(DBObject obj, bool erased) : base(obj) { Erased = erased; }
        public bool Erased { get; }
    }
}
