// Stand-in for Brimeto.Vce.Alignment.Linestring.ArcLargeSmall of the host application's SDK: which of the two arcs of a radius between two points is meant.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum ArcLargeSmall
    {
        ArcSmaller,
        ArcLarger,
        Small = ArcSmaller,
        SMALL = ArcSmaller,
        /// <summary>The smaller or larger arc as the points give it.</summary>
        Auto,
        Large = ArcLarger
    }
}
