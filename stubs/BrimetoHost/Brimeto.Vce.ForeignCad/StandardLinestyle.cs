// Stand-in for Brimeto.Vce.ForeignCad.StandardLinestyle of the host application's SDK: serial numbers of the host's own line styles.
namespace Brimeto.Vce.ForeignCad
{
    public enum StandardLinestyle : uint
    {
        Continuous = 0,
        Angled = 1,
    }
}
