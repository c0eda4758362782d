/*
 * Units in which a digitizer's resolution is given: inch or millimetre.
 */
namespace Brimeto.Sdk.UI
{
    public enum DigitizerResolutionUnits
    {
        Inch,
        Millimeter
    }
}
