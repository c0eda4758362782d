// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptKeywordOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptKeywordOptionsEventArgs : EventArgs
    {
        internal PromptKeywordOptionsEventArgs(PromptKeywordOptions options) { Options = options; }
        public PromptKeywordOptions Options { get; }
    }
}
