// Stand-in for Brimeto.Vce.Geometry.MergeRegion of the host application's SDK: where a line's end stands against a region it is merged into.
namespace Brimeto.Vce.Geometry
{
    public enum MergeRegion
    {
        /// <summary>Outside the region's line.</summary>
        External,
        /// <summary>Inside the region's line.</summary>
        Internal,
        /// <summary>On the region's line.</summary>
        OnBoundary,
        /// <summary>The line was lengthened.</summary>
        Extended,
        /// <summary>Nothing to lengthen: the end is already where it would reach.</summary>
        AlreadyThere,
    }
}
