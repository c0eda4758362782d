// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.EditorUserInteraction: hides a modal window while the user picks in the drawing.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public sealed class EditorUserInteraction : IDisposable
    {
        internal EditorUserInteraction() { }
        public void End() { }
        public void Dispose() => End();
    }
}
