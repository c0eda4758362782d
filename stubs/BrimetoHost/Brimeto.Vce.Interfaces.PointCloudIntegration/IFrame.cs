// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame of the host application's SDK: the frame a scan's points are placed
// in (a rigid transformation); the parts carry points through it and take its inverse.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IFrame
    {
        /// <summary>The point carried through the frame.</summary>
        Point3D PropagatePoint(Point3D point);

        /// <summary>The frame that carries points back.</summary>
        IFrame Inverse { get; }

        /// <summary>Composes this frame with another (this frame then the other).</summary>
        void TransformByFrame(IFrame frame);
    }
}
