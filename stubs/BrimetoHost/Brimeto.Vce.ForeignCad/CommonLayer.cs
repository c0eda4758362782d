// Stand-in for Brimeto.Vce.ForeignCad.CommonLayer of the host application's SDK: serial numbers of the host's own layers.
namespace Brimeto.Vce.ForeignCad
{
    public enum CommonLayer : uint
    {
        DeadReckoning = 2,
    }
}
