// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptFileNameResult: a file name answered at a prompt.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptFileNameResult : PromptResult
    {
        internal PromptFileNameResult(PromptStatus status, string fileName) : base(status, fileName) { }

        public bool ReadOnly => false;
    }
}
