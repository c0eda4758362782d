// Stand-in for Brimeto.Vce.Alignment.Linestring.IComputedLocation of the host application's SDK: an element whose position its segment's values compute.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IComputedLocation
    {
    }
}
