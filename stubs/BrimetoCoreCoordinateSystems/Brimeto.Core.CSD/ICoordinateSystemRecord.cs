// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a record that places coordinates: it may carry a geoid.
namespace Brimeto.Core.CSD
{
    public interface ICoordinateSystemRecord : IRecord
    {
        IGeoidRecord Geoid { get; set; }
    }
}
