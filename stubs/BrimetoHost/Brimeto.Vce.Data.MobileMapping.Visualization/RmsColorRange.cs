// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.RmsColorRange of the host application's SDK: the colour of the
// trajectory where its RMS is below a value (Less), at or above it (GreaterEqual) or not known (no operator, range -1).
using System.Drawing;
using Brimeto.Vce.Core.Query;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public class RmsColorRange
    {
        public static readonly Color RmsObnofenMaxValueColorDefault = Color.Red;
        public static readonly Color RmsObnofenUndifinedValueColorDefault = Color.Gray;

        public RmsColorRange(Color color, DistanceTypeDescriptor.RelationalOperators? relation, double range)
        {
            Color = color;
            Relation = relation;
            Range = range;
        }

        public Color Color { get; }
        public DistanceTypeDescriptor.RelationalOperators? Relation { get; }
        public double Range { get; }
    }
}
