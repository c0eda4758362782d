// Stand-in for Brimeto.Vce.ForeignCad.MyLineStyle of the host application's SDK: the serial numbers of the host's own line styles (as StandardLinestyle).
namespace Brimeto.Vce.ForeignCad
{
    public enum MyLineStyle : uint
    {
        Continuous = StandardLinestyle.Continuous
    }
}
