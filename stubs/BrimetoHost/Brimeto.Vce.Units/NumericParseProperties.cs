// Stand-in for Brimeto.Vce.Units.NumericParseProperties of the host application's SDK: how numbers are read.
namespace Brimeto.Vce.Units
{
    public class NumericParseProperties
    {
        public NumericParseProperties() { }
        public NumericParseProperties(bool allowUnits, bool allowExpressions, bool allowNegative)
        {
            AllowUnitSuffix = allowUnits;
            AllowExpressions = allowExpressions;
            AllowNegative = allowNegative;
        }
        public NumericParseProperties(int maxDigits, int maxDecimals)
        {
            MaxDigits = maxDigits;
            MaxDecimals = maxDecimals;
        }
        public static NumericParseProperties DefaultProperties { get; } = new NumericParseProperties();
        /// <summary>Whether a unit abbreviation may follow the number.</summary>
        public bool AllowUnitSuffix { get; set; } = true;
        public bool AllowUnits => AllowUnitSuffix;
        public bool AllowExpressions { get; }
        public bool AllowNegative { get; } = true;
        public int MaxDigits { get; } = 15;
        public int MaxDecimals { get; } = 15;
        /// <summary>Whether degree, minute and second marks are looked for in the text.</summary>
        public bool SearchDMS { get; set; }
        public static NumericParseProperties SearchDMSProperties(bool search) => new NumericParseProperties { SearchDMS = search };
        public static NumericParseProperties SearchDMSProperties() => SearchDMSProperties(true);
    }
}
