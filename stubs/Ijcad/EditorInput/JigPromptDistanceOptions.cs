// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPromptDistanceOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class JigPromptDistanceOptions : JigPromptOptions
    {
        public JigPromptDistanceOptions() : base("") { }
        public JigPromptDistanceOptions(string message) : base(message) { }
        public double DefaultValue { get; set; }
    }
}
