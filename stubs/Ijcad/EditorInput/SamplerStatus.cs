// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SamplerStatus.
namespace Itjp.Ijcad.EditorInput
{
    public enum SamplerStatus
    {
        OK = 0,
        NoChange = 1,
        Cancel = 2
    }
}
