// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptSaveFileOptions: a prompt for a file to save to.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptSaveFileOptions : PromptOptions
    {
        public PromptSaveFileOptions(string message) : base(message) { }

        public string InitialDirectory { get; set; } = "";
        public string InitialFileName { get; set; } = "";
        public string Filter { get; set; } = "";
        public int FilterIndex { get; set; }
        public string DialogCaption { get; set; } = "";
        public bool PreferCommandLine { get; set; }
    }
}
