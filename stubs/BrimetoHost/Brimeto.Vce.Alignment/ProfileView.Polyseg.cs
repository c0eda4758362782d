// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK: a profile view gives its horizontal and vertical lines as poly-segs.
namespace Brimeto.Vce.Alignment
{
    public partial class ProfileView : Brimeto.Vce.Interfaces.SnapIn.IPolyseg
    {
        /// <summary>The horizontal line; the stand-in keeps no coordinate systems, so the line is the same in every one.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd) => ComputePolySeg();

        /// <summary>The first vertical alignment's line (station in X, elevation in Y), or null when there is none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg() => FindVertical()?.ComputePolySeg();

        /// <summary>Whether the horizontal alignment's stations hold any equation.</summary>
        public bool HasEquations => StationTable.Count > 0;
    }
}
