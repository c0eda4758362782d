// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptResult: outcome of a prompt.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult) { Status = status; StringResult = stringResult ?? ""; }

        public PromptStatus Status { get; set; }
        public string StringResult { get; }
        public override string ToString() => $"({Status},{StringResult})";
    }
}
