// The bounds and epochs of a short year, as SsfFeatureReader.TryParseDateTime (which nothing calls) uses them.
namespace Brimeto.Vce.Data.SSF
{
    internal static class YearSubtype
    {
        public const short EpochAD = 80;
        public const short EpochTD = 2000;
        public const short TD_AD_trans = 100;
    }
}
