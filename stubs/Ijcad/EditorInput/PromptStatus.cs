// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptStatus.
namespace Itjp.Ijcad.EditorInput
{
    public enum PromptStatus
    {
        None = 5000,
        Modeless = 5027,
        Keyword = -5005,
        OK = 5100,
        Other = 5028,
        Error = -5001,
        Cancel = -5002
    }
}
