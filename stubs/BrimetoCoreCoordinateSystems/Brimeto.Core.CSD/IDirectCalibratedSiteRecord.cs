// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a site calibrated directly, without a zone.
namespace Brimeto.Core.CSD
{
    public interface IDirectCalibratedSiteRecord : ISiteRecord
    {
    }
}
