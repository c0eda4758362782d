// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptStringOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptStringOptions : PromptEditorOptions
    {
        public PromptStringOptions(string message) : base(message) { }
        public bool AllowSpaces { get; set; }
        public string DefaultValue { get; set; } = "";
        public bool UseDefaultValue { get; set; }
    }
}
