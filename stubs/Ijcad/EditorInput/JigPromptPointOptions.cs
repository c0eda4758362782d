// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPromptPointOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class JigPromptPointOptions : JigPromptOptions
    {
        public JigPromptPointOptions() : base("") { }
        public JigPromptPointOptions(string message) : base(message) { }
    }
}
