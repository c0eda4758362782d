// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DwgVersion.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum DwgVersion
    {
        Current = 0,
        Newest = 0,
        AC1027 = 1,
        AC1032 = 2,
        MC0To0 = -1
    }
}
