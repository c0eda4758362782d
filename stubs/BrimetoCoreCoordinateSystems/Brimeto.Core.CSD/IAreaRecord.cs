// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the latitude and longitude extent (radians) a record is valid in.
namespace Brimeto.Core.CSD
{
    public interface IAreaRecord
    {
        double MinimumLatitude { get; set; }
        double MaximumLatitude { get; set; }
        double MinimumLongitude { get; set; }
        double MaximumLongitude { get; set; }
        bool IsValid { get; set; }
    }
}
