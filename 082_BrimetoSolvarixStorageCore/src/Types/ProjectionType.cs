/*
 * Map projection kinds, each with a fixed explicit value from NONE at 0 to HEXML at 14, contiguous
 * with no gaps.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum ProjectionType
    {
        NONE = 0,
        TRANVERSEMERCATOR = 1,
        LAMBERTONEPARALLEL = 2,
        LAMBERTTWOPARALLEL = 3,
        UNIVERSALMERCATOR = 4,
        OBLIQUEMERCSWISS = 5,
        STEREOGRAPHIC = 6,
        CYLEQUALAREA = 7,
        LOCALGRID = 8,
        TOPOCENTRIC = 9,
        ALBERSEQUALAREA = 10,
        OBLIQUEMERCATOR = 11,
        RSO = 12,
        IRISHTRANSVERSEMERCATOR = 13,
        HEXML = 14
    }
}
