// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectionSet: a set of picked objects.
using System.Collections;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.EditorInput
{
    public class SelectionSet : IEnumerable
    {
        private readonly ObjectId[] _ids;

        private SelectionSet(ObjectId[] ids) { _ids = ids; }

        public static SelectionSet FromObjectIds(ObjectId[] ids) => new SelectionSet((ObjectId[])ids.Clone());

        public int Count => _ids.Length;
        public ObjectId[] GetObjectIds() => (ObjectId[])_ids.Clone();
        /// <summary>The selected objects, one SelectedObject each.</summary>
        public IEnumerator GetEnumerator() => _ids.Select(i => new SelectedObject(i)).GetEnumerator();
    }
}
