// Part of the Itjp.Ijcad stand-in: containers (block records, tables, dictionaries) drop an id when its object leaves the drawing.
namespace Itjp.Ijcad.DatabaseServices
{
    internal interface IOwnerOfObjects
    {
        void Forget(ObjectId id);
    }
}
