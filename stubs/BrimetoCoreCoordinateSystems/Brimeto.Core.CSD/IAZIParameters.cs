// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the directions a zone's grid axes and azimuths run.
namespace Brimeto.Core.CSD
{
    public interface IAZIParameters
    {
        bool IsSouthAzimuth { get; set; }
        bool IsSouthGridAxis { get; set; }
        bool IsWestGridAxis { get; set; }
    }
}
