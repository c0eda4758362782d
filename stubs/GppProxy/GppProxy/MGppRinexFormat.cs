// Stands in for the managed proxy of the GNSS processor, the release 001 was built against (not in this repo): the RINEX versions the converter writes.
namespace GppProxy
{
    public enum MGppRinexFormat
    {
        MRINEX_211,
        MRINEX_212,
        MRINEX_300,
        MRINEX_301,
        MRINEX_210,
        MRINEX_302,
        MRINEX_303,
        MRINEX_304
    }
}
