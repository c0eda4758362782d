// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): where the current database file is.
namespace Brimeto.Core.CSD
{
    public interface ICSDRegistry
    {
        string CurrentCSDPath { get; }
    }
}
