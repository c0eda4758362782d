// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPromptOptions: options of a drag prompt.
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public abstract class JigPromptOptions
    {
        protected JigPromptOptions(string message) { Message = message ?? ""; }

        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public UserInputControls UserInputControls { get; set; }
        public CursorType Cursor { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }
}
