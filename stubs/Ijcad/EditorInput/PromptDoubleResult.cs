// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDoubleResult.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, string s, double value) : base(status, s) { Value = value; }
        public double Value { get; }
    }
}
