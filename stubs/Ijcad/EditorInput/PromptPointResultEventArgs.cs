// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptPointResultEventArgs: raised after a prompt is answered.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptPointResultEventArgs : EventArgs
    {
        internal PromptPointResultEventArgs(PromptPointResult result) { Result = result; }
        public PromptPointResult Result { get; }
    }
}
