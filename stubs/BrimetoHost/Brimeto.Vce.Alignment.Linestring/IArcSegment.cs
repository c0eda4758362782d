// Stand-in for Brimeto.Vce.Alignment.Linestring.IArcSegment of the host application's SDK: a circular arc element of a line string, ending at its position.
using Brimeto.Vce.Alignment.Parameters;

namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IArcSegment : IElement
    {
        double Radius { get; set; }
        /// <summary>The side the arc's centre lies on, seen along the line.</summary>
        Direction LeftRight { get; set; }
        ArcLargeSmall LargeSmall { get; set; }
    }
}
