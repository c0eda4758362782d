// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptSelectionResult.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptSelectionResult : PromptResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) : base(status, "") { Value = value; }
        public SelectionSet Value { get; }
    }
}
