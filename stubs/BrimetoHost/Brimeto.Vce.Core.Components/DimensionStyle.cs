// Stand-in for Brimeto.Vce.Core.Components.DimensionStyle of the host application's SDK: only its arrow kinds (a dimension's ends).
namespace Brimeto.Vce.Core.Components
{
    public class DimensionStyle
    {
        /// <summary>How a dimension line ends: none, or an arrow head.</summary>
        public enum ArrowType
        {
            None = 0,
            ClosedFilled = 1,
            Open = 2,
            Dot = 3,
            DotBlank = 4,
            DotSmall = 5,
            Small = 6,
            ArchitecturalTick = 7,
            ClosedBlank = 8,
            Oblique = 9,
            BoxFilled = 10,
            OriginIndicator2 = 11,
        }
    }
}
