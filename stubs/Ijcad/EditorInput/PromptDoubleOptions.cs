// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDoubleOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDoubleOptions : PromptNumericalOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
        public double DefaultValue { get; set; }
    }
}
