// Stand-in for Brimeto.Vce.Units.NumericParseProperties of the host application's SDK: how numbers are read.
namespace Brimeto.Vce.Units
{
    public class NumericParseProperties
    {
        public static NumericParseProperties DefaultProperties { get; } = new NumericParseProperties();

        /// <summary>Whether a unit abbreviation may follow the number.</summary>
        public bool AllowUnitSuffix { get; set; } = true;

        /// <summary>Whether degree, minute and second marks are looked for in the text.</summary>
        public bool SearchDMS { get; set; }

        public static NumericParseProperties SearchDMSProperties(bool search) => new NumericParseProperties { SearchDMS = search };
    }
}
