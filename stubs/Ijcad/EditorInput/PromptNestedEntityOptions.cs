// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptNestedEntityOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptNestedEntityOptions : PromptEditorOptions
    {
        public PromptNestedEntityOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
    }
}
