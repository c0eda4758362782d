// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a datum: its ellipsoid.
namespace Brimeto.Core.CSD
{
    public interface IDatumRecord : IRecord
    {
        IParameterCollection Parameters { get; }
    }
}
