// Stand-in for Brimeto.Vce.ForeignCad.HatchEntity of the host application's SDK: only its pattern line (a line family of a hatch
// pattern as the pattern file writes it: angle, origin x and y, offset x and y, then the dash lengths, comma-separated).
using System.Globalization;
using System.Linq;

namespace Brimeto.Vce.ForeignCad
{
    public class HatchEntity
    {
        public class PatternDefinition
        {
            public class PatternLine
            {
                /// <summary>The dash lengths (negative: gaps).</summary>
                public double[] dashes = new double[0];

                /// <summary>A pattern file line read into its dashes (the numbers after the first five).</summary>
                public static implicit operator PatternLine(string line)
                {
                    var numbers = (line ?? string.Empty).Split(',').Select(t => t.Trim()).Where(t => t.Length > 0)
                        .Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
                    return new PatternLine { dashes = numbers.Skip(5).ToArray() };
                }
            }
        }
    }
}
