namespace Brimeto.Sdk.UI
{
    using System.Collections.Generic;

    using Brimeto.Sdk.Interfaces;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces.SnapIn;

    /// <summary>
    /// This has extension methods for the HighlightBag.
    /// </summary>
    public static class HighlightBagExtensions
    {
        /// <summary>
        /// Adds the specified horizontal poly-seg to the bag.
        /// </summary>
        /// <param name="bag">The bag to add to.</param>
        /// <param name="polyseg">The horizontal poly-seg to highlight.</param>
        /// <param name="color">The color of the poly-seg. See the RGB32 class for help on assembling a color value.</param>
        /// <param name="thickness">The width of the poly-seg.</param>
        /// <param name="dArcChordToleranceHorz">The horizontal arc-chord tolerance.</param>
        /// <param name="dArcChordToleranceVert">The vertical arc-chord tolerance.</param>
        /// <param name="dNodeSpacing">The node spacing.</param>
        /// <param name="minimumCurveDeltas">The minimum curve deltas.</param>
        public static void AddPolysegToBag(this IHighlightBag bag, IPolyseg polyseg, int color, double thickness, double dArcChordToleranceHorz = 5, double dArcChordToleranceVert = 100, double dNodeSpacing = 1000, int minimumCurveDeltas = 32)
        {
            // Builds the horizontal poly-seg, linearizes it against the vertical poly-seg using
            // the given tolerances, node spacing and minimum curve deltas, then converts the nodes
            // to world coordinates.
            var lin = polyseg
                .ComputePolySeg()
                .Linearize(
                    true,
                    dArcChordToleranceHorz,
                    dArcChordToleranceVert,
                    dNodeSpacing,
                    minimumCurveDeltas,
                    polyseg.ComputeVerticalPolySeg(),
                    false,
                    0)
                .ToWorld();

            // Starts as true so the first node is always kept, whether or not it is visible.
            var visible = true;
            var points = new List<Point3D>();
            var pCurrentNode = lin.FirstNode;
            while (pCurrentNode != null)
            {
                // A node is skipped only when both it and the node before it are hidden, so the
                // first hidden node after a visible one is still kept.
                if ((pCurrentNode.Visible || visible == true) == false)
                {
                    // Still record this node's visibility, so a run of hidden nodes keeps skipping
                    // until a visible node appears.
                    visible = pCurrentNode.Visible;
                    pCurrentNode = pCurrentNode.Next;
                    continue;
                }

                points.Add(pCurrentNode.Point);
                visible = pCurrentNode.Visible;
                pCurrentNode = pCurrentNode.Next;
            }

            // All kept nodes go into one polyline; an empty list is passed on as an empty array.
            bag.AddPolyline(points.ToArray(), color, thickness);
        }
    }
}
