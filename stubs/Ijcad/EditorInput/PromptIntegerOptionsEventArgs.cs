// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptIntegerOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptIntegerOptionsEventArgs : EventArgs
    {
        internal PromptIntegerOptionsEventArgs(PromptIntegerOptions options) { Options = options; }
        public PromptIntegerOptions Options { get; }
    }
}
