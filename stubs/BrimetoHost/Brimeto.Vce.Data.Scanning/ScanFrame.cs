// Stand-in for the frame a scan's points are placed in (the host application's scan integration frame): a rigid
// transformation held as a matrix (points as rows, so "this frame, then the other" is this matrix times the other's).
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class ScanFrame : IFrame
    {
        public ScanFrame(Matrix4D matrix)
        {
            Matrix = matrix ?? new Matrix4D();
        }

        public Matrix4D Matrix { get; private set; }

        public Point3D PropagatePoint(Point3D point) => Matrix.Transform(point);

        public IFrame Inverse => new ScanFrame(Matrix4D.Inverse(Matrix));

        public void TransformByFrame(IFrame frame) => Matrix = Matrix * ((ScanFrame)frame).Matrix;
    }
}
