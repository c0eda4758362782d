// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptIntegerResult.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, string s, int value) : base(status, s) { Value = value; }
        public int Value { get; }
    }
}
