// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a group of zones (a country's or state's zones).
namespace Brimeto.Core.CSD
{
    public interface IZoneGroupRecord : IRecord
    {
        IRecordCollection Zones { get; }
    }
}
