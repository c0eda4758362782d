// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a named value of a record.
namespace Brimeto.Core.CSD
{
    public interface IParameter
    {
        string Name { get; }
        object Value { get; set; }
    }
}
