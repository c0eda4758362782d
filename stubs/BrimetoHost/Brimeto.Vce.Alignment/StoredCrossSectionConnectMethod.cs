// Stand-in for Brimeto.Vce.Alignment.StoredCrossSectionConnectMethod of the host application's SDK: how a stored cross section is joined to its neighbours.
namespace Brimeto.Vce.Alignment
{
    public enum StoredCrossSectionConnectMethod
    {
        Horizontal,
        Interpolated,
        DirectConnect,
    }
}
