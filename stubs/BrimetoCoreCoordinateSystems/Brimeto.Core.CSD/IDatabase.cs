// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the coordinate-system database: its records by kind.
namespace Brimeto.Core.CSD
{
    public interface IDatabase
    {
        IRecordCollection ZoneGroups { get; }
        IRecordCollection Geoids { get; }
        IRecordCollection Datums { get; }
        IRecordCollection Sites { get; }
    }
}
