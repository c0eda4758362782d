// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptSelectionResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptSelectionResultEventArgs : EventArgs
    {
        internal PromptSelectionResultEventArgs(PromptSelectionResult result) { Result = result; }
        public PromptSelectionResult Result { get; }
    }
}
