// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDoubleOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDoubleOptionsEventArgs : EventArgs
    {
        internal PromptDoubleOptionsEventArgs(PromptDoubleOptions options) { Options = options; }
        public PromptDoubleOptions Options { get; }
    }
}
