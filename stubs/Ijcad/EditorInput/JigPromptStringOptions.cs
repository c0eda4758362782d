// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPromptStringOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class JigPromptStringOptions : JigPromptOptions
    {
        public JigPromptStringOptions() : base("") { }
        public JigPromptStringOptions(string message) : base(message) { }
        public string DefaultValue { get; set; }
    }
}
