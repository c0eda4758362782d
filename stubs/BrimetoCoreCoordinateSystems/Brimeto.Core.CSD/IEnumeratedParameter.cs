// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a parameter whose value is one of a list.
namespace Brimeto.Core.CSD
{
    public interface IEnumeratedParameter : IParameter
    {
        int Index { get; set; }
    }
}
