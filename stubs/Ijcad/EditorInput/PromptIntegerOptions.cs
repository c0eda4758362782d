// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptIntegerOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptIntegerOptions : PromptNumericalOptions
    {
        public PromptIntegerOptions(string message) : base(message) { }
        public int DefaultValue { get; set; }
        public int LowerLimit { get; set; } = int.MinValue;
        public int UpperLimit { get; set; } = int.MaxValue;
    }
}
