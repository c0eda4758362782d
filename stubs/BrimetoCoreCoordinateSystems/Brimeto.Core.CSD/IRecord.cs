// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a record of the coordinate-system database.
namespace Brimeto.Core.CSD
{
    public interface IRecord
    {
        string Name { get; set; }
        csdRecordTypes Type { get; }
        IRecord Clone();
    }
}
