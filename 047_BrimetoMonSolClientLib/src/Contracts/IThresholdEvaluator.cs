/*
 * Contract mapping a measured value to a SeverityLevel using a compare expression and yellow and
 * red limits.
 */
using Brimeto.MonSol.ClientLib.Constants;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    public interface IThresholdEvaluator
    {
        SeverityLevel Evaluate(
            double value,
            string compareExpression,
            double yellow,
            double red,
            double? lowerYellow,
            double? lowerRed
        );
    }
}
