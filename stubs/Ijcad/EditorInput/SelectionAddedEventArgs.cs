// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectionAddedEventArgs.
using System;
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.EditorInput
{
    public class SelectionAddedEventArgs : EventArgs
    {
        internal SelectionAddedEventArgs(ObjectId[] added) { AddedObjects = SelectionSet.FromObjectIds(added); }
        public SelectionSet AddedObjects { get; }
    }
}
