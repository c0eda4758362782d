// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptEntityOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptEntityOptionsEventArgs : EventArgs
    {
        internal PromptEntityOptionsEventArgs(PromptEntityOptions options) { Options = options; }
        public PromptEntityOptions Options { get; }
    }
}
