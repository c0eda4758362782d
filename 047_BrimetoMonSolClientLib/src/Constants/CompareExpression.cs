// generated with Codegen.linq v1.6.1
// from 2021-04-13_09:12:49


namespace Brimeto.MonSol.ClientLib.Constants
{
    /// <summary>Threshold level for a measurement : Lt, Lte, Gt, Gte, Sort, Smte etc.</summary>
    /// <remarks>Lt = Less than
    /// <br />Lte = Less or equal than
    /// <br />Gt = Greater than
    /// <br />Gte = Greater or equal than
    /// <br />AbsLt = Abs less than
    /// <br />AbsLte = Abs less or equal than
    /// <br />AbsGt = Abs greater than
    /// <br />AbsGte = Abs greater or equal than
    /// <br />AsymLt = Asymmetric less than
    /// <br />AsymLte = Asymmetric less or equal than
    /// <br />AsymGt = Asymmetric greater than
    /// <br />AsymGte = Asymmetric greater or equal than</remarks>
    public enum CompareExpression
    {
        /// <summary>
        /// Values are fixed numbers so they stay stable when stored or sent as integers.
        /// </summary>
        Lt = 0,
        Lte = 1,
        Gt = 2,
        Gte = 3,
        /// <summary>
        /// Abs variants compare the magnitude, so -12 and 12 are treated alike.
        /// </summary>
        AbsLt = 4,
        AbsLte = 5,
        AbsGt = 6,
        AbsGte = 7,
        /// <summary>
        /// Asym variants use separate lower limits for the negative side.
        /// </summary>
        AsymLt = 8,
        AsymLte = 9,
        AsymGt = 10,
        AsymGte = 11,
        /// <summary>
        /// The comparison 049's mapper sends with local thresholds, which hold only Red and Yellow.
        /// </summary>
        Equal = 12,
    }
}
