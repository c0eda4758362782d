/*
 * GIS code kinds with explicit values running from ESCODEID_NONE at 0 to ESCODEID_RECT3 at 16,
 * with no gaps. Circle, arc and rectangle variants each get their own number rather than sharing
 * one.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Esri Code type.
    /// SolvaRix types with GIS code list equivalents.
    /// </summary>
    public enum EscodeType
    {
        ESCODEID_NONE = 0,
        ESCODEID_POINT = 1,
        ESCODEID_PERMSTN = 2,
        ESCODEID_LINE = 3,
        ESCODEID_POLYGON = 4,
        ESCODEID_CURVE = 5,
        ESCODEID_TEXT = 6,
        ESCODEID_SYMBOL1 = 7,
        ESCODEID_SYMBOL2 = 8,
        ESCODEID_ARC = 9,
        ESCODEID_CIRCLE1 = 10,
        ESCODEID_CIRCLE2 = 11,
        ESCODEID_CIRCLE3 = 12,
        ESCODEID_ARC_FOLLOWON = 13,
        ESCODEID_ARC_ENDLINK = 14,
        ESCODEID_RECT2 = 15,
        ESCODEID_RECT3 = 16,
    }
}
