// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the record kinds, as flags: 512 datums, 1024 geoids, 2048 zones, 4096 zone groups, 8192 sites.
namespace Brimeto.Core.CSD
{
    public enum csdRecordTypes
    {
        csdNone = 0,
        csdDatumRecord = 513,
        csdGridGeoidRecord = 1025,
        csdConstantSeparationGeoidRecord = 1026,
        csdZoneRecord = 2049,
        csdZoneGroupRecord = 4096,
        csdZoneBasedSiteRecord = 8193
    }
}
