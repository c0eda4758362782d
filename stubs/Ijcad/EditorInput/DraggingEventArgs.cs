// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.DraggingEventArgs.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class DraggingEventArgs : EventArgs
    {
        internal DraggingEventArgs(string prompt) { Prompt = prompt; }
        public string Prompt { get; }
    }
}
