// Stands in for the managed proxy of the GNSS processor, the release 001 was built against (not in this repo): the data types the converter reads and writes.
namespace GppProxy
{
    public enum MRawDataType
    {
        MASHTECH,
        MRINEX,
        MRTCM30,
        MQUARK,
        MSIRF,
        MT02
    }
}
