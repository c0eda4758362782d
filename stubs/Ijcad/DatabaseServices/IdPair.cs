// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.IdPair: a source object and its copy.
namespace Itjp.Ijcad.DatabaseServices
{
    public struct IdPair
    {
        public IdPair(ObjectId key, ObjectId value, bool isCloned) { Key = key; Value = value; IsCloned = isCloned; }

        public ObjectId Key { get; }
        public ObjectId Value { get; }
        public bool IsCloned { get; }
    }
}
