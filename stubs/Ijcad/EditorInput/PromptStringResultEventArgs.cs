// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptStringResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptStringResultEventArgs : EventArgs
    {
        internal PromptStringResultEventArgs(PromptResult result) { Result = result; }
        public PromptResult Result { get; }
    }
}
