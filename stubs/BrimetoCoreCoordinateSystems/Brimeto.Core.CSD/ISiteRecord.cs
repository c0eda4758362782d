// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a site (a calibrated local coordinate system).
namespace Brimeto.Core.CSD
{
    public interface ISiteRecord : ICoordinateSystemRecord
    {
        string ShortName { get; set; }
    }
}
