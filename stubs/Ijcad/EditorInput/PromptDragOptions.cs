// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptDragOptions: drag of a selection set.
namespace Itjp.Ijcad.EditorInput
{
    public class PromptDragOptions : PromptEditorOptions
    {
        public PromptDragOptions(SelectionSet selection, string message, DragCallback callback) : base(message)
        {
            Selection = selection;
            Callback = callback;
        }

        public SelectionSet Selection { get; }
        public DragCallback Callback { get; }
        public bool AllowNone { get; set; }
        public CursorType Cursor { get; set; }
    }
}
