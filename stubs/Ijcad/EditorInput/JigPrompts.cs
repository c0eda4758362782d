// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.JigPrompts: answers the acquire calls of a jig from the editor's input.
namespace Itjp.Ijcad.EditorInput
{
    public class JigPrompts
    {
        private readonly Editor _editor;

        internal JigPrompts(Editor editor) { _editor = editor; }

        public PromptPointResult AcquirePoint(JigPromptPointOptions options) => _editor.AcquirePoint(options);
        public PromptPointResult AcquirePoint(string message) => _editor.AcquirePoint(new JigPromptPointOptions(message));
        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options) => _editor.AcquireDouble(options, options.DefaultValue);
        public PromptDoubleResult AcquireDistance(JigPromptDistanceOptions options) => _editor.AcquireDouble(options, options.DefaultValue);
        public PromptResult AcquireString(JigPromptStringOptions options) => _editor.AcquireString(options);
    }
}
