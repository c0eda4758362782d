/*
 * Instrument models in blocks: generic at 100, M3 through T5600SSI at 200 to 208, and TS through
 * TPSViva1215 at 301 to 307. SetSeries is 400, R6 and R9 are 500 and 501, simulate is 700 and
 * keypad is 800.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum TotalStationModel
    {
        none = 0,
        generic = 100,
        M3 = 200,
        M3T,
        T5600,
        GDM600,
        FOCUS10,
        SSeries,
        FOCUS30,
        M3SSI,
        T5600SSI,
        TS = 301,
        TPS400,
        TPS700,
        TPS800,
        BUILDER,
        TPS1200,
        TPSViva1215,
        SetSeries = 400,
        R6 = 500,
        R9,
        simulate = 700,
        keypad = 800
    }
}
