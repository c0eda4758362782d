// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.DraggingEndedEventArgs.
using System;
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class DraggingEndedEventArgs : EventArgs
    {
        internal DraggingEndedEventArgs(PromptStatus status, Vector3d offset) { Status = status; Offset = offset; }
        public PromptStatus Status { get; }
        public Vector3d Offset { get; }
    }
}
