// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPromptAngleOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class JigPromptAngleOptions : JigPromptOptions
    {
        public JigPromptAngleOptions() : base("") { }
        public JigPromptAngleOptions(string message) : base(message) { }
        public double DefaultValue { get; set; }
    }
}
