// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.ColorRanges of the host application's SDK: a colour line made
// from RMS colour ranges in increasing order: each Less range runs from the previous bound to its value, the GreaterEqual
// range from its value up, and the range without operator holds the values not known.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Query;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public class ColorRanges
    {
        public ColorRanges(IEnumerable<RmsColorRange> ranges)
        {
            double lower = double.NegativeInfinity;
            foreach (var range in ranges)
            {
                if (range.Relation == null)
                {
                    IntervalList.Add(new ColorInterval(double.NaN, double.NaN, range.Color));
                }
                else if (range.Relation == DistanceTypeDescriptor.RelationalOperators.GreaterEqual)
                {
                    IntervalList.Add(new ColorInterval(range.Range, double.PositiveInfinity, range.Color));
                }
                else
                {
                    IntervalList.Add(new ColorInterval(lower, range.Range, range.Color));
                    lower = range.Range;
                }
            }
        }

        public List<ColorInterval> IntervalList { get; } = new List<ColorInterval>();
    }
}
