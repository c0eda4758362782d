// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): comparing two records.
namespace Brimeto.Core.CSD
{
    public interface ICompare2
    {
        bool IsIdentical(IRecord Other);
    }
}
