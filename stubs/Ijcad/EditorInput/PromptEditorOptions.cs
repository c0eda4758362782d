// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptEditorOptions.
namespace Itjp.Ijcad.EditorInput
{
    public abstract class PromptEditorOptions : PromptOptions
    {
        protected PromptEditorOptions(string message) : base(message) { }
    }
}
