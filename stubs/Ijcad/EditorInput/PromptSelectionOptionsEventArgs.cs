// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptSelectionOptionsEventArgs.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptSelectionOptionsEventArgs : EventArgs
    {
        internal PromptSelectionOptionsEventArgs(PromptSelectionOptions options) { Options = options; }
        public PromptSelectionOptions Options { get; }
    }
}
