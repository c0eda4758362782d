// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid model held in a grid file.
namespace Brimeto.Core.CSD
{
    public interface IGridGeoidRecord : IGeoidRecord
    {
        string GridFileName { get; set; }
    }
}
