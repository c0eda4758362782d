// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptNumericalOptions.
namespace Itjp.Ijcad.EditorInput
{
    public abstract class PromptNumericalOptions : PromptEditorOptions
    {
        protected PromptNumericalOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
        public bool UseDefaultValue { get; set; }
    }
}
