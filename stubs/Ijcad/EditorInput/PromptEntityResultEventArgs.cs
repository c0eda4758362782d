// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptEntityResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptEntityResultEventArgs : EventArgs
    {
        internal PromptEntityResultEventArgs(PromptEntityResult result) { Result = result; }
        public PromptEntityResult Result { get; }
    }
}
