// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDoubleResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDoubleResultEventArgs : EventArgs
    {
        internal PromptDoubleResultEventArgs(PromptDoubleResult result) { Result = result; }
        public PromptDoubleResult Result { get; }
    }
}
