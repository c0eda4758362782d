// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid at a constant separation from the ellipsoid.
namespace Brimeto.Core.CSD
{
    public interface IConstantSeparationGeoidRecord : IGeoidRecord
    {
        double Separation { get; set; }
    }
}
