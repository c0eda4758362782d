// Stand-in for Brimeto.Vce.Interfaces.Commands.csdRecordTypes of the host application's SDK: the kinds of record in a coordinate system database.
namespace Brimeto.Vce.Interfaces.Commands
{
    public enum csdRecordTypes
    {
        csdZoneGroupRecordType,
        csdCoordinateSystemRecordType,
        csdGeoidRecordType,
        csdDatumRecordType,
        csdEpochRecordType
    }
}
