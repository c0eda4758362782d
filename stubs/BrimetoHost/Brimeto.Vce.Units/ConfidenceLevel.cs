// Stand-in for Brimeto.Vce.Units.ConfidenceLevel of the host application's SDK: the confidence the project shows error values at
// (standard error by default); converts an error given at another confidence.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class ConfidenceLevel
    {
        public ErrorType ErrorType { get; set; } = ErrorType.STANDARD_ERROR;

        /// <summary>The error given at the confidence 'from' at the project's confidence.</summary>
        public double Convert(double value, ErrorType from) => value * Sigmas(ErrorType) / Sigmas(from);

        private static double Sigmas(ErrorType type) => type == ErrorType.PERCENT_95 ? 1.96 : type == ErrorType.ERROR_2SIGMA ? 2.0 : 1.0;
    }
}
