/*
 * Resolves a serial number to a drawn shape through the project's concordance and reports facts
 * about that shape for feature extraction. Each method repeats the same lookup and handles the
 * same four shape types: linestrings, polylines, 3D polylines and block references. A caller can
 * check IsShapeAcceptable first and then ask for the shape's name, layer or geometry. An unknown
 * serial number yields false, null or an empty string rather than an exception. GetShapePolySeg is
 * the geometric path: it unwraps a block reference to the first segmented shape in its definition
 * and returns a linearized copy built from the horizontal and vertical geometry.
 */
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using System.Linq;

namespace Brimeto.Vce.FeatureExtraction
{
    /// <summary>
    /// A collection of utility helper methods used during the feature extraction process.
    /// </summary>
    public static class ShapeExtractionUtils
    {
        public static bool IsShapeAcceptable(IProject project, uint serialNumber)
        {
            // A null project passes through the cast as null, and the null-conditional operator
            // skips the lookup. A non-null project that does not implement IProjectInternals
            // throws InvalidCastException instead.
            var shape = ((IProjectInternals)project)?.Concordance.Lookup(serialNumber);
            if (shape == null)
            {
                return false;
            }

            return shape is Linestring || shape is PolyLine || shape is Poly3D || shape is BlockReference;
        }

        public static PolySeg GetShapePolySeg(IProject project, uint serialNumber)
        {
            IPolyseg poly = ((IProjectInternals)project)?.Concordance.Lookup(serialNumber) as IPolyseg;
            if (poly == null)
            {
                return null;
            }

            // A block reference is replaced by the first segmented entity in its block definition.
            // If the definition has none, poly becomes null and the check below returns null.
            if (poly is BlockReference blockReference)
            {
                poly = blockReference.MyBlockDefinition().OfType<IPolyseg>().FirstOrDefault();
            }

            if (poly == null)
            {
                return null;
            }
            // The vertical geometry is not null-checked; only the horizontal result is, and the
            // vertical result is handed to Linearize alongside it.
            PolySeg vPolySeg = poly.ComputeVerticalPolySeg();

            PolySeg hPolySeg = poly.ComputePolySeg();
            if (hPolySeg == null)
            {
                return null;
            }

            return hPolySeg.Linearize(true, 0.5, 0.5, 0.5, 0, vPolySeg, false, 0);
        }

        public static string GetShapeName(IProject project, uint serialNumber)
        {
            var shape = ((IProjectInternals)project)?.Concordance.Lookup(serialNumber);
            if (shape == null)
            {
                return string.Empty;
            }

            switch (shape)
            {
                case Linestring line:
                    return line.Name;
                case PolyLine polyline:
                    return polyline.Name;
                case Poly3D poly3D:
                    return poly3D.Name;
                case BlockReference blockRef:
                    return blockRef.Name;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Null is returned both for a missing shape and for an unsupported type, so a caller
        /// cannot tell the two apart from the result alone.
        /// </summary>
        public static uint? GetShapeLayer(IProject project, uint serialNumber) {
            var shape = ((IProjectInternals)project)?.Concordance.Lookup(serialNumber);
            if (shape == null) {
                return null;
            }

            switch (shape) {
            case Linestring line:
                return line.Layer;
            case PolyLine polyline:
                return polyline.Layer;
            case Poly3D poly3D:
                return poly3D.Layer;
            case BlockReference blockRef:
                return blockRef.Layer;
            default:
                return null;
            }
        }
    }
}
