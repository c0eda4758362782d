/*
 * Internal result codes with implicit values 0 to 3, so Success is the default.
 */
namespace Brimeto.MGISSDK.Geometries
{
    enum CogoResult
    {
        Success,
        ExceededMaxIterations,
        LatitudeOutOfRange,
        NotANumber
    }
}
