// generated with Codegen.linq v1.6.1
// from 2021-04-13_09:12:49


namespace Brimeto.MonSol.ClientLib.Constants
{
    /// <summary>Severity level: None, Green, Yellow, Red</summary>
    /// <remarks>None = No evaluation
    /// <br />Green = Green level
    /// <br />Yellow = Yellow level
    /// <br />Red = Red level</remarks>
    public enum SeverityLevel
    {
        // NOTE: this is used as an MVC action params, so it must have a default value of zero.
        None = 0, 
        /// <summary>
        /// Higher values mean more severe, so the largest value gives the worst level.
        /// </summary>
        Green = 1,
        Yellow = 2,
        Red = 3,
    }
}
