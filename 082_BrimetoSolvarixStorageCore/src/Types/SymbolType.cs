namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of a drawing element
    /// - should really be called graphType as it also allows text,bezier and symbols
    /// </summary>
    public enum SymbolType
    {
        /// <summary>
        /// SymbolNull is -1 and SymbolStart is 0; the following types take implicit values from 1.
        /// </summary>
        SymbolNull = -1,
        SymbolStart = 0,
        SymbolPoint,
        SymbolCircle,
        SymbolArc,
        SymbolLine,
        SymbolPolyline,
        SymbolCurve,
        SymbolSymbol,
        SymbolText,
        SymbolBezier,
        SymbolBezierCurve,
        SymbolPolyCoord,
        SymbolBezierCoord,
    };
}
