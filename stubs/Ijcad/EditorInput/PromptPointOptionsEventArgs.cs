// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptPointOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptPointOptionsEventArgs : EventArgs
    {
        internal PromptPointOptionsEventArgs(PromptPointOptions options) { Options = options; }
        public PromptPointOptions Options { get; }
    }
}
