// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptNestedEntityOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptNestedEntityOptionsEventArgs : EventArgs
    {
        internal PromptNestedEntityOptionsEventArgs(PromptNestedEntityOptions options) { Options = options; }
        public PromptNestedEntityOptions Options { get; }
    }
}
