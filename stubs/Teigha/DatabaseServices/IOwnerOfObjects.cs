// Part of the Teigha stand-in: containers (block records, tables, dictionaries) drop an id when its object leaves the drawing.
namespace Teigha.DatabaseServices
{
    internal interface IOwnerOfObjects
    {
        void Forget(ObjectId id);
    }
}
