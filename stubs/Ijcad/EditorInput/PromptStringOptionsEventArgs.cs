// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptStringOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptStringOptionsEventArgs : EventArgs
    {
        internal PromptStringOptionsEventArgs(PromptStringOptions options) { Options = options; }
        public PromptStringOptions Options { get; }
    }
}
