// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptSelectionOptions.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "";
        public string MessageForRemoval { get; set; } = "";
        public bool SingleOnly { get; set; }
        public bool AllowDuplicates { get; set; }
        public bool SinglePickInSpace { get; set; }
        public bool RejectObjectsOnLockedLayers { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }
}
