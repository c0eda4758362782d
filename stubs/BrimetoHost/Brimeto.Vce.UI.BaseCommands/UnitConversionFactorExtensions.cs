// Stand-in for the host application's conversion of DoubleFromStringCommandLineParser.UnitConversionFactor values to
// their factor (Brimeto.Vce.UI.BaseCommands): metres per unit.
namespace Brimeto.Vce.UI.BaseCommands
{
    public static class UnitConversionFactorExtensions
    {
        public static double ConversionFactor(this DoubleFromStringCommandLineParser.UnitConversionFactor unit)
        {
            switch (unit)
            {
                case DoubleFromStringCommandLineParser.UnitConversionFactor.Meter:
                    return 1.0;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(unit));
            }
        }
    }
}
