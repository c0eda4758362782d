// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptKeywordOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptKeywordOptions : PromptEditorOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public PromptKeywordOptions(string message, string globalKeywords) : base(message) { SetMessageAndKeywords(message, globalKeywords); }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
    }
}
