// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): records by name.
namespace Brimeto.Core.CSD
{
    public interface IRecordCollection
    {
        int Count { get; }
        /// <summary>The record of that name (case ignored), else null.</summary>
        IRecord Item(string Name);
    }
}
