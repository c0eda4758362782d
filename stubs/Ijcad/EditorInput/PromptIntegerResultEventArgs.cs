// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptIntegerResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptIntegerResultEventArgs : EventArgs
    {
        internal PromptIntegerResultEventArgs(PromptIntegerResult result) { Result = result; }
        public PromptIntegerResult Result { get; }
    }
}
