// Stand-in for Brimeto.Vce.Interfaces.Units.ErrorType of the host application's SDK: the confidence an error value is given at.
namespace Brimeto.Vce.Interfaces.Units
{
    public enum ErrorType
    {
        /// <summary>One sigma.</summary>
        STANDARD_ERROR,
        /// <summary>95 percent (1.96 sigma).</summary>
        PERCENT_95,
        /// <summary>One and two sigma.</summary>
        ERROR_1SIGMA = STANDARD_ERROR,
        ERROR_2SIGMA = 10
    }
}
