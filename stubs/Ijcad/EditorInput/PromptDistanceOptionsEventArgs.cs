// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDistanceOptionsEventArgs: raised before a prompt is shown.
using System;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDistanceOptionsEventArgs : EventArgs
    {
        internal PromptDistanceOptionsEventArgs(PromptDistanceOptions options) { Options = options; }
        public PromptDistanceOptions Options { get; }
    }
}
