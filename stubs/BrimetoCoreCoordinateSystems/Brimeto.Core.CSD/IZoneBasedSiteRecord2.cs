// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a site calibrated on a projection zone: the zone's grid, then a horizontal and a vertical adjustment.
namespace Brimeto.Core.CSD
{
    public interface IZoneBasedSiteRecord2 : ISiteRecord
    {
        IZoneRecord Zone { get; set; }
        IDatumRecord Datum { get; set; }
        double GroundCoordScalar { get; set; }
        bool IsComputedGroundCoordScalar { get; set; }
        bool HasLocation { get; set; }
        double FalseNorthingOffset { get; set; }
        double FalseEastingOffset { get; set; }
    }
}
