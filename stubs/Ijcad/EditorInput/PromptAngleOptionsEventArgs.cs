// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptAngleOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptAngleOptionsEventArgs : EventArgs
    {
        internal PromptAngleOptionsEventArgs(PromptAngleOptions options) { Options = options; }
        public PromptAngleOptions Options { get; }
    }
}
