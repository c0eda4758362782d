/*
 * Fix quality levels numbered 0 to 16 without gaps; the values are explicit, so each level keeps
 * its number.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum GpsQuality
    {
        UNKNOWN = 0,

        UNCORRECTED = 1,

        DIFFERENTIALLYCORRECTED = 2,

        FLOATINGAMBIGUITIES = 3,

        FIXEDAMBIGUITIES = 4,

        RTKWITHCODES = 5,

        LEICA_HPN = 6,

        WAAS = 7,

        PPS = 8,

        ESTIMATED = 9,

        MANUAL = 10,

        SIMULATION = 11,

        INVALID = 12,

        RTX = 13,

        RTXCode = 14,

        XFill = 15,

        XFillRTX = 16
    }
}
