// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectedObject: one object of a selection set.
using Itjp.Ijcad.DatabaseServices;

namespace Itjp.Ijcad.EditorInput
{
    public class SelectedObject
    {
        public SelectedObject(ObjectId id) { ObjectId = id; }

        public ObjectId ObjectId { get; }
    }
}
