// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectionRemovedEventArgs.
using System;
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.EditorInput
{
    public class SelectionRemovedEventArgs : EventArgs
    {
        internal SelectionRemovedEventArgs(ObjectId[] removed) { RemovedObjects = SelectionSet.FromObjectIds(removed); }
        public SelectionSet RemovedObjects { get; }
    }
}
