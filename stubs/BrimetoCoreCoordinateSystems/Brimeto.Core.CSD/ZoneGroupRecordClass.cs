// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a group of zones.
namespace Brimeto.Core.CSD
{
    public class ZoneGroupRecordClass : RecordBase, IZoneGroupRecord
    {
        public ZoneGroupRecordClass() : base(csdRecordTypes.csdZoneGroupRecord) { ZoneList = new RecordCollection(); }

        public RecordCollection ZoneList { get; private set; }

        public IRecordCollection Zones { get { return ZoneList; } }
    }
}
