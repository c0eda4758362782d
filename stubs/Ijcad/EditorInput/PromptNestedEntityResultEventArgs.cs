// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptNestedEntityResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptNestedEntityResultEventArgs : EventArgs
    {
        internal PromptNestedEntityResultEventArgs(PromptNestedEntityResult result) { Result = result; }
        public PromptNestedEntityResult Result { get; }
    }
}
