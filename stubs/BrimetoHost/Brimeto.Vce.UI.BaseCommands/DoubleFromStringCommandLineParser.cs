// Stand-in for Brimeto.Vce.UI.BaseCommands.DoubleFromStringCommandLineParser of the host application: the parser of numbers
// typed on the command line, here only its unit conversion factors (members the parts call).
namespace Brimeto.Vce.UI.BaseCommands
{
    public static class DoubleFromStringCommandLineParser
    {
        /// <summary>The units a typed number can carry.</summary>
        public enum UnitConversionFactor
        {
            Meter
        }
    }
}
