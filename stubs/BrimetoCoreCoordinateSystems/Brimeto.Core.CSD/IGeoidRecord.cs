// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid model.
namespace Brimeto.Core.CSD
{
    public interface IGeoidRecord : IRecord
    {
    }
}
