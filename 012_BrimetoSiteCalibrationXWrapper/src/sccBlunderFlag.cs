/*
 * Defines a five-value colour-coded flag enumeration for blunder status.
 */
namespace Brimeto.SiteCalibrationXWrapper
{
    public enum sccBlunderFlag
    {
        /// <summary>
        /// Zero, so a default-initialised flag reads as undefined.
        /// </summary>
        sbfUndefined = 0,
        sbfGreen = 1,
        sbfYellow = 2,
        sbfOrange = 3,
        sbfRed = 4
    }
}
