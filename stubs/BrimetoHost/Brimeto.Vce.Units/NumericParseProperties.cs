// Stand-in for Brimeto.Vce.Units.NumericParseProperties of the host application's SDK: what a parser accepts in typed text.
namespace Brimeto.Vce.Units
{
    public class NumericParseProperties
    {
        public NumericParseProperties() { }
        public NumericParseProperties(bool allowUnits, bool allowExpressions, bool allowNegative)
        {
            AllowUnits = allowUnits;
            AllowExpressions = allowExpressions;
            AllowNegative = allowNegative;
        }
        public NumericParseProperties(int maxDigits, int maxDecimals)
        {
            MaxDigits = maxDigits;
            MaxDecimals = maxDecimals;
        }
        public bool AllowUnits { get; } = true;
        public bool AllowExpressions { get; }
        public bool AllowNegative { get; } = true;
        public bool SearchDMS { get; private set; }
        public int MaxDigits { get; } = 15;
        public int MaxDecimals { get; } = 15;
        public static NumericParseProperties DefaultProperties => new NumericParseProperties();
        /// <summary>Accepts angles typed as degrees, minutes and seconds.</summary>
        public static NumericParseProperties SearchDMSProperties() => new NumericParseProperties { SearchDMS = true };
    }
}
